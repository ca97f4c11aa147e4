/*
 * Manages a per-user MySQL work table of daily receipts by bank. Execute creates the table from
 * the TEMPRECBTOSDIABANCO template when it is missing and then empties it, Execute_1 inserts one
 * row of amounts, and Execute_2 reads the rows back summed per payment date and bank. Each method
 * appends SQL fragments to the instance fields and only then reads a query property, so the
 * fragments must be in place before that read. The table name always comes from the entity's TABLE
 * and is quoted by NomeTabela. Every method sets the fat_BD connection before asking the factory
 * for a transaction manager.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempRecbtosDiaBanco
    {
        /// <summary>
        /// These fields hold the fragments read by the query properties: the column or SET list,
        /// the conditions or whole statements, the trailing GROUP BY/ORDER BY text, and the quoted
        /// table name. Methods append to them with +=. A null field concatenates as an empty
        /// string, and any text left by an earlier call on the same instance stays in place.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;
        string vTABELA;

        // Query Select: vTABELA é a tabela de trabalho do usuário, informada em TABLE
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM " + vTABELA + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO " + vTABELA + " SET " + vFILTER; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPRECBTOSDIABANCO, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempRecbtosDiaBanco">objeto de entidadeTempRecbtosDiaBanco</param>
        public void Execute(entidadeTempRecbtosDiaBanco objTempRecbtosDiaBanco)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosDiaBanco.TABLE);
                    // Both statements go in one command text. The table takes the structure of
                    // TEMPRECBTOSDIABANCO only if it doesn't exist, and the DELETE then empties
                    // it, whether it was just created or still holds rows from an earlier run.
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPRECBTOSDIABANCO; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
                    // This is set to a space because QueryExecute always appends vORDERBY after
                    // vAND.
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QueryExecute);

                    gerenciador.Execute(cmd);
                }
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

        /// <summary>
        /// Inclui uma linha na tabela de trabalho TABLE
        /// </summary>
        /// <param name="objTempRecbtosDiaBanco">objeto de entidadeTempRecbtosDiaBanco</param>
        public void Execute_1(entidadeTempRecbtosDiaBanco objTempRecbtosDiaBanco)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosDiaBanco.TABLE);
                    // vFILTER becomes the SET list of an INSERT ... SET. Each ?name matches a
                    // parameter added below, and the last assignment has no trailing comma.
                    vFILTER += "DATAPAG = ?DATAPAG, ";
                    vFILTER += "BANCO = ?BANCO, ";
                    vFILTER += "NMBANCO = ?NMBANCO, ";
                    vFILTER += "KWH_FAT = ?KWH_FAT, ";
                    vFILTER += "CONSUMO = ?CONSUMO, ";
                    vFILTER += "ARREDON = ?ARREDON, ";
                    vFILTER += "SOBTAXA = ?SOBTAXA, ";
                    vFILTER += "ILUM = ?ILUM, ";
                    vFILTER += "ENCARGOS = ?ENCARGOS, ";
                    vFILTER += "DIVERSOS = ?DIVERSOS, ";
                    vFILTER += "CONVENIOS = ?CONVENIOS, ";
                    vFILTER += "TAXADOS = ?TAXADOS, ";
                    vFILTER += "TOTAL = ?TOTAL ";

                    // All thirteen columns are written from the entity, with no check for unset
                    // values.
                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtosDiaBanco.DATAPAG);
                    cmd.Parameters.AddWithValue("?BANCO", objTempRecbtosDiaBanco.BANCO);
                    cmd.Parameters.AddWithValue("?NMBANCO", objTempRecbtosDiaBanco.NMBANCO);
                    cmd.Parameters.AddWithValue("?KWH_FAT", objTempRecbtosDiaBanco.KWH_FAT);
                    cmd.Parameters.AddWithValue("?CONSUMO", objTempRecbtosDiaBanco.CONSUMO);
                    cmd.Parameters.AddWithValue("?ARREDON", objTempRecbtosDiaBanco.ARREDON);
                    cmd.Parameters.AddWithValue("?SOBTAXA", objTempRecbtosDiaBanco.SOBTAXA);
                    cmd.Parameters.AddWithValue("?ILUM", objTempRecbtosDiaBanco.ILUM);
                    cmd.Parameters.AddWithValue("?ENCARGOS", objTempRecbtosDiaBanco.ENCARGOS);
                    cmd.Parameters.AddWithValue("?DIVERSOS", objTempRecbtosDiaBanco.DIVERSOS);
                    cmd.Parameters.AddWithValue("?CONVENIOS", objTempRecbtosDiaBanco.CONVENIOS);
                    cmd.Parameters.AddWithValue("?TAXADOS", objTempRecbtosDiaBanco.TAXADOS);
                    cmd.Parameters.AddWithValue("?TOTAL", objTempRecbtosDiaBanco.TOTAL);

                    gerenciador.Execute(cmd);
                }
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

        /// <summary>
        /// Recebimentos da tabela de trabalho TABLE somados por dia de pagamento e banco, filtrados pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempRecbtosDiaBanco">objeto de entidadeTempRecbtosDiaBanco</param>
        /// <returns>DataTable</returns>
        public DataTable Execute_2(entidadeTempRecbtosDiaBanco objTempRecbtosDiaBanco)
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
                    // The command is created before the conditions because each filled field adds
                    // its parameter while its AND clause is built. CommandText is set only once
                    // vAND and vORDERBY are complete.
                    cmd = new MySqlCommand();

                    vTABELA = NomeTabela(objTempRecbtosDiaBanco.TABLE);
                    vFILTER += "DATAPAG, ";
                    vFILTER += "BANCO, ";
                    vFILTER += "NMBANCO, ";
                    // The sums keep the column names as aliases, so the result uses the work
                    // table's column names.
                    vFILTER += "SUM(KWH_FAT) AS KWH_FAT, ";
                    vFILTER += "SUM(CONSUMO) AS CONSUMO, ";
                    vFILTER += "SUM(ARREDON) AS ARREDON, ";
                    vFILTER += "SUM(SOBTAXA) AS SOBTAXA, ";
                    vFILTER += "SUM(ILUM) AS ILUM, ";
                    vFILTER += "SUM(ENCARGOS) AS ENCARGOS, ";
                    vFILTER += "SUM(DIVERSOS) AS DIVERSOS, ";
                    vFILTER += "SUM(CONVENIOS) AS CONVENIOS, ";
                    vFILTER += "SUM(TAXADOS) AS TAXADOS, ";
                    vFILTER += "SUM(TOTAL) AS TOTAL ";

                    // DateTime.MinValue and 0 mean "not filled" and add no condition. For example,
                    // DATAPAG at MinValue and BANCO = 3 give WHERE 1 = 1 AND BANCO = ?BANCO, which
                    // covers all dates for bank 3. With both fields unset, every row is summed.
                    if (objTempRecbtosDiaBanco.DATAPAG != DateTime.MinValue) { vAND += "AND DATAPAG = ?DATAPAG "; cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtosDiaBanco.DATAPAG); }
                    if (objTempRecbtosDiaBanco.BANCO != 0) { vAND += "AND BANCO = ?BANCO "; cmd.Parameters.AddWithValue("?BANCO", objTempRecbtosDiaBanco.BANCO); }

                    // NMBANCO is grouped so it can be selected without aggregation. Each result
                    // row is one combination of date, bank and bank name.
                    vORDERBY = "GROUP BY DATAPAG, BANCO, NMBANCO ORDER BY DATAPAG, BANCO, NMBANCO ";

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
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Quotes the name as a MySQL identifier in backticks and doubles any backtick inside it,
        /// so a`b becomes `a``b`. A null name throws on Replace.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
