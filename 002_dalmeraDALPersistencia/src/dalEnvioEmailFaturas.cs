/*
 * Records and lists the e-mail dispatches of invoices in the ENVIOEMAILFATURAS table. Each public
 * method appends SQL text to the instance fields and then reads the QuerySelect or QueryInsert
 * getter, which joins those fields into the final SQL at the moment it is read. The command then
 * runs through an IGerenciadorTransacao that is obtained only after ConexaoBD has been pointed at
 * fat_BD. The field text holds only column names and placeholders. Every value travels as a named
 * ?-parameter.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalEnvioEmailFaturas
    {
        /// <summary>
        /// These SQL fragments are shared by the getters. They start null, and string concatenation
        /// treats null as empty. They are only appended to and are not cleared anywhere in this
        /// class, so each append adds to whatever earlier calls on this instance left.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM ENVIOEMAILFATURAS WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO ENVIOEMAILFATURAS SET " + vFILTER; } }

        /// <summary>
        /// Registra o envio de uma fatura por e-mail
        /// </summary>
        /// <param name="objEnvioEmailFaturas">objeto de entidadeEnvioEmailFaturas</param>
        public void Insert(entidadeEnvioEmailFaturas objEnvioEmailFaturas)
        {
            // Declared outside the try so the finally block can dispose the command even when
            // building or running it throws.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Chooses the fat_BD connection before the transaction manager is requested on the
                // next line; every method in these classes repeats this pair of calls in this
                // order.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, also when Execute
                // throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // This is MySQL's INSERT ... SET form: each item is "COLUMN = ?PARAM", items
                    // are separated by commas, and the last item has no trailing comma. A new
                    // column therefore needs a comma added to the item before it.
                    vFILTER += "NUMNF = ?NUMNF, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "DATAENVIO = ?DATAENVIO, ";
                    vFILTER += "ROTA = ?ROTA, ";
                    vFILTER += "EMAIL = ?EMAIL, ";
                    vFILTER += "ENVIOEMAIL = ?ENVIOEMAIL ";

                    // QueryInsert is read only after all appends, because its getter rebuilds the
                    // string on every read.
                    cmd = new MySqlCommand(QueryInsert);
                    // Each placeholder in vFILTER needs a parameter of the same name added here.
                    // Parameters are matched by name, so the order of these calls does not matter.
                    cmd.Parameters.AddWithValue("?NUMNF", objEnvioEmailFaturas.NUMNF);
                    cmd.Parameters.AddWithValue("?ZONA", objEnvioEmailFaturas.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objEnvioEmailFaturas.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objEnvioEmailFaturas.CONTA);
                    cmd.Parameters.AddWithValue("?DATAENVIO", objEnvioEmailFaturas.DATAENVIO);
                    cmd.Parameters.AddWithValue("?ROTA", objEnvioEmailFaturas.ROTA);
                    cmd.Parameters.AddWithValue("?EMAIL", objEnvioEmailFaturas.EMAIL);
                    cmd.Parameters.AddWithValue("?ENVIOEMAIL", objEnvioEmailFaturas.ENVIOEMAIL);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace; the
                // finally block still runs.
                throw;
            }
            finally
            {
                // cmd is still null when the failure happened before the command was created,
                // hence the check.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona os envios de faturas por e-mail pelos campos preenchidos na entidade
        /// (DATAENVIO filtra o dia do envio; ENVIOEMAIL verdadeiro, só os enviados)
        /// </summary>
        /// <param name="objEnvioEmailFaturas">objeto de entidadeEnvioEmailFaturas</param>
        /// <returns>DataTable</returns>
        public DataTable Select(entidadeEnvioEmailFaturas objEnvioEmailFaturas)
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

                    // These are the result columns. The WHERE 1 = 1 in QuerySelect lets each
                    // optional condition below begin with AND, and with no condition every row is
                    // returned.
                    vFILTER += "NUMNF, ZONA, LIVRO, CONTA, DATAENVIO, ROTA, EMAIL, ENVIOEMAIL ";

                    // A zero number, a null or empty string, DateTime.MinValue and false all count
                    // as "not informed" and add no condition. Informed fields combine with AND;
                    // for example, ZONA and CONTA together keep only rows matching both.
                    if (objEnvioEmailFaturas.NUMNF != 0) { vAND += "AND NUMNF = ?NUMNF "; cmd.Parameters.AddWithValue("?NUMNF", objEnvioEmailFaturas.NUMNF); }
                    if (!string.IsNullOrEmpty(objEnvioEmailFaturas.ZONA)) { vAND += "AND ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objEnvioEmailFaturas.ZONA); }
                    if (!string.IsNullOrEmpty(objEnvioEmailFaturas.LIVRO)) { vAND += "AND LIVRO = ?LIVRO "; cmd.Parameters.AddWithValue("?LIVRO", objEnvioEmailFaturas.LIVRO); }
                    if (!string.IsNullOrEmpty(objEnvioEmailFaturas.CONTA)) { vAND += "AND CONTA = ?CONTA "; cmd.Parameters.AddWithValue("?CONTA", objEnvioEmailFaturas.CONTA); }
                    // DATE() on both sides drops the time of day, so a row sent at any hour of the
                    // parameter's day matches.
                    if (objEnvioEmailFaturas.DATAENVIO != DateTime.MinValue) { vAND += "AND DATE(DATAENVIO) = DATE(?DATAENVIO) "; cmd.Parameters.AddWithValue("?DATAENVIO", objEnvioEmailFaturas.DATAENVIO); }
                    if (!string.IsNullOrEmpty(objEnvioEmailFaturas.ROTA)) { vAND += "AND ROTA = ?ROTA "; cmd.Parameters.AddWithValue("?ROTA", objEnvioEmailFaturas.ROTA); }
                    if (!string.IsNullOrEmpty(objEnvioEmailFaturas.EMAIL)) { vAND += "AND EMAIL = ?EMAIL "; cmd.Parameters.AddWithValue("?EMAIL", objEnvioEmailFaturas.EMAIL); }
                    // Only true adds a condition. With false no condition is added, and rows with
                    // either value are returned.
                    if (objEnvioEmailFaturas.ENVIOEMAIL) { vAND += "AND ENVIOEMAIL = ?ENVIOEMAIL "; cmd.Parameters.AddWithValue("?ENVIOEMAIL", objEnvioEmailFaturas.ENVIOEMAIL); }

                    vORDERBY = "ORDER BY DATAENVIO, ZONA, LIVRO, CONTA ";

                    // The text is assigned last because QuerySelect reads vFILTER, vAND and
                    // vORDERBY at this moment.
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
    }
}
