/*
 * Reads rows of the CONV115 table into a DataTable, filtered by whichever fields of the entity are
 * filled in. Select writes the column list, optional conditions and ordering into instance fields,
 * and QuerySelect then joins them, so those fields must be set before the command is created. The
 * connection is set up before the transaction manager is obtained, and the command is disposed in
 * finally whether the query succeeds or fails.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela CONV115 (itens do arquivo do Convênio ICMS 115)
    /// </summary>
    public class dalConv115
    {
        /// <summary>
        /// These fields are shared by Select and QuerySelect, so the query text depends on Select
        /// assigning them first.
        /// </summary>
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM CONV115 WHERE 1 = 1 " + vAND + vORDERBY; } }

        /// <summary>
        /// Seleciona os itens do Convênio 115 pelos campos informados
        /// </summary>
        public DataTable Select(entidadeConv115 objConv115)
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
                    vFILTER = "ID, ";
                    vFILTER += "SEQUENCIA, ";
                    vFILTER += "CODIGOVLR, ";
                    vFILTER += "CODIGOQTDE, ";
                    vFILTER += "DESCRI, ";
                    vFILTER += "BXRENDA ";
                    // vAND starts as a space so that "WHERE 1 = 1" stays valid with zero or more
                    // conditions; with ID 0 and only SEQUENCIA filled, the query gets just " AND
                    // SEQUENCIA = ?SEQUENCIA ".
                    vAND = " ";
                    // ID 0 and null or empty strings mean the field is not filtered.
                    if (objConv115.ID != 0) vAND += " AND ID = ?ID ";
                    if (!string.IsNullOrEmpty(objConv115.SEQUENCIA)) vAND += " AND SEQUENCIA = ?SEQUENCIA ";
                    if (!string.IsNullOrEmpty(objConv115.CODIGOVLR)) vAND += " AND CODIGOVLR = ?CODIGOVLR ";
                    if (!string.IsNullOrEmpty(objConv115.CODIGOQTDE)) vAND += " AND CODIGOQTDE = ?CODIGOQTDE ";
                    if (!string.IsNullOrEmpty(objConv115.DESCRI)) vAND += " AND DESCRI = ?DESCRI ";
                    if (!string.IsNullOrEmpty(objConv115.BXRENDA)) vAND += " AND BXRENDA = ?BXRENDA ";
                    vORDERBY = " ORDER BY SEQUENCIA ";

                    cmd = new MySqlCommand(QuerySelect);
                    // Every parameter is added even when its condition was skipped; the command
                    // uses only the ones its text cites.
                    cmd.Parameters.AddWithValue("?ID", objConv115.ID);
                    cmd.Parameters.AddWithValue("?SEQUENCIA", objConv115.SEQUENCIA);
                    cmd.Parameters.AddWithValue("?CODIGOVLR", objConv115.CODIGOVLR);
                    cmd.Parameters.AddWithValue("?CODIGOQTDE", objConv115.CODIGOQTDE);
                    cmd.Parameters.AddWithValue("?DESCRI", objConv115.DESCRI);
                    cmd.Parameters.AddWithValue("?BXRENDA", objConv115.BXRENDA);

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
                // cmd is still null if the failure happened before the command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
