/*
 * Lists rows of CEG_TIPOS (ID, SIGLA, DESCRICAO, ATIVO), sorted by description and narrowed by
 * whichever of ID, SIGLA and ATIVO the entity fills in. The columns and conditions accumulate in
 * instance fields that QuerySelect concatenates when read. Nothing resets these fields, so an
 * instance builds the intended SQL for one call.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCegTipos
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CEG_TIPOS " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region Select
        /// <summary>
        /// Consulta as tipos de CEG (central geradora)
        /// </summary>
        public DataTable Select(entidadeCegTipos objCegTipos)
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

                    // An ID of 0 or an empty or null SIGLA leaves that column unfiltered.
                    if (objCegTipos.ID != 0)
                    {
                        vAND += " AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objCegTipos.ID);
                    }
                    if (!string.IsNullOrEmpty(objCegTipos.SIGLA))
                    {
                        vAND += " AND SIGLA = ?SIGLA ";
                        cmd.Parameters.AddWithValue("?SIGLA", objCegTipos.SIGLA);
                    }
                    // somente os registros ativos quando ATIVO for informado
                    if (objCegTipos.ATIVO)
                    {
                        // With ATIVO false no condition is added, so every type comes back
                        // whatever its ATIVO value. With SIGLA filled in and ATIVO true the text
                        // is WHERE 1 = 1 AND SIGLA = ?SIGLA AND ATIVO = 1 ORDER BY DESCRICAO.
                        vAND += " AND ATIVO = 1 ";
                    }

                    vORDERBY = " ORDER BY DESCRICAO ";

                    // The text is taken here, after every fragment is in place; vINNERJOIN stays
                    // unset and adds nothing.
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
                // cmd is still null if the setup throws before it is created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
