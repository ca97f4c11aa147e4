/*
 * Reads reservation rows from RESERVA joined with NF, in a single method that builds the whole
 * query. Select appends the column list to vFILTER and sets the join. It then appends one AND
 * condition to vAND for each filled field of the entity, sets the order, and only then reads
 * QuerySelect into the command. Each condition is added together with its parameter, so the SQL
 * text and the bound values stay in step.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalReserva
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM RESERVA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region Select
        /// <summary>
        /// Faturas reservadas, com a situação e os valores da NF, para o relatório oficial
        /// </summary>
        public DataTable Select(entidadeReserva objReserva)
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

                    vFILTER += "RESERVA.NUMNF, ";
                    vFILTER += "RESERVA.MESANO, ";
                    vFILTER += "RESERVA.ZONA, ";
                    vFILTER += "RESERVA.LIVRO, ";
                    vFILTER += "RESERVA.CONTA, ";
                    vFILTER += "RESERVA.DATARES, ";
                    vFILTER += "NF.FLGST, ";
                    vFILTER += "NF.BANARREC, ";
                    vFILTER += "NF.VALORTOT, ";
                    vFILTER += "NF.VALORLIQ ";

                    // The INNER JOIN keeps only reservations that have an NF row with the same
                    // NUMNF and MESANO pair.
                    vINNERJOIN = " INNER JOIN NF ON (NF.NUMNF = RESERVA.NUMNF AND NF.MESANO = RESERVA.MESANO) ";

                    // Zero and empty strings mean no filter. For example, NUMNF 0 with only ZONA
                    // filled gives WHERE 1 = 1 AND RESERVA.ZONA = ?ZONA.
                    if (objReserva.NUMNF != 0)
                    {
                        vAND += " AND RESERVA.NUMNF = ?NUMNF ";
                        cmd.Parameters.AddWithValue("?NUMNF", objReserva.NUMNF);
                    }
                    if (!string.IsNullOrEmpty(objReserva.MESANO))
                    {
                        vAND += " AND RESERVA.MESANO = ?MESANO ";
                        cmd.Parameters.AddWithValue("?MESANO", objReserva.MESANO);
                    }
                    if (!string.IsNullOrEmpty(objReserva.ZONA))
                    {
                        vAND += " AND RESERVA.ZONA = ?ZONA ";
                        cmd.Parameters.AddWithValue("?ZONA", objReserva.ZONA);
                    }
                    if (!string.IsNullOrEmpty(objReserva.LIVRO))
                    {
                        vAND += " AND RESERVA.LIVRO = ?LIVRO ";
                        cmd.Parameters.AddWithValue("?LIVRO", objReserva.LIVRO);
                    }
                    if (!string.IsNullOrEmpty(objReserva.CONTA))
                    {
                        vAND += " AND RESERVA.CONTA = ?CONTA ";
                        cmd.Parameters.AddWithValue("?CONTA", objReserva.CONTA);
                    }
                    // reservas feitas até a data do relatório
                    if (objReserva.DATARES != DateTime.MinValue)
                    {
                        // This is an inclusive upper bound. DateTime.MinValue, the default of an
                        // unset DateTime, skips it, and no lower date limit is applied in this
                        // method.
                        vAND += " AND RESERVA.DATARES <= ?DATARES ";
                        cmd.Parameters.AddWithValue("?DATARES", objReserva.DATARES);
                    }

                    // Reservations come out oldest first, and NUMNF breaks ties between rows with
                    // the same DATARES.
                    vORDERBY = " ORDER BY RESERVA.DATARES, RESERVA.NUMNF ";

                    // QuerySelect is read only after every field is set, because the property
                    // joins their current text.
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
                // cmd is null only if the failure came before the command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
