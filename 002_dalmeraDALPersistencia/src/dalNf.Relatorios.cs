/*
 * Builds three invoice report queries over the NF table for the dalNf partial class and returns
 * each result as a DataTable. Each method points ConexaoBD at fat_BD and opens a MySQL transaction
 * manager in a using block. It then appends SQL fragments to the class-level strings vFILTER,
 * vAND, vINNERJOIN and vORDERBY, creates a MySqlCommand from QueryExecute or QuerySelect, and
 * hands the command to the manager's GetDataTable. The fragments must be in place before
 * QueryExecute or QuerySelect is read, because the command text is taken at that moment.
 * SelectOthersTables_8 takes its extra filter text straight from objNf.TA, while _9 and _10 build
 * conditions from objNf fields and bind their values as named parameters.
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
        #region [ RELATORIOS ]

        #region [ SegundaVia ]

        /// <summary>
        /// CODIGO: 8
        /// Seleciona as colunas dos relatorios de Nota Fiscal, pela Entidade
        /// </summary>
        /// <param name="objNf"></param>
        /// <returns></returns>
        public DataTable SelectOthersTables_8(entidadeNf objNf)
        {
           
            // These are declared before the try so the finally block can still see the command and
            // dispose it when any later step throws.
            DataTable oReturn = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {

                // The connection is set to fat_BD before the transaction manager is requested, so
                // the manager created below follows that setting.
                var objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                //Base de criação da cláusula SELECT
                //para consulta das colunas da tabela.

                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // vFILTER is extended with +=, not assigned, so any text it already holds
                    // stays in front of this SELECT.
                    vFILTER += "\t\tSELECT ";
                    //FATURAS
                    vFILTER += "       FATURAS.NUMNF                    AS FATURAS_NUMNF        , ";
                    // Every column gets an alias with its table prefix, so names that exist in
                    // several tables stay apart in the DataTable. For example, UNID_ID comes back
                    // both as FATURAS_UNID_ID and as UC_FATURAMENTO_UNID_ID.
                    vFILTER += "       FATURAS.CFOP                     AS FATURAS_CFOP         , ";
                    vFILTER += "       FATURAS.ZONA                     AS FATURAS_ZONA         , ";
                    vFILTER += "       FATURAS.LIVRO                    AS FATURAS_LIVRO        , ";
                    vFILTER += "       FATURAS.CONTA                    AS FATURAS_CONTA        , ";
                    vFILTER += "       FATURAS.ROTA                     AS FATURAS_ROTA         , ";
                    vFILTER += "       FATURAS.AGRUPA_ROTA              AS FATURAS_ROTA         , ";
                    vFILTER += "       FATURAS.UNID_ID                  AS FATURAS_UNID_ID      , ";
                    vFILTER += "       FATURAS.CONS_ID                  AS FATURAS_CONS_ID      , ";
                    vFILTER += "       FATURAS.VALORTOT                 AS FATURAS_VALORTOT     , ";
                    vFILTER += "       FATURAS.VALORLIQ                 AS FATURAS_VALORLIQ     , ";
                    vFILTER += "       FATURAS.CODCLAS                  AS FATURAS_CODCLAS      , ";
                    vFILTER += "       FATURAS.DATAVENC                 AS FATURAS_DATAVENC     , ";
                    vFILTER += "       FATURAS.BANIDENT                 AS FATURAS_BANIDENT     , ";
                    vFILTER += "       FATURAS.BANCO_FATUR              AS FATURAS_BANCO_FATUR  , ";
                    vFILTER += "       FATURAS.MESANO                   AS FATURAS_MESANO       , ";
                    vFILTER += "       FATURAS.ANOMES_FAT               AS FATURAS_ANOMES_FAT   , ";
                    vFILTER += "       FATURAS.MESANO_REF               AS FATURAS_MESANO_REF   , ";
                    vFILTER += "       FATURAS.DATAAPR                  AS FATURAS_DATAAPR      , ";
                    vFILTER += "       FATURAS.DATAEM                   AS FATURAS_DATAEM       , ";
                    vFILTER += "       FATURAS.DATAPROXLEIT             AS FATURAS_DATAPROXLEIT , ";
                    vFILTER += "       FATURAS.DATALEIT                 AS FATURAS_DATALEIT     , ";
                    vFILTER += "       FATURAS.DATALEITANT              AS FATURAS_DATALEITANT  , ";
                    vFILTER += "       FATURAS.FASE                     AS FATURAS_FASE         , ";
                    vFILTER += "       FATURAS.TA                       AS FATURAS_TA           , ";
                    vFILTER += "       FATURAS.TENSAO                   AS FATURAS_TENSAO       , ";
                    vFILTER += "       FATURAS.CODHASH                  AS FATURAS_CODHASH      , ";
                    vFILTER += "       FATURAS.ITENSSERV                AS FATURAS_ITENSSERV    , ";
                    vFILTER += "       FATURAS.NSU                      AS FATURAS_NSU          , ";
                    vFILTER += "       FATURAS.CODBARRA                 AS FATURAS_CODBARRA     , ";
                    vFILTER += "       FATURAS.DVCODBARRA               AS FATURAS_DVCODBARRA   , ";
                    vFILTER += "       FATURAS.CODBARRA_IMAGEM          AS FATURAS_CODBARRA_IMAGEM , ";
                    vFILTER += "       FATURAS.NUM_MED                  AS FATURAS_NUM_MED      , ";
                    vFILTER += "       FATURAS.CONST_MED                AS FATURAS_CONST_MED    , ";
                    vFILTER += "       FATURAS.ITENSIMP                 AS FATURAS_ITENSIMP     , ";
                    vFILTER += "       FATURAS.DIAS                     AS FATURAS_DIAS         , ";
                    vFILTER += "       FATURAS.MENSAGEM_BANDEIRA        AS FATURAS_MENSAGEM_BANDEIRA, ";
                    vFILTER += "       FATURAS.IRRIGACAO_AQUICULTURA    AS FATURAS_IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "       FATURAS.MICRO_GERACAO            AS FATURAS_MICRO_GERACAO, ";
                    vFILTER += "       FATURAS.MICRO_GERACAO_DISTRIBUIDA AS FATURAS_MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "       FATURAS.TARIFA_BRANCA            AS FATURAS_TARIFA_BRANCA, ";
                    vFILTER += "       FATURAS.FLGST                    AS FATURAS_FLGST, ";
                    vFILTER += "       FATURAS.CANCELADA_MESANO         AS FATURAS_CANCELADA_MESANO, ";
                    vFILTER += "       FATURAS.CANCELADA_NUMNF          AS FATURAS_CANCELADA_NUMNF, ";
                    // These three aliases use the prefix FATURA_ rather than FATURAS_, so code
                    // that reads the DataTable by column name must use FATURA_FINAL,
                    // FATURA_AGENCIA and FATURA_CONTA_CORRENTE.
                    vFILTER += "       FATURAS.FATURA_FINAL             AS FATURA_FINAL, ";
                    vFILTER += "       FATURAS.AGENCIA                  AS FATURA_AGENCIA, ";
                    vFILTER += "       FATURAS.CONTA_CORRENTE           AS FATURA_CONTA_CORRENTE, ";
                    // The CLASSE columns come from a LEFT JOIN on CODCLAS, so they are null for an
                    // invoice whose class code has no CLASSE row.
                    vFILTER += "       CLASSE.CODIGO                    AS CLASSE_CODIGO        , ";
                    vFILTER += "       CLASSE.DESCRICAO                 AS CLASSE_DESCRICAO     , ";
                    // The consumer-unit columns come from UC_FATURAMENTO matched on
                    // FATURAS.UNID_ID, and all of them are null when no unit matches.
                    vFILTER += "       UC_FATURAMENTO.CPF_CNPJ          AS UC_FATURAMENTO_CPF_CNPJ       , ";
                    vFILTER += "       UC_FATURAMENTO.INSC              AS UC_FATURAMENTO_INSC           , ";
                    vFILTER += "       UC_FATURAMENTO.RG                AS UC_FATURAMENTO_RG             , ";
                    vFILTER += "       UC_FATURAMENTO.AGENC             AS UC_FATURAMENTO_AGENC          , ";
                    vFILTER += "       UC_FATURAMENTO.CC                AS UC_FATURAMENTO_CC             , ";
                    vFILTER += "       UC_FATURAMENTO.NOME              AS UC_FATURAMENTO_NOME           , ";
                    vFILTER += "       UC_FATURAMENTO.CIDADE            AS UC_FATURAMENTO_CIDADE         , ";
                    vFILTER += "       UC_FATURAMENTO.DISTRITO          AS UC_FATURAMENTO_DISTRITO       , ";
                    vFILTER += "       UC_FATURAMENTO.BAIRRO            AS UC_FATURAMENTO_BAIRRO         , ";
                    vFILTER += "       UC_FATURAMENTO.END               AS UC_FATURAMENTO_END            , ";
                    vFILTER += "       UC_FATURAMENTO.NUMERO            AS UC_FATURAMENTO_NUMERO         , ";
                    vFILTER += "       UC_FATURAMENTO.COMPLEMENT        AS UC_FATURAMENTO_COMPLEMENT     , ";
                    vFILTER += "       UC_FATURAMENTO.CEP               AS UC_FATURAMENTO_CEP            , ";
                    vFILTER += "       UC_FATURAMENTO.UF                AS UC_FATURAMENTO_UF             , ";
                    vFILTER += "       UC_FATURAMENTO.QUADRA            AS UC_FATURAMENTO_QUADRA         , ";
                    vFILTER += "       UC_FATURAMENTO.LOTE              AS UC_FATURAMENTO_LOTE           , ";
                    // The *_ENTREGA columns form a separate delivery address next to the unit's
                    // own address above, and the two sets are returned side by side.
                    vFILTER += "       UC_FATURAMENTO.ENTREGA           AS UC_FATURAMENTO_ENTREGA        , ";
                    vFILTER += "       UC_FATURAMENTO.CID_ENTREGA       AS UC_FATURAMENTO_CID_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.DIS_ENTREGA       AS UC_FATURAMENTO_DIS_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.BAI_ENTREGA       AS UC_FATURAMENTO_BAI_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.END_ENTREGA       AS UC_FATURAMENTO_END_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.NUM_ENTREGA       AS UC_FATURAMENTO_NUM_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.COMPL_ENTREGA     AS UC_FATURAMENTO_COMPL_ENTREGA  , ";
                    vFILTER += "       UC_FATURAMENTO.CEP_ENTREGA       AS UC_FATURAMENTO_CEP_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.UF_ENTREGA        AS UC_FATURAMENTO_UF_ENTREGA     , ";
                    vFILTER += "       UC_FATURAMENTO.QUA_ENTREGA       AS UC_FATURAMENTO_QUA_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.LOT_ENTREGA       AS UC_FATURAMENTO_LOT_ENTREGA    , ";
                    vFILTER += "       UC_FATURAMENTO.ULTLEIT           AS UC_FATURAMENTO_ULTLEIT        , ";
                    vFILTER += "       UC_FATURAMENTO.LEIT              AS UC_FATURAMENTO_LEIT           , ";
                    vFILTER += "       UC_FATURAMENTO.GRUPO             AS UC_FATURAMENTO_GRUPO          , ";
                    vFILTER += "       UC_FATURAMENTO.REGIAO            AS UC_FATURAMENTO_REGIAO         , ";
                    // UNID_ID and CONS_ID are read again from the joined unit row. When the join
                    // finds nothing, these two are null while the FATURAS_ values are still
                    // filled, so a caller can see that the link is missing.
                    vFILTER += "       UC_FATURAMENTO.UNID_ID           AS UC_FATURAMENTO_UNID_ID        , ";
                    vFILTER += "       UC_FATURAMENTO.CONS_ID           AS UC_FATURAMENTO_CONS_ID        , ";
                    vFILTER += "       UC_FATURAMENTO.CONJUGE_FATURA    AS UC_FATURAMENTO_CONJUGE_FATURA , ";
                    vFILTER += "       UC_FATURAMENTO.SEQUENCIA         AS UC_FATURAMENTO_SEQUENCIA      , ";
                    vFILTER += "       UC_FATURAMENTO.ORDEM_JUDICIAL    AS UC_FATURAMENTO_ORDEM_JUDICIAL , ";
                    // CONSUM columns are aliased with the prefix CONSUMIDOR_, not CONSUM_, and
                    // NOME_CONJUGE comes out as CONSUMIDOR_CONJUGE.
                    vFILTER += "       CONSUM.NOME                      AS CONSUMIDOR_NOME      , ";
                    vFILTER += "       CONSUM.CIDADE                     AS CONSUMIDOR_CIDADE, ";
                    vFILTER += "       CONSUM.DISTRITO                   AS CONSUMIDOR_DISTRITO, ";
                    vFILTER += "       CONSUM.BAIRRO                     AS CONSUMIDOR_BAIRRO, ";
                    vFILTER += "       CONSUM.END                        AS CONSUMIDOR_END, ";
                    vFILTER += "       CONSUM.NUMERO                     AS CONSUMIDOR_NUMERO, ";
                    vFILTER += "       CONSUM.COMPLEMENT                 AS CONSUMIDOR_COMPLEMENT, ";
                    vFILTER += "       CONSUM.LOTE                       AS CONSUMIDOR_LOTE, ";
                    vFILTER += "       CONSUM.QUADRA                     AS CONSUMIDOR_QUADRA, ";
                    vFILTER += "       CONSUM.NOME_CONJUGE              AS CONSUMIDOR_CONJUGE   , ";
                    vFILTER += "       CONSUM.CEP                       AS CONSUMIDOR_CEP       , ";
                    vFILTER += "       CONSUM.UF                        AS CONSUMIDOR_UF        , ";
                    vFILTER += "       CONSUM.CGC                       AS CONSUMIDOR_CGC       , ";
                    vFILTER += "       CONSUM.INSC                      AS CONSUMIDOR_INSC      , ";
                    vFILTER += "       CONSUM.RG                        AS CONSUMIDOR_RG        , ";
                    vFILTER += "       CONSUM.CPF_CNPJ                  AS CONSUMIDOR_CPF_CNPJ  , ";
                    vFILTER += "       CONSUM.MATRICULA                 AS CONSUMIDOR_MATRICULA , ";
                    // This is the last column, so it has no trailing comma before FROM. A column
                    // added after it needs a comma on this line.
                    vFILTER += "       NFPIX.PIXLEITURA                 AS PIX_PIXLEITURA         ";
                    // NF is aliased FATURAS, so every FATURAS.* column above is read from NF.
                    vFILTER += "   FROM NF AS FATURAS ";
                    // All four joins are LEFT JOINs, so every NF row that passes the WHERE is kept
                    // even when the unit, consumer, class or PIX row is absent.
                    vFILTER += "   LEFT JOIN UC_FATURAMENTO ON(UC_FATURAMENTO.ID =  FATURAS.UNID_ID) ";
                    vFILTER += "   LEFT JOIN CONSUM ON(CONSUM.CONSREG =  FATURAS.CONS_ID) ";
                    vFILTER += "   LEFT JOIN CLASSE ON(CLASSE.CODIGO  =  FATURAS.CODCLAS) ";
                    // NFPIX is matched on NUMNF alone. If several NFPIX rows share one NUMNF, the
                    // same invoice appears once for each of them.
                    vFILTER += "   LEFT JOIN NFPIX  ON(NFPIX.NUMNF    =  FATURAS.NUMNF) ";
                    // WHERE 1 = 1 lets the text appended next start with AND. When that text is
                    // empty, no row is filtered out.
                    vFILTER += "   WHERE 1 = 1  ";
                    // The rest of the WHERE clause is the string form of objNf.TA, appended
                    // directly after the 1 = 1 with no separator. TA must therefore supply
                    // complete SQL that starts with a space and AND, for example " AND
                    // FATURAS.NUMNF = 123".
                    vFILTER += objNf.TA.ToString();

                    // Rows are ordered by the unit's SEQUENCIA. Rows without a matching unit have
                    // a null SEQUENCIA, and in ascending order MySQL places those first.
                    vORDERBY = "ORDER BY UC_FATURAMENTO.SEQUENCIA ASC ";
                    // vAND receives the entire text built in vFILTER and replaces whatever vAND
                    // held, while vORDERBY is set just above. Both are assigned before
                    // QueryExecute is read.
                    vAND = vFILTER;

                    //Cria comando para executar a Query.
                    oMySqlCommand = new MySqlCommand(QueryExecute);
                    // CommandTimeout is in seconds, so 3600 lets the query run for up to one hour
                    // before it fails.
                    oMySqlCommand.CommandTimeout = 3600;
                    // The DataTable returned by the manager becomes the method's result. This
                    // happens inside the using block, so it runs before the manager is disposed.
                    oReturn = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }

                // oReturn keeps whatever GetDataTable returned, including null, and it is passed
                // back unchanged.
                return oReturn;

            }
            catch (Exception vEx)
            {
                // Any failure from the steps above goes back to the caller, and the finally block
                // still runs first.
                throw vEx;
            }
            finally
            {
                // The command stays null when the connection setup, the manager or the SQL
                // building throws before it is created, so the check avoids calling Dispose on
                // null.
                if (oMySqlCommand != null)
                {
                    oMySqlCommand.Dispose();
                }
            }
        }

        #endregion

        #region [ Caderno ]


        /// <summary>
        /// Código: 9
        /// Seleciona as colunas dos relatorios de Nota Fiscal, pela Entidade
        /// </summary>
        /// <param name="objNf"></param>
        /// <returns></returns>
        public DataTable SelectOthersTables_9(entidadeNf objNf)
        {
            // Declared outside the try so the finally block can dispose the command on both the
            // success and the failure paths.
            DataTable oReturn = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {

                // The connection is set to fat_BD first, the same setting used by the other two
                // reports in this file.
                var objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                //Base de criação da cláusula SELECT
                //para consulta das colunas da tabela.

                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    // The select list starts without the SELECT keyword and uses bare NF column
                    // names, so the DataTable columns carry the NF names as they are. vFILTER is
                    // appended to, not reset.
                    vFILTER += "       NF.NUMNF, ";
                    vFILTER += "       NF.MESANO, ";
                    vFILTER += "       NF.MESANO_REF, ";
                    vFILTER += "       NF.ROTA, ";
                    vFILTER += "       NF.ZONA, ";
                    vFILTER += "       NF.LIVRO, ";
                    vFILTER += "       NF.CONTA, ";
                    vFILTER += "       NF.CONS_ID, ";
                    vFILTER += "       NF.UNID_ID, ";
                    vFILTER += "       NF.FLGST, ";
                    vFILTER += "       NF.DATAPAG, ";
                    vFILTER += "       NF.DATAVENC, ";
                    vFILTER += "       NF.DATAST, ";
                    vFILTER += "       NF.CODCLAS, ";
                    vFILTER += "       NF.TA, ";
                    vFILTER += "       NF.GRUPO, ";
                    vFILTER += "       NF.ITENSSERV, ";
                    vFILTER += "       NF.VALORLIQ, ";
                    vFILTER += "       NF.VALORTOT, ";
                    vFILTER += "       NF.BANARREC, ";
                    vFILTER += "       NF.MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    // RESERVA.NUMNF is returned as CADERNO, next to RESERVA_MESANO and
                    // RESERVA_DATARES. SelectOthersTables_10 returns the same three column names
                    // filled with constants, so both tables have that shape.
                    vFILTER += "       RESERVA.NUMNF   CADERNO, ";
                    vFILTER += "       RESERVA.MESANO  RESERVA_MESANO, ";
                    vFILTER += "       RESERVA.DATARES RESERVA_DATARES ";
                    // vINNERJOIN is appended to with +=, unlike _10, which assigns it.
                    vINNERJOIN += "        LEFT JOIN RESERVA ";
                    // A reservation joins only when its NUMNF and MESANO match the invoice and its
                    // date, with the time dropped, is on or before ?DATARESLIMITE. Both sides are
                    // yyyy-MM-dd text, so comparing them as strings keeps date order. Reservations
                    // dated after the limit leave the RESERVA columns null.
                    vINNERJOIN += "               ON((RESERVA.NUMNF = NF.NUMNF AND RESERVA.MESANO = NF.MESANO AND  DATE_FORMAT( RESERVA.DATARES, '%Y-%m-%d' ) <=  ?DATARESLIMITE ))";
                    // No ordering is asked for, so the row order is whatever MySQL returns.
                    vORDERBY = " ";
                    // With FLGST "P", only invoices carrying that flag and paid between
                    // ?DATAPAGINI and ?DATAPAGFIM are kept. DATE_FORMAT drops the time, so any
                    // payment on the final day is included.
                    if (objNf.FLGST == "P")
                    {
                        vAND += "   AND (NF.FLGST = ?FLGST  AND DATE_FORMAT( NF.DATAPAG, '%Y-%m-%d' ) BETWEEN ?DATAPAGINI  AND ?DATAPAGFIM ) ";
                    }
                    else if (objNf.FLGST == "R")
                    {
                        // With FLGST "R", an invoice is kept when it has that flag and was paid in
                        // the range, or when it has another flag and its joined reservation falls
                        // in the range. When the reservation join found nothing, RESERVA.DATARES
                        // is null, the BETWEEN is not true, and the second branch cannot keep the
                        // row. Any other FLGST adds no status or date filter.
                        vAND += "   AND ((NF.FLGST = ?FLGST AND DATE_FORMAT(NF.DATAPAG, '%Y-%m-%d' ) BETWEEN ?DATAPAGINI AND ?DATAPAGFIM ) OR (NF.FLGST <> ?FLGST AND DATE_FORMAT(RESERVA.DATARES, '%Y-%m-%d' ) BETWEEN ?DATARESINI AND ?DATARESFIM )) ";
                    }

                    // The generation filter is added only when both flags are 1. In that case a
                    // row needs either flag set on the invoice, not both.
                    if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1)
                    {
                        vAND += "   AND (NF.MICRO_GERACAO = ?MICRO_GERACAO OR NF.MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA ) ";
                        // The SEFAZ agreement filter is added only for the values 1 and 0, and
                        // both branches produce the same clause. Any other value leaves agreement
                        // status unfiltered.
                        if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            vAND += "  AND NF.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ ";
                        }
                        else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            vAND += "  AND NF.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ ";
                        }
                    }



                    //Cria comando para executar a Query.
                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    oMySqlCommand.CommandTimeout = 3600;
                    // ?DATARESLIMITE is bound whatever the status, because the RESERVA join text
                    // always refers to it.
                    oMySqlCommand.Parameters.AddWithValue("?DATARESLIMITE", objNf.DATAFINAL.ToString("yyyy-MM-dd"));
                    // Each parameter below has to be added under exactly the same condition that
                    // placed its ?name in vAND above. If the two if chains drift apart, the query
                    // either refers to an unbound parameter or carries one it does not use.
                    if (objNf.FLGST == "P")
                    {

                        oMySqlCommand.Parameters.AddWithValue("?FLGST", objNf.FLGST);
                        oMySqlCommand.Parameters.AddWithValue("?DATAPAGINI", objNf.DATAINICIAL.ToString("yyyy-MM-dd"));
                        oMySqlCommand.Parameters.AddWithValue("?DATAPAGFIM", objNf.DATAFINAL.ToString("yyyy-MM-dd"));
                    }
                    else if (objNf.FLGST == "R")
                    {
                        // Both the payment range and the reservation range are bound to the same
                        // DATAINICIAL and DATAFINAL, formatted as yyyy-MM-dd to match the
                        // DATE_FORMAT text they are compared with.
                        oMySqlCommand.Parameters.AddWithValue("?FLGST", objNf.FLGST);
                        oMySqlCommand.Parameters.AddWithValue("?DATAPAGINI", objNf.DATAINICIAL.ToString("yyyy-MM-dd"));
                        oMySqlCommand.Parameters.AddWithValue("?DATAPAGFIM", objNf.DATAFINAL.ToString("yyyy-MM-dd"));
                        oMySqlCommand.Parameters.AddWithValue("?DATARESINI", objNf.DATAINICIAL.ToString("yyyy-MM-dd"));
                        oMySqlCommand.Parameters.AddWithValue("?DATARESFIM", objNf.DATAFINAL.ToString("yyyy-MM-dd"));
                    }


                    // Mirrors the condition at the vAND step, so the parameters exist exactly when
                    // the generation clause does.
                    if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1)
                    {
                        oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO", objNf.MICRO_GERACAO);
                        oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNf.MICRO_GERACAO_DISTRIBUIDA);
                        // Mirrors the 1 and 0 branches above. For any other value, neither the
                        // clause nor the parameter is present.
                        if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                        else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                    }
                    // The DataTable is fetched while the manager is still open inside the using
                    // block.
                    oReturn = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }
                // The result is returned as the manager gave it.
                return oReturn;
            }
            catch (Exception vEx)
            {
                // The exception goes back to the caller after the finally block has disposed the
                // command.
                throw vEx;
            }
            finally
            {
                // The command is null when a step before its creation failed.
                if (oMySqlCommand != null)
                {
                    oMySqlCommand.Dispose();
                }
            }
        }

        #endregion

        #region [ PENDENCIAS ]

                
        /// <summary>
        /// Código 10
        /// Seleciona as colunas dos relatorios de Nota Fiscal, pela Entidade
        /// </summary>
        /// <param name="objNf"></param>
        /// <returns></returns>
        public DataTable SelectOthersTables_10(entidadeNf objNf)
        {
            // Declared outside the try so the finally block can dispose the command.
            DataTable oReturn = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {

                // Same fat_BD connection setting as the other reports, done before the manager is
                // requested.
                var objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                //Base de criação da cláusula SELECT
                //para consulta das colunas da tabela.

                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The select list has no SELECT keyword and no table prefixes in its aliases,
                    // so the DataTable columns carry the NF names as they are.
                    vFILTER += " NF.NUMNF, ";
                    vFILTER += " NF.CODCLAS, ";
                    vFILTER += " NF.MESANO, ";
                    vFILTER += " NF.MESANO_REF, ";
                    vFILTER += " NF.DATAVENC, ";
                    vFILTER += " NF.DATADIVIDA, ";
                    vFILTER += " NF.DATALEIT, ";
                    vFILTER += " NF.DATAAPR, ";
                    vFILTER += " NF.DATAEM, ";
                    vFILTER += " NF.DATALEITANT, ";
                    vFILTER += " NF.DATAPAG, ";
                    vFILTER += " NF.CODHASH, ";
                    vFILTER += " NF.DATAST, ";
                    vFILTER += " NF.FLGST, ";
                    vFILTER += " NF.VALORTOT, ";
                    vFILTER += " NF.ZONA, ";
                    vFILTER += " NF.LIVRO, ";
                    vFILTER += " NF.CONTA, ";
                    vFILTER += " NF.ROTA, ";
                    vFILTER += " NF.CONS_ID, ";
                    vFILTER += " NF.UNID_ID, ";
                    vFILTER += " NF.DATAPROXLEIT, ";
                    vFILTER += " NF.BANARREC, ";
                    vFILTER += " NF.BANIDENT, ";
                    vFILTER += " NF.FLGMEDFAT, ";
                    vFILTER += " NF.TIPOUC, ";
                    vFILTER += " NF.CFOP, ";
                    vFILTER += " NF.ITENSSERV, ";
                    vFILTER += " NF.TA, ";
                    vFILTER += " NF.GRUPO, ";
                    vFILTER += " NF.FASE, ";
                    vFILTER += " NF.TENSAO, ";
                    vFILTER += " NF.NUM_MED, ";
                    vFILTER += " NF.CONST_MED, ";
                    vFILTER += " NF.MOTIVOCANC, ";
                    vFILTER += " NF.BANCO_FATUR, ";
                    vFILTER += " NF.SOCIAL, ";
                    vFILTER += " NF.MULTA, ";
                    vFILTER += " NF.DATAPRAZO, ";
                    vFILTER += " NF.DIAS, ";
                    vFILTER += " NF.VALORLIQ, ";
                    vFILTER += " NF.NSU, ";
                    vFILTER += " NF.CODBARRA, ";
                    vFILTER += " NF.DVCODBARRA, ";
                    vFILTER += " NF.AGRUPA, ";
                    vFILTER += " NF.AGRUPA_ROTA, ";
                    vFILTER += " NF.ITENSIMP, ";
                    vFILTER += " NF.SGDENVIO, ";
                    vFILTER += " NF.MOTIVOPGTO, ";
                    vFILTER += " NF.MOTIVOSEGVIA, ";
                    vFILTER += " NF.USUARIOSEGVIA, ";
                    vFILTER += " NF.DATASEGVIA, ";
                    vFILTER += " NF.CPF_CNPJ, ";
                    vFILTER += " NF.PARCIALMENTE_CATIVO, ";
                    vFILTER += " NF.LIVREESPECIAL, ";
                    vFILTER += " NF.PERIODO_TESTE, ";
                    vFILTER += " NF.MENSAGEM_BANDEIRA, ";
                    vFILTER += " NF.MICRO_GERACAO, ";
                    vFILTER += " NF.IRRIGACAO_AQUICULTURA, ";
                    vFILTER += " NF.AGRUPA_CADERNO, ";
                    vFILTER += " NF.AGRUPA_SEQUENCIA, ";
                    vFILTER += " NF.CADERNO_SEQUENCIA, ";
                    vFILTER += " NF.ROTA_QUATRO, ";
                    vFILTER += " NF.AGENCIA, ";
                    vFILTER += " NF.CONTA_CORRENTE, ";
                    vFILTER += " NF.LIVRE_VERDE, ";
                    vFILTER += " NF.CANCELADA_MESANO, ";
                    vFILTER += " NF.CANCELADA_NUMNF, ";
                    vFILTER += " NF.ENVIO_BCO, ";
                    vFILTER += " NF.FATURA_FINAL, ";
                    vFILTER += " NF.PAG_GOV, ";
                    vFILTER += " NF.MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += " NF.USINA, ";
                    vFILTER += " NF.SUPRIMENTO, ";
                    vFILTER += " NF.BAIXA_NFV, ";
                    vFILTER += " NF.SITE_ENVIO, ";
                    vFILTER += " NF.TARIFA_BRANCA, ";
                    vFILTER += " NF.MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += " NF.REGIAO, ";
                    // FATURA_COMPLEMENTAR ends the NF columns, and the constants that follow keep
                    // the list going with their own commas.
                    vFILTER += " NF.FATURA_COMPLEMENTAR,  ";
                    // No reservation is joined here, so CADERNO, RESERVA_MESANO and
                    // RESERVA_DATARES are constant 0, empty text and the zero date. This gives the
                    // rows the same column names as SelectOthersTables_9.
                    vFILTER += "       0  AS CADERNO,  ";
                    vFILTER += "       '' AS RESERVA_MESANO , ";
                    vFILTER += "       '0000-00-00' AS RESERVA_DATARES  ";
                    //Base de criação da cláusula WHERE

                    vINNERJOIN = " ";

                    // No ordering is asked for.
                    vORDERBY = " ";

                    // An invoice passes this block in one of three cases. Its FLGST differs from
                    // ?FLGST, or it carries that flag with DATAST after ?DATASTFIM, or it carries
                    // that flag with DATAST inside the range and in a month different from
                    // MESANO_REF.
                    vAND += " AND (FLGST <> ?FLGST OR ";
                    vAND += "        ( (FLGST = ?FLGST AND DATE_FORMAT(NF.DATAST, '%Y-%m-%d' )   >  DATE_FORMAT(?DATASTFIM, '%Y-%m-%d' )) ";
                    // REPLACE(LEFT(DATAST, 7), '-', '') takes the year-dash-month start of the
                    // date text and drops the dash, which gives six digits, year first, to compare
                    // with MESANO_REF.
                    vAND += "        OR (FLGST = ?FLGST AND MESANO_REF <> REPLACE(LEFT(DATAST, 7),'-','') AND DATE_FORMAT(NF.DATAST, '%Y-%m-%d' ) BETWEEN DATE_FORMAT(?DATASTINI, '%Y-%m-%d' ) AND DATE_FORMAT(?DATASTFIM, '%Y-%m-%d' ))";
                    vAND += "         )";
                    vAND += "        )";
                    // Only invoices whose reference month is at or before ?MESANO_REF are kept.
                    vAND += "   AND MESANO_REF <= ?MESANO_REF ";
                    // An invoice is kept when it was paid after the final date, or when its
                    // DATAPAG formats the same as the zero date '0000-00-00'. Invoices paid on or
                    // before the final date are dropped.
                    vAND += "   AND ( DATE_FORMAT(NF.DATAPAG, '%Y-%m-%d' ) > DATE_FORMAT(?DATAPAGFIM, '%Y-%m-%d' ) OR DATE_FORMAT(NF.DATAPAG, '%d/%m/%Y' ) = DATE_FORMAT('0000-00-00', '%d/%m/%Y' )) ";
                    // Any invoice with a reservation matching NUMNF, MESANO, ZONA, LIVRO and CONTA
                    // and dated on or before ?DATARESFIM is excluded. SelectOthersTables_9 instead
                    // joins reservations and matches them on NUMNF and MESANO only.
                    vAND += "   AND NOT EXISTS(SELECT * ";
                    vAND += "                    FROM RESERVA ";
                    vAND += "                   WHERE 1 = 1  ";
                    vAND += "                     AND RESERVA.NUMNF    = NF.NUMNF  ";
                    vAND += "                     AND RESERVA.MESANO   = NF.MESANO ";
                    vAND += "                     AND RESERVA.ZONA     = NF.ZONA   ";
                    vAND += "                     AND RESERVA.LIVRO    = NF.LIVRO  ";
                    vAND += "                     AND RESERVA.CONTA    = NF.CONTA  ";
                    vAND += "                     AND DATE_FORMAT(RESERVA.DATARES, '%Y-%m-%d' ) <=  DATE_FORMAT(?DATARESFIM, '%Y-%m-%d' ))";

                    // Same generation rule as _9. It applies only when both flags are 1, and then
                    // either flag on the invoice is enough.
                    if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1)
                    {
                        vAND += "   AND (NF.MICRO_GERACAO = ?MICRO_GERACAO OR NF.MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA ) ";
                        if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            vAND += "  AND NF.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ ";
                        }
                        else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            vAND += "  AND NF.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ ";
                        }
                    }

                    // The group filter is added only for "A" or "B". Any other GRUPO value returns
                    // every group.
                    if (objNf.GRUPO == "A" || objNf.GRUPO == "B")
                    {
                        vAND += " AND NF.GRUPO = ?GRUPO ";
                    }




                    //Cria comando para executar a Query.
                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    // 3600 seconds allows the query up to one hour.
                    oMySqlCommand.CommandTimeout = 3600;

                    // ?FLGST is used three times in the condition, and MySQL resolves each use to
                    // this single parameter.
                    oMySqlCommand.Parameters.AddWithValue("?FLGST", objNf.FLGST);
                    // These DateTime values are bound as they are, without formatting. The SQL
                    // wraps each one in DATE_FORMAT, so only the day part is compared. ?DATAPAGFIM
                    // and ?DATARESFIM also come from DATAFINAL, so one final date closes every
                    // range.
                    oMySqlCommand.Parameters.AddWithValue("?DATASTINI", objNf.DATAINICIAL);
                    oMySqlCommand.Parameters.AddWithValue("?DATASTFIM", objNf.DATAFINAL);
                    oMySqlCommand.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    oMySqlCommand.Parameters.AddWithValue("?DATAPAGFIM", objNf.DATAFINAL);
                    oMySqlCommand.Parameters.AddWithValue("?DATARESFIM", objNf.DATAFINAL);

                    // This must stay in step with the condition that added the generation clause,
                    // or a ?name in the text would lack a value.
                    if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1)
                    {
                        oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO", objNf.MICRO_GERACAO);
                        oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNf.MICRO_GERACAO_DISTRIBUIDA);
                        if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                        else if (objNf.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            oMySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                    }
                    // ?GRUPO is bound whatever GRUPO holds. Only the "A" and "B" case places it in
                    // the condition.
                    oMySqlCommand.Parameters.AddWithValue("?GRUPO", objNf.GRUPO);
                    // The DataTable is fetched before the using block disposes the manager.
                    oReturn = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }
                // The result is returned as the manager gave it.
                return oReturn;
            }
            catch (Exception vEx)
            {
                // The exception goes back to the caller, and the finally block still disposes the
                // command.
                throw vEx;
            }
            finally
            {
                // The command is null when a failure came before it was created.
                if (oMySqlCommand != null)
                {
                    oMySqlCommand.Dispose();
                }
            }
        }
        #endregion

        #endregion
    }
}
