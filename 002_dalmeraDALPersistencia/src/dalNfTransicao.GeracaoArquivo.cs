/*
 * Reads invoice rows from the NFTRANSICAO table and returns them as DataTables for file
 * generation. Two methods build a long SELECT that left-joins each invoice to its consumer unit
 * (UC_FATURAMENTO), its consumer (CONSUM) and its class (CLASSE); the third method also joins the
 * pix table. A fourth method lists the distinct reading dates (DATALEIT) inside a month range. All
 * three methods follow the same steps: select the fat_BD connection, open a MySql transaction
 * manager in a using block, write SQL fragments into the shared fields vFILTER, vORDERBY and vAND,
 * then build a command from QueryExecute or QuerySelect and pass it to GetDataTable. vFILTER, and
 * vAND in the last method, are appended to with +, so whatever those fields hold on entry ends up
 * in front of the new text.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNfTransicao
    {
        #region "SELECT_OUTRAS_TABELAS_PARA_GERACAO_ARQUIVO"
        /// <summary>
        /// Builds the full invoice SELECT with the consumer unit, consumer and class columns,
        /// filtered by the text in objNfTransicao.TA and not ordered, and returns the rows the
        /// transaction manager reads.
        /// </summary>
        public DataTable SelectOthersTables_2(entidadeNfTransicao objNfTransicao)
        {
            // Stays null unless GetDataTable returns, so the method returns whatever that call
            // gives back.
            DataTable vDataTable = null;
            // Declared outside the try so the finally block can reach the command and dispose it,
            // including when building the query throws.
            MySqlCommand vMySqlCommand = default(MySqlCommand);
            IGerenciadorTransacao vGerenciadorTransacao = default(IGerenciadorTransacao);

            try
            {
                // Chooses the fat_BD database before the transaction manager is obtained; the
                // conexao object is not used again after this call.
                ConexaoBD conexao = new ConexaoBD();
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the transaction manager when the block ends, whether by
                // the return path or by an exception.
                using (vGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The SELECT is appended to vFILTER rather than assigned to it, so any text
                    // the field already holds stays in front of this statement.
                    vFILTER = vFILTER + "		SELECT ";
                    // Every invoice column gets a FATURAS_ alias, which keeps it apart from
                    // same-named columns of the joined tables, such as UNID_ID, GRUPO, NOME and
                    // CIDADE, in the resulting DataTable.
                    vFILTER = vFILTER + "	    FATURAS.NUMNF                    AS FATURAS_NUMNF, ";
                    vFILTER = vFILTER + "       FATURAS.CFOP                     AS FATURAS_CFOP, ";
                    vFILTER = vFILTER + "       FATURAS.ZONA                     AS FATURAS_ZONA, ";
                    vFILTER = vFILTER + "       FATURAS.LIVRO                    AS FATURAS_LIVRO, ";
                    vFILTER = vFILTER + "       FATURAS.CONTA                    AS FATURAS_CONTA, ";
                    vFILTER = vFILTER + "       FATURAS.ROTA                     AS FATURAS_ROTA, ";
                    vFILTER = vFILTER + "       FATURAS.VALORTOT                 AS FATURAS_VALORTOT, ";
                    vFILTER = vFILTER + "       FATURAS.VALORLIQ                 AS FATURAS_VALORLIQ, ";
                    vFILTER = vFILTER + "       FATURAS.CODCLAS                  AS FATURAS_CODCLAS, ";
                    vFILTER = vFILTER + "       FATURAS.DATAVENC                 AS FATURAS_DATAVENC, ";
                    vFILTER = vFILTER + "       FATURAS.BANIDENT                 AS FATURAS_BANIDENT, ";
                    vFILTER = vFILTER + "       FATURAS.BANCO_FATUR              AS FATURAS_BANCO_FATUR, ";
                    vFILTER = vFILTER + "       FATURAS.MESANO                   AS FATURAS_MESANO, ";
                    vFILTER = vFILTER + "       FATURAS.MESANO_REF               AS FATURAS_MESANO_REF, ";
                    vFILTER = vFILTER + "       FATURAS.DATAAPR                  AS FATURAS_DATAAPR, ";
                    vFILTER = vFILTER + "       FATURAS.DATAEM                   AS FATURAS_DATAEM, ";
                    vFILTER = vFILTER + "       FATURAS.DATAPROXLEIT             AS FATURAS_DATAPROXLEIT, ";
                    vFILTER = vFILTER + "       FATURAS.DATALEIT                 AS FATURAS_DATALEIT, ";
                    vFILTER = vFILTER + "       FATURAS.DATALEITANT              AS FATURAS_DATALEITANT, ";
                    vFILTER = vFILTER + "       FATURAS.FASE                     AS FATURAS_FASE, ";
                    vFILTER = vFILTER + "       FATURAS.TA                       AS FATURAS_TA, ";
                    vFILTER = vFILTER + "       FATURAS.TENSAO                   AS FATURAS_TENSAO, ";
                    vFILTER = vFILTER + "       FATURAS.CODHASH                  AS FATURAS_CODHASH, ";
                    vFILTER = vFILTER + "       FATURAS.ITENSSERV                AS FATURAS_ITENSSERV, ";
                    vFILTER = vFILTER + "       FATURAS.ITENSIMP                 AS FATURAS_ITENSIMP, ";
                    vFILTER = vFILTER + "       FATURAS.NSU                      AS FATURAS_NSU, ";
                    vFILTER = vFILTER + "       FATURAS.CODBARRA                 AS FATURAS_CODBARRA, ";
                    vFILTER = vFILTER + "       FATURAS.DVCODBARRA               AS FATURAS_DVCODBARRA, ";
                    vFILTER = vFILTER + "       FATURAS.CODBARRA_IMAGEM          AS FATURAS_CODBARRA_IMAGEM, ";
                    vFILTER = vFILTER + "       FATURAS.GRUPO                    AS FATURAS_GRUPO, ";
                    vFILTER = vFILTER + "       FATURAS.CONS_ID                  AS FATURAS_CONS_ID, ";
                    vFILTER = vFILTER + "       FATURAS.UNID_ID                  AS FATURAS_UNID_ID, ";

                    // Invoice flag and cancellation columns. They are read under the same FATURAS_
                    // prefix as the columns above.
                    vFILTER = vFILTER + "       FATURAS.PERIODO_TESTE            AS FATURAS_PERIODO_TESTE, ";
                    vFILTER = vFILTER + "       FATURAS.MENSAGEM_BANDEIRA        AS FATURAS_MENSAGEM_BANDEIRA, ";
                    vFILTER = vFILTER + "       FATURAS.LIVRE_VERDE              AS FATURAS_LIVRE_VERDE, ";
                    vFILTER = vFILTER + "       FATURAS.MICRO_GERACAO            AS FATURAS_MICRO_GERACAO, ";
                    vFILTER = vFILTER + "       FATURAS.PARCIALMENTE_CATIVO      AS FATURAS_PARCIALMENTE_CATIVO, ";
                    vFILTER = vFILTER + "       FATURAS.CANCELADA_MESANO         AS FATURAS_CANCELADA_MESANO, ";
                    vFILTER = vFILTER + "       FATURAS.CANCELADA_NUMNF          AS FATURAS_CANCELADA_NUMNF, ";

                    // These three aliases use the singular FATURA_ prefix rather than FATURAS_,
                    // and any code reading the table must use exactly these names.
                    vFILTER = vFILTER + "       FATURAS.FATURA_FINAL             AS FATURA_FINAL, ";
                    vFILTER = vFILTER + "       FATURAS.AGENCIA                  AS FATURA_AGENCIA, ";
                    vFILTER = vFILTER + "       FATURAS.CONTA_CORRENTE           AS FATURA_CONTA_CORRENTE, ";

                    // Class code and description, matched on FATURAS.CODCLAS. Both are null when
                    // no class row matches.
                    vFILTER = vFILTER + "       CLASSE.CODIGO                    AS CLASSE_CODIGO, ";
                    vFILTER = vFILTER + "       CLASSE.DESCRICAO                 AS CLASSE_DESCRICAO, ";

                    // Document and address columns of the consumer unit, prefixed UC_FATURAMENTO_.
                    // They are null when FATURAS.UNID_ID matches no unit.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CPF_CNPJ          AS UC_FATURAMENTO_CPF_CNPJ, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.INSC              AS UC_FATURAMENTO_INSC, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.RG                AS UC_FATURAMENTO_RG, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.AGENC             AS UC_FATURAMENTO_AGENC, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CC                AS UC_FATURAMENTO_CC, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NOME              AS UC_FATURAMENTO_NOME, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CIDADE            AS UC_FATURAMENTO_CIDADE, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DISTRITO          AS UC_FATURAMENTO_DISTRITO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.BAIRRO            AS UC_FATURAMENTO_BAIRRO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.END               AS UC_FATURAMENTO_END, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NUMERO            AS UC_FATURAMENTO_NUMERO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.COMPLEMENT        AS UC_FATURAMENTO_COMPLEMENT, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CEP               AS UC_FATURAMENTO_CEP, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.UF                AS UC_FATURAMENTO_UF, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.QUADRA            AS UC_FATURAMENTO_QUADRA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.LOTE              AS UC_FATURAMENTO_LOTE, ";

                    // The separate delivery address of the unit, kept beside its own address under
                    // the _ENTREGA suffix.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CID_ENTREGA       AS UC_FATURAMENTO_CID_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DIS_ENTREGA       AS UC_FATURAMENTO_DIS_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.BAI_ENTREGA       AS UC_FATURAMENTO_BAI_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.END_ENTREGA       AS UC_FATURAMENTO_END_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NUM_ENTREGA       AS UC_FATURAMENTO_NUM_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.COMPL_ENTREGA     AS UC_FATURAMENTO_COMPL_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CEP_ENTREGA       AS UC_FATURAMENTO_CEP_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.UF_ENTREGA        AS UC_FATURAMENTO_UF_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.QUA_ENTREGA       AS UC_FATURAMENTO_QUA_ENTREGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.LOT_ENTREGA       AS UC_FATURAMENTO_LOT_ENTREGA, ";

                    vFILTER = vFILTER + "       UC_FATURAMENTO.GRUPO             AS UC_FATURAMENTO_GRUPO, ";
                    // Here the aliases rename the columns: CONST_KW_P comes out as
                    // UC_FATURAMENTO_CONST_DEMANDA, CONST_KWH_FP as UC_FATURAMENTO_CONST_CONS_FP,
                    // and so on. Readers of the DataTable must look them up by alias, not by
                    // column name.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KW_P        AS UC_FATURAMENTO_CONST_DEMANDA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KW_FP       AS UC_FATURAMENTO_CONST_DEMANDA_FP, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KWH_FP      AS UC_FATURAMENTO_CONST_CONS_FP, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KWH_P       AS UC_FATURAMENTO_CONST_CONS_P, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KVARH_P     AS UC_FATURAMENTO_CONST_REATIVO_P, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KVARH_FP    AS UC_FATURAMENTO_CONST_REATIVO_FP, ";
                    // Meter number columns are renamed too: NUM becomes MEDIDORDEMANDA, MEDKVARK
                    // becomes MEDIDORREATIVO and ELETR becomes MEDIDORCONSUMO.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NUM               AS UC_FATURAMENTO_MEDIDORDEMANDA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.MEDKVARK          AS UC_FATURAMENTO_MEDIDORREATIVO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.ELETR             AS UC_FATURAMENTO_MEDIDORCONSUMO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DEM_CONTR_PONTA   AS UC_FATURAMENTO_DEM_CONTR_PONTA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DEM_CONTR_FP      AS UC_FATURAMENTO_DEM_CONTR_FP, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_KVARH       AS UC_FATURAMENTO_CONST_REATIVO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONST_CONSUMO     AS UC_FATURAMENTO_CONST_CONSUMO, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DEMANDA_CONTR     AS UC_FATURAMENTO_DEMANDA_CONTR, ";

                    vFILTER = vFILTER + "       UC_FATURAMENTO.CARGA             AS UC_FATURAMENTO_CARGA, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.FINAL             AS UC_FATURAMENTO_FINAL, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.UNID_ID           AS UC_FATURAMENTO_UNID_ID, ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.SEQUENCIA         AS UC_FATURAMENTO_SEQUENCIA, ";

                    // Consumer columns under the CONSUMIDOR_ prefix, matched on CONSUM.CONSREG =
                    // FATURAS.CONS_ID.
                    vFILTER = vFILTER + "       CONSUM.CONSREG                   AS CONSUMIDOR_CONSREG, ";
                    vFILTER = vFILTER + "       CONSUM.NOME                      AS CONSUMIDOR_NOME, ";
                    vFILTER = vFILTER + "       CONSUM.CIDADE                    AS CONSUMIDOR_CIDADE, ";
                    vFILTER = vFILTER + "       CONSUM.DISTRITO                   AS CONSUMIDOR_DISTRITO, ";
                    vFILTER = vFILTER + "       CONSUM.BAIRRO                     AS CONSUMIDOR_BAIRRO, ";
                    vFILTER = vFILTER + "       CONSUM.END                        AS CONSUMIDOR_END, ";
                    vFILTER = vFILTER + "       CONSUM.NUMERO                     AS CONSUMIDOR_NUMERO, ";
                    vFILTER = vFILTER + "       CONSUM.COMPLEMENT                 AS CONSUMIDOR_COMPLEMENT, ";
                    vFILTER = vFILTER + "       CONSUM.LOTE                       AS CONSUMIDOR_LOTE, ";
                    vFILTER = vFILTER + "       CONSUM.QUADRA                     AS CONSUMIDOR_QUADRA, ";
                    vFILTER = vFILTER + "       CONSUM.CEP                       AS CONSUMIDOR_CEP, ";
                    vFILTER = vFILTER + "       CONSUM.UF                        AS CONSUMIDOR_UF, ";
                    vFILTER = vFILTER + "       CONSUM.CGC                       AS CONSUMIDOR_CGC, ";
                    vFILTER = vFILTER + "       CONSUM.CPF_CNPJ                       AS CONSUMIDOR_CPF_CNPJ, ";
                    vFILTER = vFILTER + "       CONSUM.INSC                      AS CONSUMIDOR_INSC, ";
                    vFILTER = vFILTER + "       CONSUM.RG                        AS CONSUMIDOR_RG, ";
                    // The last selected column has no trailing comma, so FROM can follow it
                    // directly. Any column added after it needs a comma placed before it.
                    vFILTER = vFILTER + "       CONSUM.MATRICULA                 AS CONSUMIDOR_MATRICULA   ";
                    // The invoice table is aliased FATURAS, which is the name every column
                    // reference above uses.
                    vFILTER = vFILTER + "   FROM NFTRANSICAO AS FATURAS ";
                    // All three joins are LEFT JOINs, so an invoice row is kept even when its
                    // unit, consumer or class is missing; that side's columns are then null.
                    vFILTER = vFILTER + "   LEFT JOIN UC_FATURAMENTO  ON(UC_FATURAMENTO.ID =  FATURAS.UNID_ID) ";
                    vFILTER = vFILTER + "   LEFT JOIN CONSUM ON(CONSUM.CONSREG =  FATURAS.CONS_ID) ";
                    vFILTER = vFILTER + "   LEFT JOIN CLASSE ON(CLASSE.CODIGO =  FATURAS.CODCLAS) ";
                    // The always-true condition lets the appended filter text start with AND
                    // without breaking the WHERE clause.
                    vFILTER = vFILTER + "   WHERE 1 = 1  ";
                    // The string form of TA is added to the SQL text exactly as it is. Whatever it
                    // holds becomes the rest of the WHERE condition, and no parameters are bound
                    // for it.
                    vFILTER = vFILTER + objNfTransicao.TA.ToString();

                    // Set to a blank, so no ordering clause is supplied for this query.
                    vORDERBY = " ";

                    // vAND is overwritten with the whole statement text built in vFILTER, not
                    // appended to.
                    vAND = vFILTER;

                    // QueryExecute is read only after vFILTER, vORDERBY and vAND have been set. It
                    // supplies the command text, and no parameters are added.
                    vMySqlCommand = new MySqlCommand(this.QueryExecute);
                    // Runs the command through the manager opened above and collects the result
                    // rows into a DataTable.
                    vDataTable = vGerenciadorTransacao.GetDataTable(vMySqlCommand);
                }
                // Returned after the using block has disposed the manager; the finally block still
                // disposes the command.
                return vDataTable;
            }
            catch (Exception vException)
            {
                // Rethrows the caught exception to the caller. The finally block runs as the
                // exception leaves the method.
                throw vException;
            }
            finally
            {
                // The command is null when an exception came before it was created, so it is
                // disposed only when it exists.
                if (!ReferenceEquals(vMySqlCommand, null))
                {
                    vMySqlCommand.Dispose();
                }
            }
        }
        #endregion

        #region "SELECT_OUTRAS_TABELAS_PARA_GERACAO_ARQUIVO"
        /// <summary>
        /// Builds the invoice SELECT again with more invoice, unit and consumer columns, adds each
        /// invoice's pix data, and returns the rows ordered by the unit's SEQUENCIA.
        /// </summary>
        public DataTable SelectOthersTables_3(entidadeNfTransicao objNfTransicao)
        {
            DataTable vDataTable = null;
            MySqlCommand vMySqlCommand = default(MySqlCommand);
            IGerenciadorTransacao vGerenciadorTransacao = default(IGerenciadorTransacao);

            try
            {
                ConexaoBD conexao = new ConexaoBD();
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Appends to vFILTER in the same way as the method above, so text already in
                    // the field stays in front of this SELECT.
                    vFILTER = vFILTER + "		SELECT ";
                    vFILTER = vFILTER + "       FATURAS.NUMNF                    AS FATURAS_NUMNF        , ";
                    vFILTER = vFILTER + "       FATURAS.CFOP                     AS FATURAS_CFOP         , ";
                    vFILTER = vFILTER + "       FATURAS.ZONA                     AS FATURAS_ZONA         , ";
                    vFILTER = vFILTER + "       FATURAS.LIVRO                    AS FATURAS_LIVRO        , ";
                    vFILTER = vFILTER + "       FATURAS.CONTA                    AS FATURAS_CONTA        , ";
                    vFILTER = vFILTER + "       FATURAS.ROTA                     AS FATURAS_ROTA         , ";
                    vFILTER = vFILTER + "       FATURAS.AGRUPA_ROTA              AS FATURAS_ROTA         , ";
                    vFILTER = vFILTER + "       FATURAS.UNID_ID                  AS FATURAS_UNID_ID      , ";
                    vFILTER = vFILTER + "       FATURAS.CONS_ID                  AS FATURAS_CONS_ID      , ";
                    vFILTER = vFILTER + "       FATURAS.VALORTOT                 AS FATURAS_VALORTOT     , ";
                    vFILTER = vFILTER + "       FATURAS.VALORLIQ                 AS FATURAS_VALORLIQ     , ";
                    vFILTER = vFILTER + "       FATURAS.CODCLAS                  AS FATURAS_CODCLAS      , ";
                    vFILTER = vFILTER + "       FATURAS.DATAVENC                 AS FATURAS_DATAVENC     , ";
                    vFILTER = vFILTER + "       FATURAS.BANIDENT                 AS FATURAS_BANIDENT     , ";
                    vFILTER = vFILTER + "       FATURAS.BANCO_FATUR              AS FATURAS_BANCO_FATUR  , ";
                    vFILTER = vFILTER + "       FATURAS.MESANO                   AS FATURAS_MESANO       , ";
                    // ANOMES_FAT is read here beside MESANO_REF; these are the two columns the
                    // reading-date query chooses between for its range filter.
                    vFILTER = vFILTER + "       FATURAS.ANOMES_FAT               AS FATURAS_ANOMES_FAT   , ";
                    vFILTER = vFILTER + "       FATURAS.MESANO_REF               AS FATURAS_MESANO_REF   , ";
                    vFILTER = vFILTER + "       FATURAS.DATAAPR                  AS FATURAS_DATAAPR      , ";
                    vFILTER = vFILTER + "       FATURAS.DATAEM                   AS FATURAS_DATAEM       , ";
                    vFILTER = vFILTER + "       FATURAS.DATAPROXLEIT             AS FATURAS_DATAPROXLEIT , ";
                    vFILTER = vFILTER + "       FATURAS.DATALEIT                 AS FATURAS_DATALEIT     , ";
                    vFILTER = vFILTER + "       FATURAS.DATALEITANT              AS FATURAS_DATALEITANT  , ";
                    vFILTER = vFILTER + "       FATURAS.FASE                     AS FATURAS_FASE         , ";
                    vFILTER = vFILTER + "       FATURAS.TA                       AS FATURAS_TA           , ";
                    vFILTER = vFILTER + "       FATURAS.TENSAO                   AS FATURAS_TENSAO       , ";
                    vFILTER = vFILTER + "       FATURAS.CODHASH                  AS FATURAS_CODHASH      , ";
                    vFILTER = vFILTER + "       FATURAS.ITENSSERV                AS FATURAS_ITENSSERV    , ";
                    vFILTER = vFILTER + "       FATURAS.NSU                      AS FATURAS_NSU          , ";
                    vFILTER = vFILTER + "       FATURAS.CODBARRA                 AS FATURAS_CODBARRA     , ";
                    vFILTER = vFILTER + "       FATURAS.DVCODBARRA               AS FATURAS_DVCODBARRA   , ";
                    vFILTER = vFILTER + "       FATURAS.CODBARRA_IMAGEM          AS FATURAS_CODBARRA_IMAGEM , ";
                    // Meter number and meter constant columns, plus DIAS, which the previous query
                    // does not select.
                    vFILTER = vFILTER + "       FATURAS.NUM_MED                  AS FATURAS_NUM_MED      , ";
                    vFILTER = vFILTER + "       FATURAS.CONST_MED                AS FATURAS_CONST_MED    , ";
                    vFILTER = vFILTER + "       FATURAS.ITENSIMP                 AS FATURAS_ITENSIMP     , ";
                    vFILTER = vFILTER + "       FATURAS.DIAS                     AS FATURAS_DIAS         , ";
                    // Invoice flag columns, including the tariff and generation flags and FLGST.
                    vFILTER = vFILTER + "       FATURAS.MENSAGEM_BANDEIRA        AS FATURAS_MENSAGEM_BANDEIRA, ";
                    vFILTER = vFILTER + "       FATURAS.IRRIGACAO_AQUICULTURA    AS FATURAS_IRRIGACAO_AQUICULTURA, ";
                    vFILTER = vFILTER + "       FATURAS.MICRO_GERACAO            AS FATURAS_MICRO_GERACAO, ";
                    vFILTER = vFILTER + "       FATURAS.MICRO_GERACAO_DISTRIBUIDA AS FATURAS_MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER = vFILTER + "       FATURAS.TARIFA_BRANCA            AS FATURAS_TARIFA_BRANCA, ";
                    vFILTER = vFILTER + "       FATURAS.FLGST                    AS FATURAS_FLGST, ";

                    vFILTER = vFILTER + "       FATURAS.CANCELADA_MESANO         AS FATURAS_CANCELADA_MESANO, ";
                    vFILTER = vFILTER + "       FATURAS.CANCELADA_NUMNF          AS FATURAS_CANCELADA_NUMNF, ";

                    // Same singular FATURA_ aliases as in the previous query, so readers can use
                    // the same names for both result sets.
                    vFILTER = vFILTER + "       FATURAS.FATURA_FINAL             AS FATURA_FINAL, ";
                    vFILTER = vFILTER + "       FATURAS.AGENCIA                  AS FATURA_AGENCIA, ";
                    vFILTER = vFILTER + "       FATURAS.CONTA_CORRENTE           AS FATURA_CONTA_CORRENTE, ";

                    // Class code and description, null when FATURAS.CODCLAS matches no class row.
                    vFILTER = vFILTER + "       CLASSE.CODIGO                    AS CLASSE_CODIGO        , ";
                    vFILTER = vFILTER + "       CLASSE.DESCRICAO                 AS CLASSE_DESCRICAO     , ";

                    vFILTER = vFILTER + "       UC_FATURAMENTO.CPF_CNPJ          AS UC_FATURAMENTO_CPF_CNPJ       , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.INSC              AS UC_FATURAMENTO_INSC           , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.RG                AS UC_FATURAMENTO_RG             , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.AGENC             AS UC_FATURAMENTO_AGENC          , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CC                AS UC_FATURAMENTO_CC             , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NOME              AS UC_FATURAMENTO_NOME           , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CIDADE            AS UC_FATURAMENTO_CIDADE         , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DISTRITO          AS UC_FATURAMENTO_DISTRITO       , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.BAIRRO            AS UC_FATURAMENTO_BAIRRO         , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.END               AS UC_FATURAMENTO_END            , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NUMERO            AS UC_FATURAMENTO_NUMERO         , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.COMPLEMENT        AS UC_FATURAMENTO_COMPLEMENT     , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CEP               AS UC_FATURAMENTO_CEP            , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.UF                AS UC_FATURAMENTO_UF             , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.QUADRA            AS UC_FATURAMENTO_QUADRA         , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.LOTE              AS UC_FATURAMENTO_LOTE           , ";

                    // Unlike the previous query, this one also reads the ENTREGA column itself
                    // next to the delivery address fields.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.ENTREGA           AS UC_FATURAMENTO_ENTREGA        , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CID_ENTREGA       AS UC_FATURAMENTO_CID_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.DIS_ENTREGA       AS UC_FATURAMENTO_DIS_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.BAI_ENTREGA       AS UC_FATURAMENTO_BAI_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.END_ENTREGA       AS UC_FATURAMENTO_END_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.NUM_ENTREGA       AS UC_FATURAMENTO_NUM_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.COMPL_ENTREGA     AS UC_FATURAMENTO_COMPL_ENTREGA  , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CEP_ENTREGA       AS UC_FATURAMENTO_CEP_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.UF_ENTREGA        AS UC_FATURAMENTO_UF_ENTREGA     , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.QUA_ENTREGA       AS UC_FATURAMENTO_QUA_ENTREGA    , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.LOT_ENTREGA       AS UC_FATURAMENTO_LOT_ENTREGA    , ";

                    // Last and current reading, region, the unit's own consumer id, and the
                    // CONJUGE_FATURA and ORDEM_JUDICIAL columns of the unit.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.ULTLEIT           AS UC_FATURAMENTO_ULTLEIT        , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.LEIT              AS UC_FATURAMENTO_LEIT           , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.GRUPO             AS UC_FATURAMENTO_GRUPO          , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.REGIAO            AS UC_FATURAMENTO_REGIAO         , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.UNID_ID           AS UC_FATURAMENTO_UNID_ID        , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONS_ID           AS UC_FATURAMENTO_CONS_ID        , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.CONJUGE_FATURA    AS UC_FATURAMENTO_CONJUGE_FATURA , ";
                    vFILTER = vFILTER + "       UC_FATURAMENTO.SEQUENCIA         AS UC_FATURAMENTO_SEQUENCIA      , ";
                    // SEQUENCIA, selected just above, is also the column the ORDER BY below sorts
                    // on.
                    vFILTER = vFILTER + "       UC_FATURAMENTO.ORDEM_JUDICIAL    AS UC_FATURAMENTO_ORDEM_JUDICIAL , ";

                    // This consumer block leaves out CONSREG, unlike the previous query; the
                    // consumer id still comes through FATURAS_CONS_ID.
                    vFILTER = vFILTER + "       CONSUM.NOME                      AS CONSUMIDOR_NOME               , ";
                    vFILTER = vFILTER + "       CONSUM.CIDADE                    AS CONSUMIDOR_CIDADE             , ";
                    vFILTER = vFILTER + "       CONSUM.DISTRITO                  AS CONSUMIDOR_DISTRITO           , ";
                    vFILTER = vFILTER + "       CONSUM.BAIRRO                    AS CONSUMIDOR_BAIRRO             , ";
                    vFILTER = vFILTER + "       CONSUM.END                       AS CONSUMIDOR_END                , ";
                    vFILTER = vFILTER + "       CONSUM.NUMERO                    AS CONSUMIDOR_NUMERO             , ";
                    vFILTER = vFILTER + "       CONSUM.COMPLEMENT                AS CONSUMIDOR_COMPLEMENT         , ";
                    vFILTER = vFILTER + "       CONSUM.LOTE                      AS CONSUMIDOR_LOTE               , ";
                    vFILTER = vFILTER + "       CONSUM.QUADRA                    AS CONSUMIDOR_QUADRA             , ";
                    // NOME_CONJUGE is exposed under the shorter alias CONSUMIDOR_CONJUGE.
                    vFILTER = vFILTER + "       CONSUM.NOME_CONJUGE              AS CONSUMIDOR_CONJUGE            , ";
                    vFILTER = vFILTER + "       CONSUM.CEP                       AS CONSUMIDOR_CEP                , ";
                    vFILTER = vFILTER + "       CONSUM.UF                        AS CONSUMIDOR_UF                 , ";
                    vFILTER = vFILTER + "       CONSUM.CGC                       AS CONSUMIDOR_CGC                , ";
                    vFILTER = vFILTER + "       CONSUM.INSC                      AS CONSUMIDOR_INSC               , ";
                    vFILTER = vFILTER + "       CONSUM.RG                        AS CONSUMIDOR_RG                 , ";
                    vFILTER = vFILTER + "       CONSUM.CPF_CNPJ                  AS CONSUMIDOR_CPF_CNPJ           , ";
                    vFILTER = vFILTER + "       CONSUM.MATRICULA                 AS CONSUMIDOR_MATRICULA          , ";
                    // The pix column is the last one selected, so it has no trailing comma. It is
                    // null when an invoice has no pix row.
                    vFILTER = vFILTER + "       NFPIX.PIXLEITURA                 AS PIX_PIXLEITURA                  ";
                    vFILTER = vFILTER + "   FROM NFTRANSICAO AS FATURAS ";
                    vFILTER = vFILTER + "   LEFT JOIN UC_FATURAMENTO ON(UC_FATURAMENTO.ID =  FATURAS.UNID_ID) ";
                    vFILTER = vFILTER + "   LEFT JOIN CONSUM ON (CONSUM.CONSREG =  FATURAS.CONS_ID) ";
                    vFILTER = vFILTER + "   LEFT JOIN CLASSE ON (CLASSE.CODIGO  =  FATURAS.CODCLAS) ";
                    // Joined on invoice number. If NFTRANSICAOPIX holds several rows for one
                    // NUMNF, that invoice appears once for each of them.
                    vFILTER = vFILTER + "   LEFT JOIN NFTRANSICAOPIX AS NFPIX  ON (NFPIX.NUMNF    =  FATURAS.NUMNF) ";
                    // Same always-true condition as in the first query, so the appended TA text
                    // can begin with AND.
                    vFILTER = vFILTER + "   WHERE 1 = 1  ";
                    // TA's string form is placed straight into the SQL as the rest of the filter.
                    vFILTER = vFILTER + objNfTransicao.TA.ToString();
                    // Ascending unit sequence; invoices whose unit did not match have a null
                    // SEQUENCIA, and MySQL sorts nulls first in ascending order.
                    vORDERBY = "ORDER BY UC_FATURAMENTO.SEQUENCIA ASC ";

                    // As in the first query, vAND receives the whole built statement.
                    vAND = vFILTER;

                    // The command text comes from QueryExecute, read after the three fields are
                    // set. No parameters are bound.
                    vMySqlCommand = new MySqlCommand(this.QueryExecute);
                    // Runs the query with the manager opened above and fills the DataTable.
                    vDataTable = vGerenciadorTransacao.GetDataTable(vMySqlCommand);
                }
                // Returned once the manager is disposed; the command is disposed in the finally
                // block.
                return vDataTable;
            }
            catch (Exception vException)
            {
                // Passes the exception on to the caller after the command cleanup in finally.
                throw vException;
            }
            finally
            {
                // Disposes the command only when it was created before any failure.
                if (!ReferenceEquals(vMySqlCommand, null))
                {
                    vMySqlCommand.Dispose();
                }
            }
        }
        #endregion

        #region "SELECT_OUTRAS_TABELAS_PARA_GERACAO_ARQUIVO"
        /// <summary>
        /// Returns the distinct reading dates for a month range, with the range taken from
        /// MESANOINI and MESANOFIM and the compared column chosen by REN863_2019.
        /// </summary>
        public DataTable SelectOthersTables_4(entidadeNfTransicao objNfTransicao)
        {
            DataTable vDataTable = null;
            MySqlCommand vMySqlCommand = default(MySqlCommand);
            IGerenciadorTransacao vGerenciadorTransacao = default(IGerenciadorTransacao);

            try
            {
                ConexaoBD conexao = new ConexaoBD();
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only a column fragment is appended here, with no SELECT or FROM of its own,
                    // unlike the two queries above. It goes after whatever vFILTER already holds.
                    vFILTER = vFILTER + "  DISTINCT DATALEIT  ";
                    // GROUP BY 1 groups on the first selected column. Together with DISTINCT this
                    // gives one row per distinct DATALEIT, for example three rows when the
                    // matching invoices share three reading dates.
                    vORDERBY = " GROUP BY 1 ";
                    // When REN863_2019 is true the range is applied to ANOMES_FAT; otherwise it is
                    // applied to MESANO_REF.
                    if (objNfTransicao.REN863_2019)
                    {
                        // Both bounds are inclusive: a row is kept when its ANOMES_FAT is at least
                        // ?MESANOINI and at most ?MESANOFIM. The fragment starts with AND because
                        // it is added to conditions already in vAND.
                        vAND = vAND + "  AND ANOMES_FAT >= ?MESANOINI AND ";
                        vAND = vAND + "  ANOMES_FAT <= ?MESANOFIM ";
                    }
                    else
                    {
                        // Same inclusive range, applied to MESANO_REF instead of ANOMES_FAT.
                        vAND = vAND + "  AND MESANO_REF >= ?MESANOINI AND ";
                        vAND = vAND + "  MESANO_REF <= ?MESANOFIM ";
                    }

                    // This method uses QuerySelect rather than QueryExecute. The command is
                    // created before its parameters are added.
                    vMySqlCommand = new MySqlCommand(this.QuerySelect);

                    // The two values are bound only when both are non-empty. If either is null or
                    // empty, no value is bound for either placeholder in the range text above.
                    if (!string.IsNullOrEmpty(objNfTransicao.MESANOINI) && !string.IsNullOrEmpty(objNfTransicao.MESANOFIM))
                    {
                        // The parameter names match the ?MESANOINI and ?MESANOFIM placeholders
                        // written into vAND. The values are passed as given, not concatenated into
                        // the SQL.
                        vMySqlCommand.Parameters.AddWithValue("?MESANOINI", objNfTransicao.MESANOINI);
                        vMySqlCommand.Parameters.AddWithValue("?MESANOFIM", objNfTransicao.MESANOFIM);
                    }

                    // Runs the command through the manager and fills the DataTable with the
                    // grouped dates.
                    vDataTable = vGerenciadorTransacao.GetDataTable(vMySqlCommand);
                }
                // Returned after the manager is disposed at the end of the using block.
                return vDataTable;
            }
            catch (Exception vException)
            {
                // Sends the exception back to the caller; the finally block still disposes the
                // command.
                throw vException;
            }
            finally
            {
                // The command exists only if creation was reached, so the null check stops
                // disposal on a command that was never created.
                if (!ReferenceEquals(vMySqlCommand, null))
                {
                    vMySqlCommand.Dispose();
                }
            }
        }
        #endregion

    }
}
