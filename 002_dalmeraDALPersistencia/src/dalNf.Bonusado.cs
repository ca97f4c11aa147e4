/*
 * Builds and runs read queries over NF and related tables, returning each result as a DataTable.
 * Every method follows the same sequence. It points ConexaoBD at fat_BD and obtains a MySql
 * transaction manager from FabricaGerenciadorTransacao inside a using block. It then writes SQL
 * text into the class fields vFILTER, vINNERJOIN, vAND and vORDERBY, creates a MySqlCommand from
 * QuerySelect or QueryExecute, and hands it to GetDataTable. The fragment fields are appended to
 * with +=, so any text they already held stays in front of the new text. Methods built on
 * QuerySelect add filters with named ?parameters bound from the entidadeNf argument. Methods built
 * on QueryExecute copy a complete statement into vAND.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        #region MÉTODOS ESPECÍFICOS DA CLASSE NF UTILIZADOS NA CLASSE BONUSADO 
        /// <summary>
        /// DAL
        /// Data Acess Layer
        /// 
        /// Método que seleciona mais de uma tabela em que a primeira delas é a tabela Nf
        /// </summary>
        /// <param name="objNf">Nf com objeto utilizado para a seleção na base de dados</param>
        /// <returns>Retorna um datatable do objeto Nf</returns>
        public DataTable SelectOthersTables_2(entidadeNf objNf)
        {
            #region DESCLARAÇÃO DE VARIÁVEIS
            // vdtReturn stays null until GetDataTable runs. cmd stays null if an exception is
            // thrown before the command is built, which is why the finally block checks it before
            // disposing.
            DataTable vdtReturn = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;
            #endregion
            #region BLOCO TRY CATCH
            try
            {
                #region VALIDAÇÃO DE CONEXÃO
                // The connection target is set to fat_BD on every call, before the transaction
                // manager is requested from the factory.
                ConexaoBD con = new ConexaoBD();
                con.SetarConexaoBanco(TipoBDConexao.fat_BD);
                #endregion

                #region BLOCO USING
                // The using block disposes the manager whether the query finishes or throws. The
                // DataTable is assigned inside the block and returned after it ends.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region INSTRUÇÕES QUERY
                    // Appended, not assigned. It selects every NF column plus the consumer's
                    // CONSREG and MATRICULA under the aliases C_CONSREG and C_MATRICULA, so the
                    // returned table carries both NF and CONSUM columns.
                    vFILTER += " NF.*, CONSUM.CONSREG AS C_CONSREG, CONSUM.MATRICULA AS C_MATRICULA ";
                    // Aliases the table as NF and left-joins CONSUM by CONS_ID. With a LEFT JOIN,
                    // an NF row with no matching consumer is still returned, with C_CONSREG and
                    // C_MATRICULA null.
                    vINNERJOIN += " AS NF ";
                    vINNERJOIN += " LEFT JOIN CONSUM ON(CONSUM.CONSREG = NF.CONS_ID) ";
                    // Assigned rather than appended, so any earlier ordering text is replaced by a
                    // blank.
                    vORDERBY = " ";
                    #endregion

                    #region IMPLEMENTAÇÃO DAS QUERIES
                    // Only notes whose ITENSSERV is filled are returned. Every condition added
                    // below starts with its own leading AND.
                    vAND += " AND NF.ITENSSERV IS NOT NULL ";
                    // Convert.ToString makes this test true for either a numeric 1 or the text
                    // "1". The route range is added only when at least one bound is non-zero:
                    // ROTAINI 0 and ROTAFIM 0 add no route filter, while ROTAINI 0 and ROTAFIM 50
                    // give ROTA_QUATRO BETWEEN 0 AND 50.
                    if (Convert.ToString(objNf.ROTA_QUATRO) == "1")
                    {
                        if (objNf.ROTAINI != 0 || objNf.ROTAFIM != 0)
                        {
                            vAND += "   AND NF.ROTA_QUATRO BETWEEN ?ROTAINI AND ?ROTAFIM ";
                        }
                    }
                    // This check is independent of the previous one. When ROTA_QUATRO is "1" and
                    // CADERNO is 1, both BETWEEN conditions are added and share the same ?ROTAINI
                    // and ?ROTAFIM values, so a row must fall inside both ranges.
                    if (objNf.CADERNO == 1)
                    {
                        if (objNf.ROTAINI != 0 || objNf.ROTAFIM != 0)
                        {
                            vAND += "   AND NF.CADERNO BETWEEN ?ROTAINI AND ?ROTAFIM ";
                        }
                    }
                    // Opens a group of two alternatives joined by OR, closed by the final
                    // parenthesis further down. The parentheses keep the OR from escaping the
                    // surrounding AND conditions.
                    vAND += " AND ( ";
                    // REN863_2019 chooses which column the inclusive ?MESANOINI to ?MESANOFIM
                    // range applies to: MESANO_REF when false, ANOMES_FAT when true.
                    if (objNf.REN863_2019 == false)
                    {
                        vAND += "  (NF.MESANO_REF >= ?MESANOINI AND ";
                        vAND += "  NF.MESANO_REF <= ?MESANOFIM )";
                    }
                    else
                    {
                        vAND += "  (NF.ANOMES_FAT >= ?MESANOINI AND ";
                        vAND += "  NF.ANOMES_FAT <= ?MESANOFIM )";
                    }


                    // Second alternative: notes whose FLGST equals ?FLGST, whose DATAST falls in
                    // the date window, and whose MESANO_REF differs from DATAST formatted as year
                    // and month (%Y%m). Because this sits behind OR, such notes are returned even
                    // when outside the reference range.
                    vAND += " OR ( ";
                    vAND += "        NF.FLGST = ?FLGST AND ";
                    vAND += "         NF.MESANO_REF <> DATE_FORMAT(DATAST,'%Y%m') AND ";
                    // Both date parameters are formatted as %Y%m%d, so DATAST is compared against
                    // eight-digit year-month-day text.
                    vAND += "         NF.DATAST BETWEEN DATE_FORMAT(?DATAINICIAL,'%Y%m%d') AND DATE_FORMAT(?DATAFINAL,'%Y%m%d') ";
                    vAND += "   )";
                    vAND += " )";

                    // One placeholder is generated per zone returned by SepararRotas; three zones
                    // give NF.ZONA IN ( ?ZONA0, ?ZONA1, ?ZONA2 ). The values are bound by index
                    // further down from a second call to SepararRotas, so both calls must yield
                    // the same list in the same order for names and values to line up.
                    if (objNf.ZONA != "")
                    {
                        vAND += " AND NF.ZONA IN ( " + string.Join(", ", SepararRotas(objNf.ZONA).Select((zona, i) => "?ZONA" + i)) + " ) ";
                    }
                    // GRUPO, like ZONA and REGIAO, is compared only with the empty string, so
                    // empty text means no filter on that column.
                    if (objNf.GRUPO != "")
                    {
                        vAND += " AND NF.GRUPO = ?GRUPO ";
                    }

                    // The micro-generation filter applies only when both flags are non-zero; if
                    // either is 0, no micro-generation condition is added. A note matches when
                    // either column equals its parameter.
                    if (objNf.MICRO_GERACAO != 0 && objNf.MICRO_GERACAO_DISTRIBUIDA != 0)
                    {
                        vAND += "   AND (NF.MICRO_GERACAO = ?MICRO_GERACAO OR NF.MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA) ";
                        // The SEFAZ agreement condition is added only for the values 1 or 0; any
                        // other value leaves that column unfiltered. The binding further down
                        // repeats the same test, so the placeholder always gets a value whenever
                        // it appears.
                        if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            vAND += " AND NF.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ";
                        }
                        else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            vAND += "  AND NF.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ";
                        }
                    }
                    if (objNf.REGIAO != "")
                    {
                        vAND += "  AND NF.REGIAO = ?REGIAO";
                    }
                    // FATURA_COMPLEMENTAR 1 keeps only notes with the column greater than 0, and 0
                    // keeps only those equal to 0. Any other value applies no filter.
                    if (objNf.FATURA_COMPLEMENTAR == 1)
                    {
                        vAND += "  AND NF.FATURA_COMPLEMENTAR > 0";
                    }
                    else if (objNf.FATURA_COMPLEMENTAR == 0)
                    {
                        vAND += "  AND NF.FATURA_COMPLEMENTAR = 0";
                    }
                     
                    // The text of FLGMEDFAT is uppercased and appended directly, not as a
                    // parameter, so whatever it holds becomes part of the SQL. It has to be empty
                    // or a complete condition beginning with AND for the statement to stay valid.
                    vAND += objNf.FLGMEDFAT.ToString().ToUpper();
                    #endregion

                    #region EXECUÇÃO DA QUERY VIA STRING COM CONJUGAÇÃO DE PARÂMETROS
                    // The command text is taken from QuerySelect here, after every fragment field
                    // above has been written.
                    cmd = new MySqlCommand(QuerySelect);

                    // Each parameter is bound under the same test that added its placeholder to
                    // the filter, so the placeholders in the SQL and the entries in the parameter
                    // collection line up.
                    if (objNf.REGIAO != "")
                    {
                        cmd.Parameters.AddWithValue("?REGIAO", objNf.REGIAO);
                    }
                    if (objNf.MICRO_GERACAO != 0 && objNf.MICRO_GERACAO_DISTRIBUIDA != 0)
                    {
                        cmd.Parameters.AddWithValue("?MICRO_GERACAO", objNf.MICRO_GERACAO);
                        cmd.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNf.MICRO_GERACAO_DISTRIBUIDA);

                        if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            cmd.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                        else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            cmd.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                    }

                    if (objNf.GRUPO != "")
                    {
                        cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO);
                    }

                    // Besides ?ZONA0 through ?ZONAn used by the IN list, the whole ZONA text is
                    // also bound as ?ZONA. For three zones the loop runs i = 0, 1, 2.
                    if (objNf.ZONA != "")
                    {
                        cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA);
                        string[] zonas = SepararRotas(objNf.ZONA);
                        for (int i = 0; i < zonas.Length; i++)
                            cmd.Parameters.AddWithValue("?ZONA" + i, zonas[i]);
                    }
                    // ?FLGST is bound on every call because the OR branch that references it is
                    // always part of the filter.
                    cmd.Parameters.AddWithValue("?FLGST", objNf.FLGST);

                    // A DateTime left at its default has Year 1, so the date window is bound only
                    // when both dates were set.
                    if (objNf.DATAINICIAL.Year != 01)
                    {
                        if (objNf.DATAFINAL.Year != 01)
                        {
                            cmd.Parameters.AddWithValue("?DATAINICIAL", objNf.DATAINICIAL);
                            cmd.Parameters.AddWithValue("?DATAFINAL", objNf.DATAFINAL);
                        }
                    }
                    // The month-year bounds are bound only when both are non-empty, and they are
                    // passed as text without conversion.
                    if (!String.IsNullOrEmpty(objNf.MESANOINI) && !String.IsNullOrEmpty(objNf.MESANOFIM))
                    {
                        cmd.Parameters.AddWithValue("?MESANOINI", objNf.MESANOINI);
                        cmd.Parameters.AddWithValue("?MESANOFIM", objNf.MESANOFIM);
                    }
                    // Combines the two route tests above. The range values are bound if either the
                    // ROTA_QUATRO test or the CADERNO test added a BETWEEN, and only once even
                    // when both did.
                    if (Convert.ToString(objNf.ROTA_QUATRO) == "1" || objNf.CADERNO == 1)
                    {
                        if (objNf.ROTAINI != 0 || objNf.ROTAFIM != 0)
                        {
                            cmd.Parameters.AddWithValue("?ROTAINI", objNf.ROTAINI);
                            cmd.Parameters.AddWithValue("?ROTAFIM", objNf.ROTAFIM);
                        }
                    }
                    // GetDataTable runs the command through the manager, and its result is what
                    // the method returns.
                    vdtReturn = gerenciador.GetDataTable(cmd);
                    #endregion
                }
                #endregion

                #region RETURN DO VDTRETURN
                return vdtReturn;
                #endregion
            }

            #endregion

            #region BLOCO DE TRATAMENTO DE EXCEÇÃO

            catch (Exception ex)
            {
                // Rethrows the caught exception object to the caller. No logging or wrapping
                // happens here.
                throw ex;
            }
            #endregion
            #region BLOCO FINALLY
            finally
            {
                // Runs on success and on failure; cmd is null when the exception came before the
                // command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
            #endregion
        }
        /// <summary>
        /// Lists every distinct CADERNO value found in NF or NFTRANSICAO, sorted ascending, as a
        /// single-column table.
        /// </summary>
        public DataTable SelectOthersTables_4(entidadeNf objNf)
        {
            #region Desclaração de Variáveis

            DataTable vdtReturn = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            #endregion

            try
            {
                #region Validações de Conexão

                ConexaoBD con = new ConexaoBD();
                con.SetarConexaoBanco(TipoBDConexao.fat_BD);

                #endregion

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Instruções da Query
                    // UNION removes duplicates across both selects, so a CADERNO present in both
                    // tables appears once in the result.
                    vFILTER += " SELECT DISTINCT CADERNO FROM NF ";
                    vFILTER += " UNION ";
                    vFILTER += " SELECT DISTINCT CADERNO FROM NFTRANSICAO ";
                    // ORDER BY 1 sorts by the first column of the union result, here the only
                    // column.
                    vORDERBY = " ORDER BY 1 ASC ";
                    #endregion

                    #region Implementação das Querys

                    // vAND is replaced by the whole accumulated vFILTER text, which here is a
                    // complete statement rather than a list of AND conditions. The command is then
                    // built from QueryExecute instead of QuerySelect.
                    vAND = vFILTER;
                    #endregion

                    cmd = new MySqlCommand(QueryExecute);

                    vdtReturn = gerenciador.GetDataTable(cmd);
                }
                //Return vdtReturn

                return vdtReturn;
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object; the finally block still disposes the
                // command.
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the distinct two-character prefixes of ROTA_QUATRO from NF and NFTRANSICAO; a
        /// route 1234 contributes the prefix 12. The union collapses repeats from both tables into
        /// one row each.
        /// </summary>
        public DataTable SelectOthersTables_5(entidadeNf objNf)
        {
            #region Desclaração de Variáveis

            DataTable vdtReturn = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            #endregion

            try
            {
                #region Validações de Conexão

                ConexaoBD con = new ConexaoBD();
                con.SetarConexaoBanco(TipoBDConexao.fat_BD);

                #endregion

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Instruções da Query
                    // LEFT(ROTA_QUATRO, 2) takes the first two characters. A NULL route yields a
                    // NULL prefix, which becomes a single row in the result, and MySQL sorts it
                    // first under ORDER BY 1 ASC.
                    vFILTER += " SELECT DISTINCT LEFT(ROTA_QUATRO, 2) PREFIXO  FROM NF ";
                    vFILTER += " UNION ";
                    vFILTER += " SELECT DISTINCT LEFT(ROTA_QUATRO, 2) PREFIXO FROM NFTRANSICAO ";
                    vORDERBY = " ORDER BY 1 ASC ";
                    #endregion

                    #region Implementação das Querys

                    // As in the CADERNO listing, the complete statement is copied into vAND and
                    // executed through QueryExecute.
                    vAND = vFILTER;
                    #endregion

                    cmd = new MySqlCommand(QueryExecute);

                    vdtReturn = gerenciador.GetDataTable(cmd);
                }
                //Return vdtReturn

                return vdtReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        /// <summary>
        /// DAL
        /// Data Acess Layer
        /// 
        /// Método que seleciona mais de uma tabela em que a primeira delas é a tabela Nf
        /// </summary>
        /// <param name="objNf">Nf com objeto utilizado para a seleção na base de dados</param>
        /// <returns>Retorna um datatable do objeto Nf</returns>
        public DataTable SelectOthersTables_6(entidadeNf objNf)

        {
            #region DESCLARAÇÃO DE VARIÁVEIS
            // Lists the distinct reading dates (DATALEIT) of notes within a month-year range. The
            // select list holds only DISTINCT DATALEIT, and vORDERBY carries a GROUP BY rather
            // than an ordering.
            DataTable vdtReturn = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;
            #endregion
            #region BLOCO TRY CATCH
            try
            {
                #region VALIDAÇÃO DE CONEXÃO
                ConexaoBD con = new ConexaoBD();
                con.SetarConexaoBanco(TipoBDConexao.fat_BD);
                #endregion

                #region BLOCO USING
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region INSTRUÇÕES QUERY
                    vFILTER += "  DISTINCT DATALEIT  ";
                    // GROUP BY 1 groups by the first selected column, giving one row per DATALEIT.
                    // vORDERBY is assigned here, replacing any earlier text.
                    vORDERBY = " GROUP BY 1 ";
                    #endregion

                    #region IMPLEMENTAÇÃO DAS QUERIES
                    // Same column choice as the invoice selection above, with the branches in the
                    // other order: true filters ANOMES_FAT, false filters MESANO_REF. Here the two
                    // conditions are not parenthesised, and no ITENSSERV or other filter is added.
                    if (objNf.REN863_2019)
                    {
                        vAND += "  AND ANOMES_FAT >= ?MESANOINI AND ";
                        vAND += "  ANOMES_FAT <= ?MESANOFIM ";
                    }
                    else
                    {
                        vAND += "  AND MESANO_REF >= ?MESANOINI AND ";
                        vAND += "  MESANO_REF <= ?MESANOFIM ";
                    }
                    #endregion

                    #region EXECUÇÃO DA QUERY VIA STRING COM CONJUGAÇÃO DE PARÂMETROS
                    cmd = new MySqlCommand(QuerySelect);

                    // The range parameters are bound only when both bounds are non-empty, and they
                    // are passed as text.
                    if (!String.IsNullOrEmpty(objNf.MESANOINI) && !String.IsNullOrEmpty(objNf.MESANOFIM))
                    {
                        cmd.Parameters.AddWithValue("?MESANOINI", objNf.MESANOINI);
                        cmd.Parameters.AddWithValue("?MESANOFIM", objNf.MESANOFIM);
                    }

                    vdtReturn = gerenciador.GetDataTable(cmd);
                    #endregion
                }
                #endregion

                #region RETURN DO VDTRETURN
                return vdtReturn;
                #endregion
            }

            #endregion

            #region BLOCO DE TRATAMENTO DE EXCEÇÃO

            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }
            #endregion
            #region BLOCO FINALLY
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// DAL
        /// Data Acess Layer
        /// 
        /// Método que seleciona mais de uma tabela em que a primeira delas é a tabela Nf
        /// </summary>
        /// <param name="objNf">Nf com objeto utilizado para a seleção na base de dados</param>
        /// <returns>Retorna um datatable do objeto Nf</returns>
        public DataTable SelectOthersTables_7(entidadeNf objNf)

        {
            #region DESCLARAÇÃO DE VARIÁVEIS
            // Returns one wide row per NF record joined to its consumer unit, consumer, class and
            // PIX data. Rows are restricted by the condition text in objNf.TA and ordered by
            // UC_FATURAMENTO.SEQUENCIA. The statement is complete in vFILTER and runs through
            // QueryExecute with no parameters.
            DataTable vdtReturn = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;
            #endregion
            #region BLOCO TRY CATCH
            try
            {
                #region VALIDAÇÃO DE CONEXÃO
                ConexaoBD con = new ConexaoBD();
                con.SetarConexaoBanco(TipoBDConexao.fat_BD);
                #endregion

                #region BLOCO USING
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region INSTRUÇÕES QUERY
                    // Every column gets an alias prefixed with its source, so same-named columns
                    // from different tables, such as GRUPO, UNID_ID or CPF_CNPJ, stay distinct in
                    // the DataTable. Readers of the result look columns up by these aliases.
                    vFILTER += "\t\tSELECT "; 
                    vFILTER += "\t    FATURAS.NUMNF                    AS FATURAS_NUMNF, ";
                        vFILTER += "       FATURAS.CFOP                     AS FATURAS_CFOP, ";
                        vFILTER += "       FATURAS.ZONA                     AS FATURAS_ZONA, ";
                        vFILTER += "       FATURAS.LIVRO                    AS FATURAS_LIVRO, ";
                        vFILTER += "       FATURAS.CONTA                    AS FATURAS_CONTA, ";
                        vFILTER += "       FATURAS.ROTA                     AS FATURAS_ROTA, ";
                        vFILTER += "       FATURAS.VALORTOT                 AS FATURAS_VALORTOT, ";
                        vFILTER += "       FATURAS.VALORLIQ                 AS FATURAS_VALORLIQ, ";
                        vFILTER += "       FATURAS.CODCLAS                  AS FATURAS_CODCLAS, ";
                        vFILTER += "       FATURAS.DATAVENC                 AS FATURAS_DATAVENC, ";
                        vFILTER += "       FATURAS.BANIDENT                 AS FATURAS_BANIDENT, ";
                        vFILTER += "       FATURAS.BANCO_FATUR              AS FATURAS_BANCO_FATUR, ";
                        vFILTER += "       FATURAS.MESANO                   AS FATURAS_MESANO, ";
                        vFILTER += "       FATURAS.MESANO_REF               AS FATURAS_MESANO_REF, ";
                        vFILTER += "       FATURAS.ANOMES_FAT               AS FATURAS_ANOMES_FAT, ";
                        vFILTER += "       FATURAS.DATAAPR                  AS FATURAS_DATAAPR, ";
                        vFILTER += "       FATURAS.DATAEM                   AS FATURAS_DATAEM, ";
                        vFILTER += "       FATURAS.DATAPROXLEIT             AS FATURAS_DATAPROXLEIT, ";
                        vFILTER += "       FATURAS.DATALEIT                 AS FATURAS_DATALEIT, ";
                        vFILTER += "       FATURAS.DATALEITANT              AS FATURAS_DATALEITANT, ";
                        vFILTER += "       FATURAS.FASE                     AS FATURAS_FASE, ";
                        vFILTER += "       FATURAS.TA                       AS FATURAS_TA, ";
                        vFILTER += "       FATURAS.TENSAO                   AS FATURAS_TENSAO, ";
                        vFILTER += "       FATURAS.CODHASH                  AS FATURAS_CODHASH, ";
                        vFILTER += "       FATURAS.ITENSSERV                AS FATURAS_ITENSSERV, ";
                        vFILTER += "       FATURAS.ITENSIMP                 AS FATURAS_ITENSIMP, ";
                        vFILTER += "       FATURAS.NSU                      AS FATURAS_NSU, ";
                        vFILTER += "       FATURAS.CODBARRA                 AS FATURAS_CODBARRA, ";
                        vFILTER += "       FATURAS.DVCODBARRA               AS FATURAS_DVCODBARRA, ";
                        vFILTER += "       FATURAS.CODBARRA_IMAGEM          AS FATURAS_CODBARRA_IMAGEM, ";
                        vFILTER += "       FATURAS.GRUPO                    AS FATURAS_GRUPO, ";
                        vFILTER += "       FATURAS.CONS_ID                  AS FATURAS_CONS_ID, ";
                        vFILTER += "       FATURAS.UNID_ID                  AS FATURAS_UNID_ID, ";
                        vFILTER += "       FATURAS.PERIODO_TESTE            AS FATURAS_PERIODO_TESTE, ";
                        vFILTER += "       FATURAS.MENSAGEM_BANDEIRA        AS FATURAS_MENSAGEM_BANDEIRA, ";
                        vFILTER += "       FATURAS.LIVRE_VERDE              AS FATURAS_LIVRE_VERDE, ";
                        vFILTER += "       FATURAS.MICRO_GERACAO            AS FATURAS_MICRO_GERACAO, ";
                        vFILTER += "       FATURAS.PARCIALMENTE_CATIVO      AS FATURAS_PARCIALMENTE_CATIVO, ";
                        vFILTER += "       FATURAS.FLGST                    AS FATURAS_FLGST, ";
                        vFILTER += "       FATURAS.CANCELADA_MESANO         AS FATURAS_CANCELADA_MESANO, ";
                        vFILTER += "       FATURAS.CANCELADA_NUMNF          AS FATURAS_CANCELADA_NUMNF, ";
                        // These three use the prefix FATURA_ instead of FATURAS_, so code reading
                        // the table must use FATURA_FINAL, FATURA_AGENCIA and
                        // FATURA_CONTA_CORRENTE exactly.
                        vFILTER += "       FATURAS.FATURA_FINAL             AS FATURA_FINAL, ";
                        vFILTER += "       FATURAS.AGENCIA                  AS FATURA_AGENCIA, ";
                        vFILTER += "       FATURAS.CONTA_CORRENTE           AS FATURA_CONTA_CORRENTE, ";
                        vFILTER += "       CLASSE.CODIGO                    AS CLASSE_CODIGO, ";
                        vFILTER += "       CLASSE.DESCRICAO                 AS CLASSE_DESCRICAO, ";
                        vFILTER += "       UC_FATURAMENTO.CPF_CNPJ          AS UC_FATURAMENTO_CPF_CNPJ, ";
                        vFILTER += "       UC_FATURAMENTO.INSC              AS UC_FATURAMENTO_INSC, ";
                        vFILTER += "       UC_FATURAMENTO.RG                AS UC_FATURAMENTO_RG, ";
                        vFILTER += "       UC_FATURAMENTO.AGENC             AS UC_FATURAMENTO_AGENC, ";
                        vFILTER += "       UC_FATURAMENTO.CC                AS UC_FATURAMENTO_CC, ";
                        vFILTER += "       UC_FATURAMENTO.NOME              AS UC_FATURAMENTO_NOME, ";
                        vFILTER += "       UC_FATURAMENTO.CIDADE            AS UC_FATURAMENTO_CIDADE, ";
                        vFILTER += "       UC_FATURAMENTO.DISTRITO          AS UC_FATURAMENTO_DISTRITO, ";
                        vFILTER += "       UC_FATURAMENTO.BAIRRO            AS UC_FATURAMENTO_BAIRRO, ";
                        vFILTER += "       UC_FATURAMENTO.END               AS UC_FATURAMENTO_END, ";
                        vFILTER += "       UC_FATURAMENTO.NUMERO            AS UC_FATURAMENTO_NUMERO, ";
                        vFILTER += "       UC_FATURAMENTO.COMPLEMENT        AS UC_FATURAMENTO_COMPLEMENT, ";
                        vFILTER += "       UC_FATURAMENTO.CEP               AS UC_FATURAMENTO_CEP, ";
                        vFILTER += "       UC_FATURAMENTO.UF                AS UC_FATURAMENTO_UF, ";
                        vFILTER += "       UC_FATURAMENTO.QUADRA            AS UC_FATURAMENTO_QUADRA, ";
                        vFILTER += "       UC_FATURAMENTO.LOTE              AS UC_FATURAMENTO_LOTE, ";
                        vFILTER += "       UC_FATURAMENTO.CID_ENTREGA       AS UC_FATURAMENTO_CID_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.DIS_ENTREGA       AS UC_FATURAMENTO_DIS_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.BAI_ENTREGA       AS UC_FATURAMENTO_BAI_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.END_ENTREGA       AS UC_FATURAMENTO_END_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.NUM_ENTREGA       AS UC_FATURAMENTO_NUM_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.COMPL_ENTREGA     AS UC_FATURAMENTO_COMPL_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.CEP_ENTREGA       AS UC_FATURAMENTO_CEP_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.UF_ENTREGA        AS UC_FATURAMENTO_UF_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.QUA_ENTREGA       AS UC_FATURAMENTO_QUA_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.LOT_ENTREGA       AS UC_FATURAMENTO_LOT_ENTREGA, ";
                        vFILTER += "       UC_FATURAMENTO.GRUPO             AS UC_FATURAMENTO_GRUPO, ";
                        // Several UC_FATURAMENTO columns are renamed rather than just prefixed;
                        // for example, CONST_KW_P becomes UC_FATURAMENTO_CONST_DEMANDA and NUM
                        // becomes UC_FATURAMENTO_MEDIDORDEMANDA. The alias, not the column name,
                        // is what appears in the result.
                        vFILTER += "       UC_FATURAMENTO.CONST_KW_P        AS UC_FATURAMENTO_CONST_DEMANDA, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_KW_FP       AS UC_FATURAMENTO_CONST_DEMANDA_FP, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_KWH_FP      AS UC_FATURAMENTO_CONST_CONS_FP, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_KWH_P       AS UC_FATURAMENTO_CONST_CONS_P, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_KVARH_P     AS UC_FATURAMENTO_CONST_REATIVO_P, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_KVARH_FP    AS UC_FATURAMENTO_CONST_REATIVO_FP, ";
                        vFILTER += "       UC_FATURAMENTO.NUM               AS UC_FATURAMENTO_MEDIDORDEMANDA, ";
                        vFILTER += "       UC_FATURAMENTO.MEDKVARK          AS UC_FATURAMENTO_MEDIDORREATIVO, ";
                        vFILTER += "       UC_FATURAMENTO.ELETR             AS UC_FATURAMENTO_MEDIDORCONSUMO, ";
                        vFILTER += "       UC_FATURAMENTO.DEM_CONTR_PONTA   AS UC_FATURAMENTO_DEM_CONTR_PONTA, ";
                        vFILTER += "       UC_FATURAMENTO.DEM_CONTR_FP      AS UC_FATURAMENTO_DEM_CONTR_FP, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_KVARH       AS UC_FATURAMENTO_CONST_REATIVO, ";
                        vFILTER += "       UC_FATURAMENTO.CONST_CONSUMO     AS UC_FATURAMENTO_CONST_CONSUMO, ";
                        vFILTER += "       UC_FATURAMENTO.DEMANDA_CONTR     AS UC_FATURAMENTO_DEMANDA_CONTR, ";
                        vFILTER += "       UC_FATURAMENTO.CARGA             AS UC_FATURAMENTO_CARGA, ";
                        vFILTER += "       UC_FATURAMENTO.FINAL             AS UC_FATURAMENTO_FINAL, ";
                        vFILTER += "       UC_FATURAMENTO.UNID_ID           AS UC_FATURAMENTO_UNID_ID, ";
                        vFILTER += "       UC_FATURAMENTO.SEQUENCIA         AS UC_FATURAMENTO_SEQUENCIA, ";
                        vFILTER += "       CONSUM.CONSREG                   AS CONSUMIDOR_CONSREG, ";
                        vFILTER += "       CONSUM.NOME                      AS CONSUMIDOR_NOME, ";
                        vFILTER += "       CONSUM.CIDADE                    AS CONSUMIDOR_CIDADE, ";
                        vFILTER += "       CONSUM.DISTRITO                   AS CONSUMIDOR_DISTRITO, ";
                        vFILTER += "       CONSUM.BAIRRO                     AS CONSUMIDOR_BAIRRO, ";
                        vFILTER += "       CONSUM.END                        AS CONSUMIDOR_END, ";
                        vFILTER += "       CONSUM.NUMERO                     AS CONSUMIDOR_NUMERO, ";
                        vFILTER += "       CONSUM.COMPLEMENT                 AS CONSUMIDOR_COMPLEMENT, ";
                        vFILTER += "       CONSUM.LOTE                       AS CONSUMIDOR_LOTE, ";
                        vFILTER += "       CONSUM.QUADRA                     AS CONSUMIDOR_QUADRA, ";
                        vFILTER += "       CONSUM.CEP                       AS CONSUMIDOR_CEP, ";
                        vFILTER += "       CONSUM.UF                        AS CONSUMIDOR_UF, ";
                        vFILTER += "       CONSUM.CGC                       AS CONSUMIDOR_CGC, ";
                        vFILTER += "       CONSUM.INSC                      AS CONSUMIDOR_INSC, ";
                        vFILTER += "       CONSUM.RG                        AS CONSUMIDOR_RG, ";
                        vFILTER += "       CONSUM.CPF_CNPJ                  AS CONSUMIDOR_CPF_CNPJ, ";
                        vFILTER += "       CONSUM.MATRICULA                 AS CONSUMIDOR_MATRICULA,   ";
                    // The last select item has no trailing comma because FROM follows next, so a
                    // column added after it needs a comma here.
                    vFILTER += "       NFPIX.PIXLEITURA                 AS PIX_PIXLEITURA         ";
                    vFILTER += "   FROM NF AS FATURAS ";
                    // All four joins are LEFT JOINs, so an NF row without a consumer unit,
                    // consumer, class or PIX record is still returned with those columns null. If
                    // NFPIX holds more than one row for a NUMNF, the note appears once per match.
                    vFILTER += "   LEFT JOIN UC_FATURAMENTO  ON(UC_FATURAMENTO.ID =  FATURAS.UNID_ID) ";
                    vFILTER += "   LEFT JOIN CONSUM ON(CONSUM.CONSREG =  FATURAS.CONS_ID) ";
                    vFILTER += "   LEFT JOIN CLASSE ON(CLASSE.CODIGO =  FATURAS.CODCLAS) ";
                    vFILTER += "   LEFT JOIN NFPIX  ON(NFPIX.NUMNF    =  FATURAS.NUMNF) ";
                    // WHERE 1 = 1 gives the appended text a WHERE clause to attach to, so objNf.TA
                    // can be empty or a chain of conditions each starting with AND.
                    vFILTER += "   WHERE 1 = 1  ";
                    // TA is inserted into the SQL as raw text, not as a parameter. The command
                    // binds no parameters, so any value the condition needs must already be
                    // written into that text.
                    vFILTER += objNf.TA;

                    // Rows with no UC_FATURAMENTO match have a NULL SEQUENCIA, which MySQL places
                    // first in ascending order.
                    vORDERBY = "ORDER BY UC_FATURAMENTO.SEQUENCIA ASC ";
                    #endregion

                    #region IMPLEMENTAÇÃO DAS QUERIES
                    vAND = vFILTER;
                    #endregion

                    #region EXECUÇÃO DA QUERY VIA STRING COM CONJUGAÇÃO DE PARÂMETROS
                    cmd = new MySqlCommand(QueryExecute);
                    // CommandTimeout is in seconds, so this query may run up to 3600 seconds, one
                    // hour, before it is aborted. The other methods here leave the provider's
                    // default timeout.
                    cmd.CommandTimeout = 3600;
                    vdtReturn = gerenciador.GetDataTable(cmd);
                    #endregion
                }
                #endregion

                #region RETURN DO VDTRETURN
                return vdtReturn;
                #endregion
            }

            #endregion

            #region BLOCO DE TRATAMENTO DE EXCEÇÃO

            catch (Exception ex)
            {
                // Rethrows the same exception object; the finally block still disposes the
                // command.
                throw ex;
            }
            #endregion
            #region BLOCO FINALLY
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            #endregion
        }
        #endregion
    }
}
