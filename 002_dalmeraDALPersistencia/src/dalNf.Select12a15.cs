/*
 * Reads rows through four query methods of the partial dalNf class, each returning a DataTable
 * from the MySql transaction manager. Every method follows the same order: point a ConexaoBD at
 * fat_BD, get a manager from FabricaGerenciadorTransacao, append the same column list to vFILTER,
 * set vINNERJOIN and vORDERBY, append conditions to vAND, and only then create the MySqlCommand
 * from QuerySelect and bind its parameters. The methods differ only in their conditions, ordering
 * and row limit. vFILTER and vAND are extended with += while vINNERJOIN and vORDERBY are assigned,
 * so whatever the first two hold when a method starts stays ahead of the new text.
 */
using System;
using System.Data;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        /// <summary>
        /// Returns at most three rows for one zone, book, account, unit and consumer whose FLGST is
        /// blank and whose DATAVENC is strictly before objNf.DATAVENC, newest MESANO first.
        /// Exceptions from any step reach the caller unchanged.
        /// </summary>
        public DataTable Select_12(entidadeNf objNf)
        {
            // Declared outside the using block so the table filled inside it can still be returned
            // after the manager has been disposed.
            DataTable dt = null;

            // Declared before the try and left null until the query text is ready, so the finally
            // block can test it and dispose only a command that was actually created.
            MySqlCommand cmd = null;
            // Assigned in the using header below, which disposes the manager when that block ends,
            // whether it ends normally or by an exception.
            IGerenciadorTransacao IGRDAL = null;

            try
            {
                ConexaoBD objcon1 = new ConexaoBD();

                // Selects fat_BD on a fresh ConexaoBD before the manager is requested from the
                // factory; each method here repeats this step in the same order.
                objcon1.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The manager lives only for this block, so GetDataTable has to be called inside
                // it; the DataTable it returns is in-memory data that stays usable after disposal.
                using (IGRDAL = FabricaGerenciadorTransacao
                               .GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ESCOLHA DOS CAMPOS DO SELECT  */               

                    vFILTER += "NUMNF, ";
                    // vFILTER is extended with += rather than assigned, so these names follow
                    // whatever the field already holds. Every entry ends with a comma and a space
                    // except FATURA_COMPLEMENTAR, the last one, so a column added in the middle
                    // needs its own trailing comma, and one added at the end must move the comma
                    // off the current last entry.
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    // Last column, closed with spaces and no comma, because a trailing comma here
                    // would leave a dangling separator at the end of the column list.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    /* INNERJOIN - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vINNERJOIN = " ";

                    /* ORDERBY - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vORDERBY = "ORDER BY MID(MESANO,4,4) DESC, MID(MESANO,1,2) DESC LIMIT 0,3 ";

                    /* AND - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vAND += "   AND ZONA    = ?ZONA ";
                    // The ORDER BY above sorts by MID(MESANO,4,4) and then MID(MESANO,1,2), both
                    // descending, and LIMIT 0,3 keeps three rows from offset zero. For a MESANO of
                    // '05/2023', characters 4 to 7 give '2023' and characters 1 to 2 give '05', so
                    // rows sort by year and then month as text, and '12/2022' ranks below
                    // '01/2023'. Each vAND condition starts with AND and spaces so consecutive
                    // conditions concatenate cleanly.
                    vAND += "   AND LIVRO   = ?LIVRO ";
                    vAND += "   AND CONTA   = ?CONTA ";
                    vAND += "   AND UNID_ID = ?UNID_ID ";
                    vAND += "   AND CONS_ID = ?CONS_ID ";
                    // Keeps rows whose FLGST is empty or only spaces; in MySQL a NULL FLGST makes
                    // TRIM return NULL, the comparison is not true, and that row is left out.
                    vAND += "   AND TRIM(FLGST) = ''  ";
                    // Strict less-than: a row whose DATAVENC equals objNf.DATAVENC is excluded.
                    vAND += "   AND DATAVENC <  ?DATAVENC ";


                    // PARAMENTROS VARIAVEIS DO SELECT */
                    cmd = new MySqlCommand(QuerySelect);
                    // Each parameter name must match its ?NAME placeholder in vAND exactly. ZONA,
                    // LIVRO and CONTA pass through ToString() and a current-culture ToUpper, so
                    // 'ab' is bound as 'AB'; because ToString() is called directly, objNf must not
                    // be null, and neither may these properties if they are reference types.
                    cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    // UNID_ID, CONS_ID and DATAVENC are bound as they are, with no case
                    // conversion, and AddWithValue infers the MySQL type from each .NET value.
                    cmd.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    cmd.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    cmd.Parameters.AddWithValue("?DATAVENC", objNf.DATAVENC);


                    // RETORNOS DO SELECT */                
                    dt = IGRDAL.GetDataTable(cmd);

                }

                // Reached only after the using block has disposed the manager; if any earlier step
                // throws, control never gets here.
                return dt;

            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, and the
                // finally block below still runs as the exception leaves the method.
                throw;
            }
            finally
            {
                // Runs on success and on failure; the null check covers exceptions raised before
                // the command existed, such as one from the factory call.
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns every row whose MESANO_REF equals objNf.MESANO_REF and whose GRUPO equals the
        /// uppercased objNf.GRUPO, with no join, no ordering and no row limit, so row order is
        /// whatever MySQL returns.
        /// </summary>
        public DataTable Select_13(entidadeNf objNf)
        {
            DataTable dt = null;

            MySqlCommand cmd = null;
            IGerenciadorTransacao IGRDAL = null;

            try
            {
                ConexaoBD objcon1 = new ConexaoBD();

                objcon1.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (IGRDAL = FabricaGerenciadorTransacao
                               .GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ESCOLHA DOS CAMPOS DO SELECT  */

                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    // The four column lists in this file are identical, so each method returns the
                    // same columns in the same order.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    /* INNERJOIN - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vINNERJOIN = " ";

                    /* ORDERBY - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vORDERBY = " ";

                    /* AND - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vAND += "   AND MESANO_REF    = ?MESANO_REF ";
                    // vORDERBY was set to a single space above, which replaces any ordering left
                    // in the field by an earlier call, so this query has no ORDER BY and no LIMIT.
                    vAND += "   AND GRUPO   = ?GRUPO ";

                    // PARAMENTROS VARIAVEIS DO SELECT */
                    cmd = new MySqlCommand(QuerySelect);
                    // MESANO_REF is bound unchanged, GRUPO as its uppercased string; ToString() is
                    // called on GRUPO directly, so it must not be null if it is a reference type.
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());


                    // RETORNOS DO SELECT */                
                    dt = IGRDAL.GetDataTable(cmd);

                }

                // Reached only when GetDataTable returned without throwing; the value is whatever
                // table the manager produced.
                return dt;

            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace for the caller.
                throw;
            }
            finally
            {
                // Disposes the command whether the query succeeded or failed; cmd is still null if
                // the failure came before it was created.
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns up to twelve rows for one zone, book, account, group and unit whose MESANO_REF
        /// is at or before objNf.MESANO_REF, latest MESANO_REF first.
        /// </summary>
        public DataTable Select_14(entidadeNf objNf)
        {
            DataTable dt = null;

            MySqlCommand cmd = null;
            IGerenciadorTransacao IGRDAL = null;

            try
            {
                ConexaoBD objcon1 = new ConexaoBD();

                objcon1.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (IGRDAL = FabricaGerenciadorTransacao
                               .GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ESCOLHA DOS CAMPOS DO SELECT  */

                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    /* INNERJOIN - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vINNERJOIN = " ";

                    /* ORDERBY - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vORDERBY = "ORDER BY MESANO_REF DESC LIMIT 0, 12 ";

                    /* AND - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vAND += "   AND MESANO_REF <= ?MESANO_REF  ";
                    // ORDER BY MESANO_REF DESC with LIMIT 0, 12 keeps the twelve highest
                    // MESANO_REF values from offset zero, and with the <= condition the newest
                    // possible row is one whose MESANO_REF equals the parameter. Comparison and
                    // sorting follow the column's own type, so if MESANO_REF is stored as text
                    // they work character by character rather than by date.
                    vAND += "   AND ZONA    = ?ZONA ";
                    vAND += "   AND LIVRO   = ?LIVRO ";
                    vAND += "   AND CONTA   = ?CONTA ";
                    vAND += "   AND GRUPO = ?GRUPO ";
                    vAND += "   AND UNID_ID = ?UNID_ID ";


                    // PARAMENTROS VARIAVEIS DO SELECT */
                    cmd = new MySqlCommand(QuerySelect);
                    // The six bindings line up with the six placeholders appended to vAND:
                    // MESANO_REF and UNID_ID go in unchanged, and the four text keys ZONA, LIVRO,
                    // CONTA and GRUPO are uppercased after ToString().
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);


                    // RETORNOS DO SELECT */                
                    dt = IGRDAL.GetDataTable(cmd);

                }

                // Returned after the manager's using block has closed; an exception anywhere above
                // skips this line.
                return dt;

            }
            catch (Exception)
            {
                // Rethrows the original exception untouched.
                throw;
            }
            finally
            {
                // Disposes the command on every exit path once it has been created.
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns every row whose DATAPAG lies between objNf.DATAINICIAL and objNf.DATAFINAL,
        /// ordered from earliest to latest payment date, with no row limit.
        /// </summary>
        public DataTable Select_15(entidadeNf objNf)
        {
            DataTable dt = null;

            MySqlCommand cmd = null;
            IGerenciadorTransacao IGRDAL = null;

            try
            {
                ConexaoBD objcon1 = new ConexaoBD(); 

                objcon1.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (IGRDAL = FabricaGerenciadorTransacao
                               .GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ESCOLHA DOS CAMPOS DO SELECT  */

                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    /* INNERJOIN - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vINNERJOIN = " ";

                    /* ORDERBY - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vORDERBY = "  ORDER BY DATAPAG ASC ";

                    /* AND - SE EXISTIR EM RELAÇÃO AO SELECT */
                    vAND += "   AND DATAPAG BETWEEN ?DATAPAGINI AND ?DATAPAGFIM  ";

          
                    // PARAMENTROS VARIAVEIS DO SELECT */
                    cmd = new MySqlCommand(QuerySelect);
                    // Both dates are bound as strings, not as DateTime values. In a .NET custom
                    // format the '/' is replaced by the current culture's date separator, so 5
                    // March 2024 becomes '2024/03/05' under a culture whose separator is '/' and
                    // '2024-03-05' under one whose separator is '-'; MySQL converts the string
                    // when comparing it with DATAPAG.
                    cmd.Parameters.AddWithValue("?DATAPAGINI", objNf.DATAINICIAL.ToString("yyyy/MM/dd"));
                    // BETWEEN includes both ends and matches nothing when DATAINICIAL is later
                    // than DATAFINAL; only year, month and day are formatted, so any time of day
                    // on either bound is dropped.
                    cmd.Parameters.AddWithValue("?DATAPAGFIM", objNf.DATAFINAL.ToString("yyyy/MM/dd"));


                    // RETORNOS DO SELECT */                
                    dt = IGRDAL.GetDataTable(cmd);

                }

                // Returned only when the query completed; failures propagate instead.
                return dt;

            }
            catch (Exception)
            {
                // Rethrows with the original stack trace intact.
                throw;
            }
            finally
            {
                // Releases the command after success or failure, skipping it when creation never
                // happened.
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }
    }
}
