/*
 * Reads rows from the fat_BD MySQL database through six differently filtered queries, each
 * returning its rows as a DataTable. Every public method takes the same path: it selects the
 * fat_BD connection, opens a MySQL transaction manager, appends a column list to vFILTER and
 * conditions to vAND, and sets vINNERJOIN and vORDERBY. It then reads QuerySelect into a
 * MySqlCommand, binds values from the entidadeNf argument and passes the command to GetDataTable.
 * vFILTER and vAND are shared instance fields extended with +=, so any text they already held
 * stays in front of what a call adds. Select_23 alone puts caller-supplied text into the SQL, and
 * only after OperadorComparacao accepts it.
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
        /// Returns the rows for one ZONA, LIVRO, CONTA, MESANO, GRUPO and FATURA_FINAL whose FLGST
        /// is none of the comma-separated codes in objNf.FLGST. The codes are upper-cased, and each
        /// may carry spaces or quote characters around it.
        /// </summary>
        public DataTable Select_19_1(entidadeNf objNf)
        {
            // These three locals are declared outside the try so the finally block can dispose
            // cmmSql, and so objPersistencia can be the target of the using statement below.
            DataTable Tabela = null;
            MySqlCommand cmmSql = null;
            IGerenciadorTransacao objPersistencia = null;
            try
            {
                // A new ConexaoBD is set to fat_BD before the transaction manager is obtained, and
                // this object is not used again afterwards.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager whether GetDataTable returns or throws.
                // Tabela is kept in a local so it can be returned after the block has closed.
                using (objPersistencia = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Colunas Filtro
                    // This is the column list for the select. Every entry except the last ends
                    // with a comma, so a column added after FATURA_COMPLEMENTAR needs a comma
                    // moved onto that entry.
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
                    #endregion

                    #region Colunas inner JOIN
                    // This is assigned, not appended, so a blank string replaces whatever an
                    // earlier call left in the field; the query has no join.
                    vINNERJOIN = " ";
                    #endregion

                    #region Colunas ORDER_BY
                    // Also assigned rather than appended, so no sorting carried over from another
                    // call applies here.
                    vORDERBY = " ";
                    #endregion

                    #region SQL Filtro
                    // Example: an FLGST of c, 'x' becomes C, 'X' and splits into "C" and " 'X'",
                    // which are cleaned further when they are bound below.
                    string[] vFlgst = objNf.FLGST.ToString().ToUpper().Split(',');
                    string vFlgstParametros = "";
                    // Builds one numbered placeholder per code. Three codes give ?FLGST0, ?FLGST1,
                    // ?FLGST2, and the binding loop further down runs over the same array, so
                    // names and values line up.
                    for (int i = 0; i < vFlgst.Length; i++)
                    {
                        vFlgstParametros += (i > 0 ? ", " : "") + "?FLGST" + i;
                    }
                    // Placeholders inside NOT IN keep the codes out of the SQL text while still
                    // allowing any number of them. Each condition starts with AND and ends with a
                    // space, so the pieces join without further separators.
                    vAND = vAND + "AND FLGST NOT IN (" + vFlgstParametros + ") ";
                    vAND += "AND ZONA = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";
                    vAND += "AND MESANO = ?MESANO ";
                    vAND += "AND GRUPO = ?GRUPO ";
                    vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";
                    #endregion

                    // QuerySelect is read only after vFILTER, vINNERJOIN, vORDERBY and vAND have
                    // been set for this call, so keep it after them.
                    cmmSql = new MySqlCommand(QuerySelect);
                    for (int i = 0; i < vFlgst.Length; i++)
                    {
                        // Trim() first removes surrounding spaces, then Trim('\'', '"') strips
                        // quote characters. The cleaned " 'X'" from the example therefore binds as
                        // X.
                        cmmSql.Parameters.AddWithValue("?FLGST" + i, vFlgst[i].Trim().Trim('\'', '"'));
                    }
                    // ZONA, LIVRO, CONTA, MESANO and GRUPO are bound as upper-cased strings,
                    // whatever their type on the entity.
                    cmmSql.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    cmmSql.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    cmmSql.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    cmmSql.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());
                    cmmSql.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    // FATURA_FINAL is bound with its own type and without string conversion.
                    cmmSql.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);

                    // The command runs through the manager opened by the using statement.
                    Tabela = objPersistencia.GetDataTable(cmmSql);
                }
                return Tabela;
            }
            catch (Exception)
            {
                // A bare throw passes the exception up unchanged with its original stack trace,
                // and the finally block still runs.
                throw;
            }
            finally
            {
                // cmmSql is still null if anything failed before the command was created, so this
                // check keeps the finally block from throwing a NullReferenceException.
                if (cmmSql != null)
                {
                    cmmSql.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the rows with the given NUMNF in the given MESANO and GRUPO, using the same
        /// column list as Select_19_1.
        /// </summary>
        public DataTable Select_20(entidadeNf objNf)
        {
            DataTable Tabela = null;
            MySqlCommand cmmSql = null;
            IGerenciadorTransacao objPersistencia = null;
            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objPersistencia = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Colunas Filtro
                    // The column list matches Select_19_1 entry for entry, so a change to one
                    // usually needs the same change here.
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
                    #endregion

                    #region Colunas inner JOIN
                    // This is assigned blank for the same reason as in Select_19_1, so no join
                    // from an earlier call carries over.
                    vINNERJOIN = " ";
                    #endregion

                    #region Colunas ORDER_BY
                    vORDERBY = " ";
                    #endregion

                    #region SQL Filtro
                    // These are three equality conditions with no operator or list built from
                    // input.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO = ?MESANO ";
                    vAND += "AND GRUPO = ?GRUPO ";
                    #endregion

                    cmmSql = new MySqlCommand(QuerySelect);
                    // NUMNF is bound with its own type, while MESANO and GRUPO are converted to
                    // upper-cased strings.
                    cmmSql.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    cmmSql.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());
                    cmmSql.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());

                    // Tabela stays null only if GetDataTable itself returns null.
                    Tabela = objPersistencia.GetDataTable(cmmSql);
                }
                return Tabela;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmmSql != null)
                {
                    cmmSql.Dispose();
                }
            }
        }

        /// <summary>
        /// Matches rows on CANCELADA_NUMNF and CANCELADA_MESANO within one GRUPO, rather than on
        /// the row's own NUMNF and MESANO; otherwise it is the same query as Select_20.
        /// </summary>
        public DataTable Select_21(entidadeNf objNf)
        {
            DataTable Tabela = null;
            MySqlCommand cmmSql = null;
            IGerenciadorTransacao objPersistencia = null;
            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objPersistencia = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Colunas Filtro
                    // The column list is the same as in Select_19_1 and Select_20.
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
                    #endregion

                    #region Colunas inner JOIN
                    // Assigned blank so that no join from an earlier call remains.
                    vINNERJOIN = " ";
                    #endregion

                    #region Colunas ORDER_BY
                    vORDERBY = " ";
                    #endregion

                    #region SQL Filtro
                    // The filter is on the CANCELADA_ pair, not on NUMNF and MESANO.
                    vAND += "AND CANCELADA_NUMNF = ?CANCELADA_NUMNF ";
                    vAND += "AND CANCELADA_MESANO = ?CANCELADA_MESANO ";
                    vAND += "AND GRUPO = ?GRUPO ";
                    #endregion

                    cmmSql = new MySqlCommand(QuerySelect);
                    // CANCELADA_NUMNF keeps its own type, while CANCELADA_MESANO and GRUPO become
                    // upper-cased strings, mirroring how Select_20 binds NUMNF, MESANO and GRUPO.
                    cmmSql.Parameters.AddWithValue("?CANCELADA_NUMNF", objNf.CANCELADA_NUMNF);
                    cmmSql.Parameters.AddWithValue("?CANCELADA_MESANO", objNf.CANCELADA_MESANO.ToString().ToUpper());
                    cmmSql.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());

                    Tabela = objPersistencia.GetDataTable(cmmSql);
                }
                return Tabela;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmmSql != null)
                {
                    cmmSql.Dispose();
                }
            }
        }

        /// <summary>
        /// Filters on NUMNF alone, so it can return several rows when the same number appears under
        /// different MESANO or GRUPO values. Its column list adds CODBARRA_IMAGEM and UF to the one
        /// used by Select_19_1 to Select_21.
        /// </summary>
        public DataTable Select_22(entidadeNf objNf)
        {
            DataTable Tabela = null;
            MySqlCommand cmmSql = null;
            IGerenciadorTransacao objPersistencia = null;
            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objPersistencia = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Colunas Filtro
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
                    // CODBARRA_IMAGEM is selected only by this method.
                    vFILTER += "CODBARRA_IMAGEM, ";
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
                    // The comma sits here instead of on the last entry because UF follows
                    // FATURA_COMPLEMENTAR.
                    vFILTER += "FATURA_COMPLEMENTAR,  ";
                    vFILTER += "UF  "; 
                    #endregion

                    #region Colunas inner JOIN
                    vINNERJOIN = " ";
                    #endregion

                    #region Colunas ORDER_BY
                    vORDERBY = " ";
                    #endregion

                    #region SQL Filtro
                    // This is the only condition, with no MESANO or GRUPO restriction.
                    vAND += "AND NUMNF = ?NUMNF ";
                    #endregion

                    cmmSql = new MySqlCommand(QuerySelect);
                    // NUMNF is bound with its own type, as in Select_20.
                    cmmSql.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);

                    Tabela = objPersistencia.GetDataTable(cmmSql);
                }
                return Tabela;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmmSql != null)
                {
                    cmmSql.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the distinct route prefixes for one MESANO and GRUPO, sorted ascending. The
        /// comparison operator for FATURA_COMPLEMENTAR comes from objNf.AGENCIA instead of being
        /// fixed in the code.
        /// </summary>
        public DataTable Select_23(entidadeNf objNf)
        {
            DataTable Tabela = null;
            MySqlCommand cmmSql = null;
            IGerenciadorTransacao objPersistencia = null;
            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objPersistencia = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Colunas Filtro
                    // LEFT(ROTA, 4) keeps the first four characters and CAST turns them into a
                    // number. A ROTA of 0012345 yields 12, and every route sharing those four
                    // characters collapses into one row under DISTINCT.
                    vFILTER += " DISTINCT CAST(LEFT(ROTA ,4) AS DECIMAL) AS ROTA  ";
                    #endregion

                    #region Colunas inner JOIN
                    vINNERJOIN = " ";
                    #endregion

                    #region Colunas ORDER_BY
                    // MySQL resolves ROTA here to the numeric alias from the select list, so
                    // prefixes sort as numbers, with 9 before 10.
                    vORDERBY = "ORDER BY ROTA ASC  ";
                    #endregion

                    #region SQL Filtro
                    vAND += "   AND  MESANO = ?MESANO ";
                    vAND += "   AND GRUPO = ?GRUPO ";
                    // An operator cannot be a bound parameter, so it is spliced into the SQL text,
                    // but only after OperadorComparacao accepts it. If OperadorComparacao throws,
                    // vFILTER, vORDERBY and the MESANO and GRUPO conditions have already been
                    // added to the shared fields, and no command is created.
                    vAND += "   AND FATURA_COMPLEMENTAR " + OperadorComparacao(objNf.AGENCIA.ToString()) + " ?FATURA_COMPLEMENTAR ";
                    #endregion

                    cmmSql = new MySqlCommand(QuerySelect);
                    // MESANO is bound as the raw value here, without the ToString().ToUpper() that
                    // the other methods apply.
                    cmmSql.Parameters.AddWithValue("?MESANO", objNf.MESANO);
                    cmmSql.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    // The value is compared using whichever operator AGENCIA supplied, so with
                    // LIKE it acts as a pattern.
                    cmmSql.Parameters.AddWithValue("?FATURA_COMPLEMENTAR", objNf.FATURA_COMPLEMENTAR);

                    Tabela = objPersistencia.GetDataTable(cmmSql);
                }
                return Tabela;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmmSql stays null when OperadorComparacao rejected the operator, so in that case
                // nothing is disposed.
                if (cmmSql != null)
                {
                    cmmSql.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the trimmed operator when, compared case-insensitively, it is one of the listed
        /// MySQL comparison operators; otherwise it throws ArgumentException naming the operador
        /// parameter. Null becomes an empty string and is rejected. Example: " like " trims to
        /// "like", matches as "LIKE", and is returned as "like". "not  like" with two inner spaces
        /// matches no case and throws.
        /// </summary>
        private static string OperadorComparacao(string operador)
        {
            string op = (operador ?? string.Empty).Trim();
            // Upper-casing only the switch key lets lower-case LIKE, IS and NOT forms pass without
            // changing the returned text.
            switch (op.ToUpperInvariant())
            {
                case "=":
                case "<>":
                case "!=":
                case "<":
                case ">":
                case "<=":
                case ">=":
                // <=> is MySQL's null-safe equality, which is true when both sides are NULL.
                case "<=>":
                case "LIKE":
                case "NOT LIKE":
                case "IS":
                case "IS NOT":
                    // Returns op rather than the upper-cased copy, so the caller's letter case
                    // reaches the SQL; MySQL reads these keywords without regard to case.
                    return op;
            }
            // This is reached for every value not listed above, including an empty string.
            throw new ArgumentException("Operador de comparação inválido.", "operador");
        }

        /// <summary>
        /// Returns NUMNF and DATAPAG for every row paid on or after the day in objNf.DATAPAG, with
        /// no MESANO or GRUPO filter.
        /// </summary>
        public DataTable Select_24(entidadeNf objNf)
        {
            DataTable Tabela = null;
            MySqlCommand cmmSql = null;
            IGerenciadorTransacao objPersistencia = null;
            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objPersistencia = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    #region Colunas Filtro
                    // Only two columns are selected, unlike the full lists in Select_19_1 to
                    // Select_22.
                    vFILTER += "NUMNF, ";
                    vFILTER += "DATAPAG ";
                    #endregion

                    #region Colunas inner JOIN
                    // Assigned blank so that no join or sort left by another call carries over.
                    vINNERJOIN = " ";
                    #endregion

                    #region Colunas ORDER_BY
                    vORDERBY = " ";
                    #endregion

                    #region SQL Filtro
                    // Excludes MySQL's zero date, which a date column can hold in place of a real
                    // date.
                    vAND += "AND  DATAPAG <> '0000-00-00'  ";
                    vAND += "AND  DATAPAG >= ?DATAPAG ";
                    #endregion

                    cmmSql = new MySqlCommand(QuerySelect);
                    // .Date sets the time to midnight, so a value taken at 14:30 still matches
                    // rows paid earlier that same day.
                    cmmSql.Parameters.AddWithValue("?DATAPAG", objNf.DATAPAG.Date);

                    Tabela = objPersistencia.GetDataTable(cmmSql);
                }
                return Tabela;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmmSql != null)
                {
                    cmmSql.Dispose();
                }
            }
        }
    }
}
