/*
 * Lists rows of CEG_MODALIDADE (ID, SIGLA, DESCRICAO, ATIVO), sorted by description and narrowed
 * by whichever of ID, SIGLA and ATIVO the entity fills in. Columns and conditions are appended to
 * instance fields before QuerySelect is read. Nothing resets those fields, so an instance is meant
 * for one call.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCegModalidade
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CEG_MODALIDADE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region Select
        /// <summary>
        /// Consulta as modalidades de CEG (central geradora)
        /// </summary>
        public DataTable Select(entidadeCegModalidade objCegModalidade)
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

                    // An ID of 0 adds no condition, and likewise a null or empty SIGLA, so each of
                    // these filters applies only when it is filled in.
                    if (objCegModalidade.ID != 0)
                    {
                        vAND += " AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objCegModalidade.ID);
                    }
                    if (!string.IsNullOrEmpty(objCegModalidade.SIGLA))
                    {
                        vAND += " AND SIGLA = ?SIGLA ";
                        cmd.Parameters.AddWithValue("?SIGLA", objCegModalidade.SIGLA);
                    }
                    // somente os registros ativos quando ATIVO for informado
                    if (objCegModalidade.ATIVO)
                    {
                        // An ATIVO of false adds nothing, so active and inactive rows both come
                        // back. For example, ID 0, a SIGLA filled in and ATIVO true give WHERE 1 =
                        // 1 AND SIGLA = ?SIGLA AND ATIVO = 1 ORDER BY DESCRICAO.
                        vAND += " AND ATIVO = 1 ";
                    }

                    vORDERBY = " ORDER BY DESCRICAO ";

                    // vINNERJOIN is never set in this class, so it adds nothing between the table
                    // name and WHERE.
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
                // cmd stays null if the connection setup or the factory throws first.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
