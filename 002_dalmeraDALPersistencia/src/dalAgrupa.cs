/*
 * Queries the AGRUPA table in the fat_BD database and returns CODIGO and DESCRICAO rows that match
 * the entity's filled fields, sorted by description. The SQL is assembled in instance fields that
 * start null and are appended to during the call, then read through QuerySelect.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalAgrupa
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Never assigned here, so it stays null and adds nothing to QuerySelect.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds the conditions after WHERE 1 = 1; that fixed clause lets each condition begin with
        /// AND.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM AGRUPA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region SelectOthersTables
        /// <summary>
        /// Consulta os agrupamentos de unidades consumidoras
        /// </summary>
        public DataTable SelectOthersTables(entidadeAgrupa objAgrupa)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Must come before GetGerenciador, which reads the connection string this call
                // stores for the current thread.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCRICAO ";

                    // A CODIGO of 0 means no filter on the code.
                    if (objAgrupa.CODIGO != 0)
                    {
                        vAND += " AND CODIGO = ?CODIGO ";
                        cmd.Parameters.AddWithValue("?CODIGO", objAgrupa.CODIGO);
                    }
                    if (!string.IsNullOrEmpty(objAgrupa.DESCRICAO))
                    {
                        vAND += " AND DESCRICAO LIKE ?DESCRICAO ";
                        // Wrapped in % on both sides for a substring match, so CENTRO becomes
                        // %CENTRO%.
                        cmd.Parameters.AddWithValue("?DESCRICAO", "%" + objAgrupa.DESCRICAO + "%");
                    }

                    vORDERBY = " ORDER BY DESCRICAO ";

                    // With only CODIGO set, the text reads SELECT CODIGO, DESCRICAO FROM AGRUPA
                    // WHERE 1 = 1 AND CODIGO = ?CODIGO ORDER BY DESCRICAO, extra spaces aside.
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
                // The using block has already disposed the manager; only the command is released
                // here.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
