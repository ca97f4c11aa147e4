/*
 * Runs five read-only MySQL queries against the invoice table NF and returns each result as a
 * DataTable. Every method follows the same path: choose the fat_BD connection, open a transaction
 * manager in a using block, write SQL fragments into the shared instance fields vFILTER, vAND and
 * vORDERBY, then build a MySqlCommand from QuerySelect or QueryExecute and run it with a one-hour
 * timeout. Those fields keep their content between calls, so what they hold on entry becomes part
 * of the next query. The first method only adds columns, a join and conditions to an existing
 * select list; the other four write a complete SELECT into vAND themselves.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        /// <summary>
        /// Adds billing columns and the consumer's MATRICULA to the select list, then limits rows
        /// to one reference month plus substituted invoices whose DATAST falls inside the requested
        /// date range, optionally split by complementary-invoice status.
        /// </summary>
        public DataTable SelectOthersTables_11(entidadeNf objNf)
        {
            // Both are declared outside the try so the finally block can still see the command and
            // dispose it when building or running the query throws.
            DataTable dt               = null;
            MySqlCommand comandoMySql  = null;

            try
            {
                var BD = new ConexaoBD();
                // The fat_BD connection is chosen before GetGerenciador is called, so the manager
                // is created only after that choice has been made.
                BD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the query finishes, whether it returns
                // rows or throws.
                using (IGerenciadorTransacao db = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    // Uses += with no leading SELECT or trailing FROM, so these columns extend
                    // whatever select list vFILTER already holds. The last column has no trailing
                    // comma.
                    this.vFILTER += "        NF.ZONA, ";
                    this.vFILTER += "        NF.LIVRO, ";
                    this.vFILTER += "        NF.CONTA, ";
                    this.vFILTER += "        NF.TA, ";
                    this.vFILTER += "        NF.FASE, ";
                    this.vFILTER += "        NF.CFOP, ";
                    this.vFILTER += "        NF.CODCLAS, ";
                    this.vFILTER += "        NF.FLGST, ";
                    this.vFILTER += "        NF.DATAST, ";
                    this.vFILTER += "        NF.ITENSSERV, ";
                    this.vFILTER += "        CONSUM.MATRICULA ";


                    // LEFT JOIN keeps invoices that have no matching CONSUM row; MATRICULA is then
                    // NULL for them.
                    this.vINNERJOIN += " LEFT JOIN CONSUM ON(CONSUM.CONSREG = NF.CONS_ID) ";

                    // Assigned with = rather than +=, so any earlier ordering is replaced instead
                    // of extended.
                    this.vORDERBY = " ORDER BY NF.TA ASC, NF.CODCLAS ASC, NF.FASE ASC  ";

                    // The OR is wrapped in its own parentheses so that the FATURA_COMPLEMENTAR
                    // condition appended below applies to both branches, not only to the second
                    // one.
                    this.vAND += " AND (NF.MESANO_REF = ?MESANO_REF  OR ";
                    // LEFT(NF.DATAST, 7) keeps the "YYYY-MM" prefix and REPLACE removes the dash,
                    // so a DATAST of "YYYY-MM-DD hh:mm:ss" becomes "YYYYMM". That text is compared
                    // with MESANO_REF, and the BETWEEN bounds are included in the range.
                    this.vAND += "      (NF.FLGST = ?FLGST AND NF.MESANO_REF <> REPLACE(LEFT(NF.DATAST, 7),'-','') AND DATE(NF.DATAST) BETWEEN STR_TO_DATE(?DATASTINI, '%d/%m/%Y') AND STR_TO_DATE(?DATASTFIM, '%d/%m/%Y') ))" ;

                    // Three cases: 1 keeps only complementary invoices (FATURA_COMPLEMENTAR > 0),
                    // 0 keeps only non-complementary ones, and any other value adds no condition
                    // on that column.
                    if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                    {
                        this.vAND += "  AND NF.FATURA_COMPLEMENTAR > 0 ";
                    }
                    else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0){
                        this.vAND += "  AND NF.FATURA_COMPLEMENTAR  = 0 ";
                    }

                    // The command text is read from QuerySelect only after vFILTER, vINNERJOIN,
                    // vORDERBY and vAND have been written, so every fragment has to be set before
                    // this line.
                    comandoMySql = new MySqlCommand(this.QuerySelect);
                    // CommandTimeout is in seconds, so 3600 allows one hour.
                    comandoMySql.CommandTimeout = 3600;

                    comandoMySql.Parameters.AddWithValue("?FLGST", objNf.FLGST);
                    // In .NET format strings "/" is replaced by the current culture's date
                    // separator. The text only matches the '%d/%m/%Y' pattern in STR_TO_DATE when
                    // that separator is "/".
                    comandoMySql.Parameters.AddWithValue("?DATASTINI", objNf.DATAINICIAL.ToString("dd/MM/yyyy"));
                    comandoMySql.Parameters.AddWithValue("?DATASTFIM", objNf.DATAFINAL.ToString("dd/MM/yyyy"));
                    // The parameters are matched by name, so the order in which they are added
                    // does not have to follow their order in the SQL.
                    comandoMySql.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);

                    // The returned DataTable is taken while the manager is still open; it is
                    // returned after the using block has disposed the manager.
                    dt = db.GetDataTable(comandoMySql);
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The command is disposed here on both the success path and the exception path.
                if (comandoMySql != null)
                {
                    comandoMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Looks up a single invoice by NUMNF and MESANO and returns its route and month together
        /// with the consumer's name and e-mail.
        /// </summary>
        public DataTable SelectOthersTables_12(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand comandoMySql = null;

            try
            {
                var BD = new ConexaoBD();
                BD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (IGerenciadorTransacao db = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
        
                    // Writes a complete SELECT into vFILTER. It is copied into vAND below, so the
                    // statement has to be syntactically whole on its own.
                    this.vFILTER += "		SELECT ";
                    this.vFILTER += "       FATURAS.ROTA                       AS FATURAS_ROTA, ";
                    this.vFILTER += "       FATURAS.MESANO                     AS FATURAS_MESANO, ";
                    this.vFILTER += "       CONSUM.NOME                        AS CONSUMIDOR_NOME, ";
                    this.vFILTER += "       CONSUM.EMAIL                       AS CONSUMIDOR_EMAIL ";
                    this.vFILTER += "   FROM NF AS FATURAS ";
                    // Every join is a LEFT JOIN, so the invoice row is still returned when a
                    // related row is missing; the consumer columns are then NULL.
                    this.vFILTER += "   LEFT JOIN UC_FATURAMENTO  ON(UC_FATURAMENTO.ID =  FATURAS.UNID_ID) ";
                    this.vFILTER += "   LEFT JOIN CONSUM ON(CONSUM.CONSREG =  FATURAS.CONS_ID) ";
                    this.vFILTER += "   LEFT JOIN CLASSE ON(CLASSE.CODIGO =  FATURAS.CODCLAS) ";
                    // "WHERE 1 = 1" lets each following condition begin with AND, whatever its
                    // position.
                    this.vFILTER += "   WHERE 1 = 1  ";
                    this.vFILTER += "   AND FATURAS.NUMNF  = ?NUMNF ";
                    this.vFILTER += "   AND FATURAS.MESANO = ?MESANO ";

                    // A single space instead of an ORDER BY clause, so rows come back in no
                    // guaranteed order.
                    this.vORDERBY = " ";
                    // Assigned with = and not +=, so vAND now holds exactly the accumulated
                    // vFILTER text and any earlier AND conditions are dropped.
                    this.vAND = this.vFILTER;

                    // Uses QueryExecute, while SelectOthersTables_11 uses QuerySelect.
                    comandoMySql = new MySqlCommand(this.QueryExecute);

                    comandoMySql.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    comandoMySql.Parameters.AddWithValue("?MESANO", objNf.MESANO);
                    comandoMySql.CommandTimeout = 3600;


                    dt = db.GetDataTable(comandoMySql);
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comandoMySql != null)
                {
                    comandoMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists invoices paid through one bank identifier within a payment-date range. The
        /// constant 'PAGO' fills REF, so the columns match those of SelectOthersTables_14 in name
        /// and order.
        /// </summary>
        public DataTable SelectOthersTables_13(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand comandoMySql = null;

            try
            {
                var BD = new ConexaoBD();
                BD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (IGerenciadorTransacao db = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The INNER JOIN on ZONA, LIVRO and CONTA drops invoices that have no
                    // UC_FATURAMENTO row, and repeats an invoice once for each unit row that
                    // matches. VALORLIQ is aliased as VALORTOT. The DATAPAG range includes both
                    // ends.
                    this.vFILTER += @"SELECT 
                                                N.`NUMNF`,
                                                N.`ZONA`,
                                                N.`LIVRO`,
                                                N.`CONTA`,
                                                N.`BANIDENT`,
                                                N.`DATAPAG`,
                                                N.`MESANO`,
                                                N.`VALORLIQ` AS VALORTOT ,
                                                UF.`NOME`,
                                                'PAGO' AS REF
                                         FROM NF N
                                          INNER JOIN UC_FATURAMENTO UF ON N.`ZONA` = UF.`ZONA`
                                           AND N.`LIVRO` = UF.`LIVRO`
                                           AND N.`CONTA` = UF.`CONTA`
                                         WHERE  1 = 1 
                                         AND N.`FLGST` = ?FLGST
                                         AND N.`BANIDENT` = ?BANIDENT
                                         AND N.`DATAPAG` >=  ?DTINICIO AND N.`DATAPAG` <= ?DTFIM ";

                    this.vORDERBY = " ";
                    // vAND is replaced by the full statement, as in SelectOthersTables_12.
                    this.vAND = this.vFILTER;

                    comandoMySql = new MySqlCommand(this.QueryExecute);

                    // ToString().ToUpper() upper-cases FLGST and BANIDENT before binding. If
                    // either is null this throws before the query is sent, and the exception goes
                    // through the catch block.
                    comandoMySql.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());                    
                    comandoMySql.Parameters.AddWithValue("?BANIDENT", objNf.BANIDENT.ToString().ToUpper());
                    // The dates are sent as text in year/month/day order with no time part. As on
                    // the earlier date lines, the "/" in the format follows the current culture's
                    // date separator.
                    comandoMySql.Parameters.AddWithValue("?DTINICIO", objNf.DATAINICIAL.ToString("yyyy/MM/dd"));
                    comandoMySql.Parameters.AddWithValue("?DTFIM", objNf.DATAFINAL.ToString("yyyy/MM/dd"));
                    comandoMySql.CommandTimeout = 3600;
                    dt = db.GetDataTable(comandoMySql);
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comandoMySql != null)
                {
                    comandoMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists invoices registered in CONVENIOS for a fixed set of CONVENIO codes and one bank
        /// identifier, taking REF from CONVENIOS. It returns the same columns as
        /// SelectOthersTables_13.
        /// </summary>
        public DataTable SelectOthersTables_14(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand comandoMySql = null;

            try
            {
                var BD = new ConexaoBD();
                BD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (IGerenciadorTransacao db = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CONVENIOS is joined on ZONA, LIVRO, CONTA and also NUMNF, so each row pairs
                    // one invoice with its own registration. The bank and date filters are applied
                    // to the CONVENIOS columns BANIDENT and DT_CADASTRO, not to NF's BANIDENT or
                    // DATAPAG, and both ends of the date range are included.
                    this.vFILTER += @"SELECT 
                                            N.`NUMNF`,
                                            N.`ZONA`,
                                            N.`LIVRO`,
                                            N.`CONTA`,
                                            N.`BANIDENT`,
                                            N.`DATAPAG`,
                                            N.`MESANO`,
                                            N.`VALORLIQ` AS VALORTOT,
                                            UF.`NOME`,
                                            C.`REF`
                                         FROM NF N
                                         INNER JOIN UC_FATURAMENTO UF ON N.`ZONA` = UF.`ZONA`
                                         AND N.`LIVRO` = UF.`LIVRO`
                                         AND N.`CONTA` = UF.`CONTA`
                                         INNER JOIN CONVENIOS C ON N.`ZONA` = C.`ZONA`
                                         AND N.`LIVRO` = C.`LIVRO`
                                         AND N.`CONTA` = C.`CONTA`
                                         AND N.`NUMNF` = C.`NUMNF`
                                         WHERE  1 = 1
                                         AND C.`CONVENIO` IN('9070000099','9070000082','9080000082','9070000081','9080000004')
                                         AND C.`BANIDENT` = ?BANIDENT
                                         AND C.`DT_CADASTRO` >= ?DTINICIO AND C.`DT_CADASTRO` <= ?DTFIM ";

                    this.vORDERBY = " ";
                    this.vAND = this.vFILTER;

                    comandoMySql = new MySqlCommand(this.QueryExecute);

                    // FLGST is not used in this query, so only the bank identifier and the two
                    // dates are bound.
                    comandoMySql.Parameters.AddWithValue("?BANIDENT", objNf.BANIDENT.ToString().ToUpper());
                    comandoMySql.Parameters.AddWithValue("?DTINICIO", objNf.DATAINICIAL.ToString("yyyy/MM/dd"));
                    comandoMySql.Parameters.AddWithValue("?DTFIM", objNf.DATAFINAL.ToString("yyyy/MM/dd"));
                    comandoMySql.CommandTimeout = 3600;
                    dt = db.GetDataTable(comandoMySql);
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comandoMySql != null)
                {
                    comandoMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns group B invoices that are not cancelled and not yet present in
        /// temp_fatura_nf3e_b, with their class, billing unit and consumer data, sorted by the
        /// unit's SEQUENCIA. The caller supplies extra SQL through objNf.TA.
        /// </summary>
        public DataTable SelectOthersTables_15(entidadeNf objNf)
        {
            DataTable dt                = null;
            MySqlCommand comandoMySql   = null;

            try
            {
                var BD = new ConexaoBD();
                BD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (IGerenciadorTransacao db = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    // Most output columns carry a table prefix in their alias (FATURAS_,
                    // UC_FATURAMENTO_, CONSUMIDOR_), so same-named columns from different tables,
                    // such as NOME or UF, stay apart in the DataTable.
                    this.vFILTER += "		SELECT ";
                    this.vFILTER += "       FATURAS.NUMNF                    AS FATURAS_NUMNF        , ";
                    this.vFILTER += "       FATURAS.CFOP                     AS FATURAS_CFOP         , ";
                    this.vFILTER += "       FATURAS.ZONA                     AS FATURAS_ZONA         , ";
                    this.vFILTER += "       FATURAS.LIVRO                    AS FATURAS_LIVRO        , ";
                    this.vFILTER += "       FATURAS.CONTA                    AS FATURAS_CONTA        , ";
                    this.vFILTER += "       FATURAS.ROTA                     AS FATURAS_ROTA         , ";
                    this.vFILTER += "       FATURAS.AGRUPA_ROTA              AS FATURAS_ROTA         , ";
                    this.vFILTER += "       FATURAS.UNID_ID                  AS FATURAS_UNID_ID      , ";
                    this.vFILTER += "       FATURAS.CONS_ID                  AS FATURAS_CONS_ID      , ";
                    this.vFILTER += "       FATURAS.VALORTOT                 AS FATURAS_VALORTOT     , ";
                    this.vFILTER += "       FATURAS.VALORLIQ                 AS FATURAS_VALORLIQ     , ";
                    this.vFILTER += "       FATURAS.CODCLAS                  AS FATURAS_CODCLAS      , ";
                    this.vFILTER += "       FATURAS.DATAVENC                 AS FATURAS_DATAVENC     , ";
                    this.vFILTER += "       FATURAS.BANIDENT                 AS FATURAS_BANIDENT     , ";
                    this.vFILTER += "       FATURAS.BANCO_FATUR              AS FATURAS_BANCO_FATUR  , ";
                    this.vFILTER += "       FATURAS.MESANO                   AS FATURAS_MESANO       , ";
                    this.vFILTER += "       FATURAS.ANOMES_FAT               AS FATURAS_ANOMES_FAT   , ";
                    this.vFILTER += "       FATURAS.MESANO_REF               AS FATURAS_MESANO_REF   , ";
                    this.vFILTER += "       FATURAS.DATAAPR                  AS FATURAS_DATAAPR      , ";
                    this.vFILTER += "       FATURAS.DATAEM                   AS FATURAS_DATAEM       , ";
                    this.vFILTER += "       FATURAS.DATAPROXLEIT             AS FATURAS_DATAPROXLEIT , ";
                    this.vFILTER += "       FATURAS.DATALEIT                 AS FATURAS_DATALEIT     , ";
                    this.vFILTER += "       FATURAS.DATALEITANT              AS FATURAS_DATALEITANT  , ";
                    this.vFILTER += "       FATURAS.FASE                     AS FATURAS_FASE         , ";
                    this.vFILTER += "       FATURAS.TA                       AS FATURAS_TA           , ";
                    this.vFILTER += "       FATURAS.TENSAO                   AS FATURAS_TENSAO       , ";
                    this.vFILTER += "       FATURAS.CODHASH                  AS FATURAS_CODHASH      , ";
                    this.vFILTER += "       FATURAS.ITENSSERV                AS FATURAS_ITENSSERV    , ";
                    this.vFILTER += "       FATURAS.NSU                      AS FATURAS_NSU          , ";
                    this.vFILTER += "       FATURAS.CODBARRA                 AS FATURAS_CODBARRA     , ";
                    this.vFILTER += "       FATURAS.DVCODBARRA               AS FATURAS_DVCODBARRA   , ";
                    this.vFILTER += "       FATURAS.CODBARRA_IMAGEM          AS FATURAS_CODBARRA_IMAGEM , ";
                    this.vFILTER += "       FATURAS.NUM_MED                  AS FATURAS_NUM_MED      , ";
                    this.vFILTER += "       FATURAS.CONST_MED                AS FATURAS_CONST_MED    , ";
                    this.vFILTER += "       FATURAS.ITENSIMP                 AS FATURAS_ITENSIMP     , ";
                    this.vFILTER += "       FATURAS.DIAS                     AS FATURAS_DIAS         , ";
                    this.vFILTER += "       FATURAS.MENSAGEM_BANDEIRA        AS FATURAS_MENSAGEM_BANDEIRA, ";
                    this.vFILTER += "       FATURAS.IRRIGACAO_AQUICULTURA    AS FATURAS_IRRIGACAO_AQUICULTURA, ";
                    this.vFILTER += "       FATURAS.MICRO_GERACAO            AS FATURAS_MICRO_GERACAO, ";
                    this.vFILTER += "       FATURAS.MICRO_GERACAO_DISTRIBUIDA AS FATURAS_MICRO_GERACAO_DISTRIBUIDA, ";
                    this.vFILTER += "       FATURAS.TARIFA_BRANCA            AS FATURAS_TARIFA_BRANCA, ";
                    this.vFILTER += "       FATURAS.FLGST                    AS FATURAS_FLGST, ";
                    this.vFILTER += "       FATURAS.CANCELADA_MESANO         AS FATURAS_CANCELADA_MESANO, ";
                    this.vFILTER += "       FATURAS.CANCELADA_NUMNF          AS FATURAS_CANCELADA_NUMNF, ";
                    this.vFILTER += "       FATURAS.FATURA_FINAL             AS FATURA_FINAL, ";
                    this.vFILTER += "       CLASSE.CODIGO                    AS CLASSE_CODIGO        , ";
                    // The dash-and-space sequence is removed from the class description first;
                    // LTRIM and RTRIM then strip the spaces left at either end.
                    this.vFILTER += "       LTRIM(RTRIM(REPLACE(CLASSE.DESCRICAO,'– ',''))) AS CLASSE_DESCRICAO     , ";
                    this.vFILTER += "       UC_FATURAMENTO.CPF_CNPJ          AS UC_FATURAMENTO_CPF_CNPJ       , ";
                    this.vFILTER += "       UC_FATURAMENTO.INSC              AS UC_FATURAMENTO_INSC           , ";
                    this.vFILTER += "       UC_FATURAMENTO.RG                AS UC_FATURAMENTO_RG             , ";
                    this.vFILTER += "       UC_FATURAMENTO.AGENC             AS UC_FATURAMENTO_AGENC          , ";
                    this.vFILTER += "       UC_FATURAMENTO.CC                AS UC_FATURAMENTO_CC             , ";
                    this.vFILTER += "       UC_FATURAMENTO.NOME              AS UC_FATURAMENTO_NOME           , ";
                    this.vFILTER += "       UC_FATURAMENTO.CIDADE            AS UC_FATURAMENTO_CIDADE         , ";
                    this.vFILTER += "       UC_FATURAMENTO.DISTRITO          AS UC_FATURAMENTO_DISTRITO       , ";
                    this.vFILTER += "       UC_FATURAMENTO.BAIRRO            AS UC_FATURAMENTO_BAIRRO         , ";
                    this.vFILTER += "       UC_FATURAMENTO.END               AS UC_FATURAMENTO_END            , ";
                    this.vFILTER += "       UC_FATURAMENTO.NUMERO            AS UC_FATURAMENTO_NUMERO         , ";
                    this.vFILTER += "       UC_FATURAMENTO.COMPLEMENT        AS UC_FATURAMENTO_COMPLEMENT     , ";
                    this.vFILTER += "       UC_FATURAMENTO.CEP               AS UC_FATURAMENTO_CEP            , ";
                    this.vFILTER += "       UC_FATURAMENTO.UF                AS UC_FATURAMENTO_UF             , ";
                    this.vFILTER += "       UC_FATURAMENTO.QUADRA            AS UC_FATURAMENTO_QUADRA         , ";
                    this.vFILTER += "       UC_FATURAMENTO.LOTE              AS UC_FATURAMENTO_LOTE           , ";
                    this.vFILTER += "       UC_FATURAMENTO.ENTREGA           AS UC_FATURAMENTO_ENTREGA        , ";
                    this.vFILTER += "       UC_FATURAMENTO.CID_ENTREGA       AS UC_FATURAMENTO_CID_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.DIS_ENTREGA       AS UC_FATURAMENTO_DIS_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.BAI_ENTREGA       AS UC_FATURAMENTO_BAI_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.END_ENTREGA       AS UC_FATURAMENTO_END_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.NUM_ENTREGA       AS UC_FATURAMENTO_NUM_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.COMPL_ENTREGA     AS UC_FATURAMENTO_COMPL_ENTREGA  , ";
                    this.vFILTER += "       UC_FATURAMENTO.CEP_ENTREGA       AS UC_FATURAMENTO_CEP_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.UF_ENTREGA        AS UC_FATURAMENTO_UF_ENTREGA     , ";
                    this.vFILTER += "       UC_FATURAMENTO.QUA_ENTREGA       AS UC_FATURAMENTO_QUA_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.LOT_ENTREGA       AS UC_FATURAMENTO_LOT_ENTREGA    , ";
                    this.vFILTER += "       UC_FATURAMENTO.ULTLEIT           AS UC_FATURAMENTO_ULTLEIT        , ";
                    this.vFILTER += "       UC_FATURAMENTO.LEIT              AS UC_FATURAMENTO_LEIT           , ";
                    this.vFILTER += "       UC_FATURAMENTO.GRUPO             AS UC_FATURAMENTO_GRUPO          , ";
                    this.vFILTER += "       UC_FATURAMENTO.REGIAO            AS UC_FATURAMENTO_REGIAO         , ";
                    this.vFILTER += "       UC_FATURAMENTO.UNID_ID           AS UC_FATURAMENTO_UNID_ID        , ";
                    this.vFILTER += "       UC_FATURAMENTO.CONS_ID           AS UC_FATURAMENTO_CONS_ID        , ";
                    this.vFILTER += "       UC_FATURAMENTO.CONJUGE_FATURA    AS UC_FATURAMENTO_CONJUGE_FATURA , ";
                    this.vFILTER += "       UC_FATURAMENTO.SEQUENCIA         AS UC_FATURAMENTO_SEQUENCIA      , ";
                    this.vFILTER += "       UC_FATURAMENTO.ORDEM_JUDICIAL    AS UC_FATURAMENTO_ORDEM_JUDICIAL , ";
                    this.vFILTER += "       CONSUM.NOME                      AS CONSUMIDOR_NOME      , ";
                    this.vFILTER += "       CONSUM.NOME_CONJUGE              AS CONSUMIDOR_CONJUGE   , ";
                    this.vFILTER += "       CONSUM.CEP                       AS CONSUMIDOR_CEP       , ";
                    this.vFILTER += "       CONSUM.UF                        AS CONSUMIDOR_UF        , ";
                    this.vFILTER += "       CONSUM.CGC                       AS CONSUMIDOR_CGC       , ";
                    this.vFILTER += "       CONSUM.INSC                      AS CONSUMIDOR_INSC      , ";
                    this.vFILTER += "       CONSUM.RG                        AS CONSUMIDOR_RG        , ";
                    this.vFILTER += "       CONSUM.MATRICULA                 AS CONSUMIDOR_MATRICULA   ";
                    this.vFILTER += "   FROM NF AS FATURAS ";
                    // As in SelectOthersTables_12, these are LEFT JOINs, so invoices without a
                    // unit, consumer or class row are still returned with NULL in those columns.
                    this.vFILTER += "   LEFT JOIN UC_FATURAMENTO ON(UC_FATURAMENTO.ID =  FATURAS.UNID_ID) ";
                    this.vFILTER += "   LEFT JOIN CONSUM ON(CONSUM.CONSREG =  FATURAS.CONS_ID) ";
                    this.vFILTER += "   LEFT JOIN CLASSE ON(CLASSE.CODIGO =  FATURAS.CODCLAS) ";
                    this.vFILTER += "   WHERE 1 = 1  ";
                    // IFNULL turns a NULL flgst into '' so those rows pass the test. Without it,
                    // NULL <> 'C' evaluates to NULL and the row would be dropped.
                    this.vFILTER += "   AND IFNULL(flgst,'') <> 'C' ";
                    this.vFILTER += "   AND FATURAS.GRUPO = 'B' ";
                    // An invoice is left out once a row with the same numnf and ANOMES_FAT exists
                    // in temp_fatura_nf3e_b. Both columns must match, so the same number in
                    // another billing month is still returned.
                    this.vFILTER += "   AND NOT EXISTS(SELECT 1 FROM temp_fatura_nf3e_b temp WHERE FATURAS.numnf = temp.numnf AND FATURAS.ANOMES_FAT = temp.ANOMES_FAT) ";
                    // The text of objNf.TA is appended as-is after the last condition, with no
                    // parameter binding. It must be empty or valid SQL that continues this WHERE
                    // clause, including its own leading space.
                    this.vFILTER += objNf.TA.ToString();



                    // Rows without a UC_FATURAMENTO match have a NULL SEQUENCIA; MySQL sorts NULL
                    // first in ascending order, so those rows come first.
                    this.vORDERBY = "ORDER BY UC_FATURAMENTO.SEQUENCIA ASC ";
                    this.vAND = this.vFILTER;

                    // No parameters are added because every condition is written directly in the
                    // SQL text.
                    comandoMySql = new MySqlCommand(this.QueryExecute);
                    comandoMySql.CommandTimeout = 3600;
                    dt = db.GetDataTable(comandoMySql);
                }

                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The command is disposed in every case; the transaction manager has already been
                // disposed by its using block.
                if (comandoMySql != null)
                {
                    comandoMySql.Dispose();
                }
            }
        }

    }
}
