/*
 * Queries the CNAE table in MySQL and returns the rows as a DataTable. Each public select appends
 * its WHERE conditions to vAND, binds their values on a new command and hands that command to
 * Consultar. Consultar adds the fixed column list, orders by CODIGO, builds the text from
 * QuerySelect, runs it through a MySql transaction manager and disposes the command. vFILTER and
 * vAND are only appended to, so each query carries whatever earlier calls on the same instance
 * added.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCnae
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Set to a single space by Consultar; CNAE is read without joins.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions after "WHERE 1 = 1", each starting with "AND "; they must be in place before
        /// Consultar reads QuerySelect.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CNAE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// CNAEs filtrados pelos campos informados (ID, CODIGO, IDCLASSES, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeCnae objCnae)
        {
            // The command exists before the conditions so each one can bind its value as it is
            // appended; Consultar takes the command and disposes it.
            MySqlCommand cmd = new MySqlCommand();

            //condições
            if (objCnae.ID != 0) { vAND += "AND ID = ?ID "; cmd.Parameters.AddWithValue("?ID", objCnae.ID); }
            // An ID or IDCLASSES of 0, or a null or empty CODIGO or SITUACAO, adds no condition;
            // with all of them unset, every CNAE row is returned.
            if (!string.IsNullOrEmpty(objCnae.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; cmd.Parameters.AddWithValue("?CODIGO", objCnae.CODIGO); }
            if (objCnae.IDCLASSES != 0) { vAND += "AND IDCLASSES = ?IDCLASSES "; cmd.Parameters.AddWithValue("?IDCLASSES", objCnae.IDCLASSES); }
            if (!string.IsNullOrEmpty(objCnae.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; cmd.Parameters.AddWithValue("?SITUACAO", objCnae.SITUACAO); }

            return Consultar(cmd);
        }

        /// <summary>
        /// CNAEs cuja descrição contém a DESCRICAO informada
        /// </summary>
        public DataTable Select_1(entidadeCnae objCnae)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND DESCRICAO LIKE ?DESCRICAO ";

            // The value is wrapped in % so LIKE matches descriptions containing it anywhere:
            // "AGRI" becomes "%AGRI%". A null DESCRICAO yields "%%", which matches any non-null
            // description.
            cmd.Parameters.AddWithValue("?DESCRICAO", "%" + objCnae.DESCRICAO + "%");

            return Consultar(cmd);
        }

        /// <summary>
        /// CNAEs com todas as colunas por CODIGO, com as condições montadas em vAND e os valores delas já
        /// passados ao comando
        /// </summary>
        private DataTable Consultar(MySqlCommand cmd)
        {
            DataTable dtRetorno = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //campos da consulta
                    vFILTER += "ID, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SECAO, ";
                    vFILTER += "DIVISAO, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "CLASSE, ";
                    vFILTER += "SUBCLASSE, ";
                    vFILTER += "CONTROLE, ";
                    vFILTER += "IDCLASSES, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    //junções
                    vINNERJOIN = " ";

                    // The order is fixed here, so both selects return rows sorted by CODIGO.
                    vORDERBY = "ORDER BY CODIGO ";

                    // Read only after the caller's vAND and this method's fields are set, since
                    // QuerySelect is evaluated at this point.
                    cmd.CommandText = QuerySelect;

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disposed without a null check because both callers pass a command they created;
                // the caller must not use it after this returns.
                cmd.Dispose();
            }
        }
    }
}
