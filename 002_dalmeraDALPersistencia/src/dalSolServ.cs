/*
 * Counts SOLSERV rows that match whichever fields of the entity are set and returns a one-row
 * DataTable with column QTDE. SelectCount appends one AND condition per set field together with
 * its parameter, then reads QuerySelect, which joins the fields in at that moment. With nothing
 * set, the count covers the whole table. The query runs through the MySql transaction manager
 * after SetarConexaoBanco(fat_BD) is called on a fresh ConexaoBD.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalSolServ
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SOLSERV " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region SelectCount
        /// <summary>
        /// Quantidade de solicitações de serviço que atendem aos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeSolServ objSolServ)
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

                    vFILTER += "COUNT(*) AS QTDE ";

                    // Numeric fields use 0, and strings use null or empty, to mean not set, and
                    // such a value leaves out its condition and its parameter. For example, COD 0
                    // with SIT set gives "WHERE 1 = 1 AND SIT = ?SIT", counting only rows with
                    // that SIT.
                    if (objSolServ.COD != 0)
                    {
                        vAND += " AND COD = ?COD ";
                        cmd.Parameters.AddWithValue("?COD", objSolServ.COD);
                    }
                    if (!string.IsNullOrEmpty(objSolServ.PROTOCOLO))
                    {
                        vAND += " AND PROTOCOLO = ?PROTOCOLO ";
                        cmd.Parameters.AddWithValue("?PROTOCOLO", objSolServ.PROTOCOLO);
                    }
                    if (!string.IsNullOrEmpty(objSolServ.ZLC))
                    {
                        vAND += " AND ZLC = ?ZLC ";
                        cmd.Parameters.AddWithValue("?ZLC", objSolServ.ZLC);
                    }
                    if (objSolServ.UNID_ID != 0)
                    {
                        vAND += " AND UNID_ID = ?UNID_ID ";
                        cmd.Parameters.AddWithValue("?UNID_ID", objSolServ.UNID_ID);
                    }
                    if (!string.IsNullOrEmpty(objSolServ.SIT))
                    {
                        vAND += " AND SIT = ?SIT ";
                        cmd.Parameters.AddWithValue("?SIT", objSolServ.SIT);
                    }
                    if (!string.IsNullOrEmpty(objSolServ.ITENSSERV))
                    {
                        vAND += " AND ITENSSERV = ?ITENSSERV ";
                        cmd.Parameters.AddWithValue("?ITENSSERV", objSolServ.ITENSSERV);
                    }
                    if (!string.IsNullOrEmpty(objSolServ.EXECUTADO))
                    {
                        vAND += " AND EXECUTADO = ?EXECUTADO ";
                        cmd.Parameters.AddWithValue("?EXECUTADO", objSolServ.EXECUTADO);
                    }
                    if (objSolServ.COD_EXECUTOR != 0)
                    {
                        vAND += " AND COD_EXECUTOR = ?COD_EXECUTOR ";
                        cmd.Parameters.AddWithValue("?COD_EXECUTOR", objSolServ.COD_EXECUTOR);
                    }
                    // DateTime.MinValue, the value a DateTime holds by default, marks the date as
                    // absent. DATE() on both sides compares calendar days only, so a request
                    // stored at any time on that day matches, whatever time DATA_SOLI carries.
                    if (objSolServ.DATA_SOLI != DateTime.MinValue)
                    {
                        vAND += " AND DATE(DATA_SOLI) = DATE(?DATA_SOLI) ";
                        cmd.Parameters.AddWithValue("?DATA_SOLI", objSolServ.DATA_SOLI);
                    }

                    // The text is assigned only now because QuerySelect reads vAND when accessed;
                    // reading it earlier would miss the conditions.
                    cmd.CommandText = QuerySelect;
                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the finally still disposes the
                // command whenever one was created.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
