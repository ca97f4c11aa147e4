/*
 * Reads SISTEMAS rows, filtered by whichever of ID, NOME and PREFIXO_TABELAS are set on the
 * entity, and returns them as a DataTable ordered by NOME. Select fills the string fields first
 * and builds the command only afterwards, because QuerySelect joins them at the moment it is read.
 * The query runs through the MySql transaction manager from the factory, after
 * SetarConexaoBanco(fat_BD) is called on a fresh ConexaoBD.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela SISTEMAS (sistemas da empresa)
    /// </summary>
    public class dalSistema
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// These start null, and string concatenation treats null as empty, so the first += builds
        /// from nothing and an unset vAND adds nothing to QuerySelect.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SISTEMAS " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// Consulta os sistemas pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeSistema objSistema)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "ID, ";
                    vFILTER += "NOME, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "CAMINHO_EXE, ";
                    vFILTER += "PREFIXO_TABELAS, ";
                    vFILTER += "ICONE ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY NOME";

                    // An ID of 0 and a null or empty string mean no filter, so with none set every
                    // row comes back; ID 5 alone gives "WHERE 1 = 1 AND ID = ?ID ORDER BY NOME".
                    if (objSistema.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (!string.IsNullOrEmpty(objSistema.NOME)) { vAND += "AND NOME = ?NOME "; }
                    if (!string.IsNullOrEmpty(objSistema.PREFIXO_TABELAS)) { vAND += "AND PREFIXO_TABELAS = ?PREFIXO_TABELAS "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // All three parameters are added whether or not their condition was appended.
                    cmd.Parameters.AddWithValue("?ID", objSistema.ID);
                    cmd.Parameters.AddWithValue("?NOME", objSistema.NOME);
                    cmd.Parameters.AddWithValue("?PREFIXO_TABELAS", objSistema.PREFIXO_TABELAS);

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
