/*
 * Lists rows of CEG_SITUACAO (ID, SIGLA, DESCRICAO, ATIVO), sorted by description and narrowed by
 * whichever of ID, SIGLA and ATIVO the entity fills in. Each piece of text is appended to an
 * instance field, and QuerySelect joins them when it is read. Since the fields are never cleared,
 * one instance composes the intended query once.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCegSituacao
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CEG_SITUACAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region Select
        /// <summary>
        /// Consulta as situações de CEG (central geradora)
        /// </summary>
        public DataTable Select(entidadeCegSituacao objCegSituacao)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "SIGLA, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "ATIVO ";

                    // An ID of 0 adds no condition, and neither does a null or empty SIGLA.
                    if (objCegSituacao.ID != 0)
                    {
                        vAND += " AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objCegSituacao.ID);
                    }
                    if (!string.IsNullOrEmpty(objCegSituacao.SIGLA))
                    {
                        vAND += " AND SIGLA = ?SIGLA ";
                        cmd.Parameters.AddWithValue("?SIGLA", objCegSituacao.SIGLA);
                    }
                    // somente os registros ativos quando ATIVO for informado
                    if (objCegSituacao.ATIVO)
                    {
                        // When ATIVO is false nothing is added, so both active and inactive
                        // situations are returned. With ID 3 and ATIVO true the text is WHERE 1 =
                        // 1 AND ID = ?ID AND ATIVO = 1 ORDER BY DESCRICAO.
                        vAND += " AND ATIVO = 1 ";
                    }

                    vORDERBY = " ORDER BY DESCRICAO ";

                    // QuerySelect is read only after the columns, conditions and order are filled
                    // in; vINNERJOIN is never set here, so it adds nothing.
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
                // The null check covers a failure before the command is created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
