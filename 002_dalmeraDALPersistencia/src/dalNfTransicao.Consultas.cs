/*
 * Builds and runs parameterised MySQL SELECT queries against the fat_BD connection and returns
 * each result as a DataTable, mostly over columns of NFTRANSICAO. Each method follows the same
 * path. It selects the connection and opens a MySQL transaction manager in a using block. It then
 * writes column, join, order and filter text into the class-level strings vFILTER, vINNERJOIN,
 * vORDERBY and vAND. Last, it creates a MySqlCommand from this.QuerySelect and binds one parameter
 * per placeholder it added. Those strings must be filled before QuerySelect is read, and every
 * conditional placeholder is bound under the same test that added it, so the two halves of each
 * method must change together.
 */
using System;
using System.Data;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNfTransicao
    {
        /// <summary>
        /// Obtém o total de registros encontrados segundo a busca
        /// </summary>
        /// <returns></returns>
        public DataTable Select(entidadeNfTransicao objNfTransicao)
        {
            // Declared outside the try so the finally block can see the command and the return
            // statement can see the table; all three stay null until their step runs.
            DataTable dtbRetorno = null;
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                // The connection target is set on a local ConexaoBD before the manager is
                // obtained, so this call runs first in every method of the file.
                ConexaoBD obj = new ConexaoBD();
                obj.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager once the table has been fetched, whether
                // the query succeeds or throws.
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Campos

                    // Appended with += rather than assigned, so each column name is added after
                    // whatever vFILTER already holds; each entry ends in a comma and a space.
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
                    // The last column has no trailing comma, so any column added after it needs a
                    // comma placed before it.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    #endregion Campos

                    #region Joins

                    // Assigned, not appended: this query adds no join or hint text and replaces
                    // any earlier value with a single space.
                    vINNERJOIN = " ";

                    #endregion Joins

                    #region Ordem

                    // No ordering or grouping for this query; the space replaces any earlier value
                    // of vORDERBY.
                    vORDERBY = " ";

                    #endregion Ordem

                    #region Filtros

                    // Zero means no filter on this column. For example, MESANO_REF 202401 appends
                    // "AND MESANO_REF = ?MESANO_REF ", while 0 appends only a space.
                    if (objNfTransicao.MESANO_REF != 0)
                    {
                        // Both branches leave the same clause at the end of vAND, because
                        // appending to an empty string gives the clause itself; the else branch
                        // just avoids reading an empty value.
                        if (vAND != string.Empty)
                            vAND += "AND MESANO_REF = ?MESANO_REF ";
                        else
                            vAND = "AND MESANO_REF = ?MESANO_REF ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.CONS_ID != 0)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND CONS_ID = ?CONS_ID ";
                        else
                            vAND = "AND CONS_ID = ?CONS_ID ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.UNID_ID != 0)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND UNID_ID = ?UNID_ID ";
                        else
                            vAND = "AND UNID_ID = ?UNID_ID ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    // An empty string means no filter on ZONA. The same test is repeated for
                    // LIVRO, CONTA and GRUPO, and the parameter block below uses it again.
                    if (objNfTransicao.ZONA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND ZONA = ?ZONA ";
                        else
                            vAND = "AND ZONA = ?ZONA ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.LIVRO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND LIVRO = ?LIVRO ";
                        else
                            vAND = "AND LIVRO = ?LIVRO ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.CONTA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND CONTA = ?CONTA ";
                        else
                            vAND = "AND CONTA = ?CONTA ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                    
                    if (objNfTransicao.GRUPO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND GRUPO = ?GRUPO ";
                        else
                            vAND = "AND GRUPO = ?GRUPO ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    #endregion Filtros

                    #region Parâmetros

                    // The command text is read only after every fragment above is in place. A
                    // placeholder left in the text with no bound value would make the query fail.
                    objCommand = new MySqlCommand(this.QuerySelect);
                    // Each numeric parameter is added under the same non-zero test as its clause,
                    // so the command never holds a parameter its SQL lacks, nor the reverse.
                    if (objNfTransicao.MESANO_REF != 0) { objCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF); }
                    if (objNfTransicao.CONS_ID != 0) { objCommand.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID); }
                    if (objNfTransicao.UNID_ID != 0) { objCommand.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID); }
                    // String filters are bound upper-cased. For example, ZONA "ab" is compared as
                    // "AB", so the stored values must match that case or rely on a
                    // case-insensitive collation.
                    if (objNfTransicao.ZONA != string.Empty) { objCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper()); }
                    if (objNfTransicao.LIVRO != string.Empty) { objCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper()); }
                    if (objNfTransicao.CONTA != string.Empty) { objCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper()); }
                    if (objNfTransicao.GRUPO != string.Empty) { objCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper()); }

                    #endregion Parâmetros

                    // The manager runs the command and returns the rows; the table stays valid
                    // after the manager is disposed at the end of the using block.
                    dtbRetorno = objGerenciadorTransacao.GetDataTable(objCommand);
                    
                }
                // Reached only when GetDataTable returns normally; any exception leaves through
                // the catch below instead.
                return dtbRetorno;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace kept; the finally
                // block still runs first.
                throw;
            }
            finally
            {
                // The command is disposed here rather than in the using block because it is
                // created partway through the try and may still be null if an earlier step threw.
                if (objCommand != null)
                    objCommand.Dispose();
            }
        }

        /// <summary>
        /// Obtém o total de registros encontrados segundo a busca
        /// </summary>
        /// <returns></returns>
        public DataTable Select_1(entidadeNfTransicao objNfTransicao)
        {
            DataTable dtbRetorno = null;
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD obj = new ConexaoBD();
                obj.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Campos

                    // Same column list as Select, appended in the same order to vFILTER.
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

                    #endregion Campos

                    #region Joins

                    vINNERJOIN = " ";

                    #endregion Joins

                    #region Ordem

                    vORDERBY = " ";

                    #endregion Ordem

                    #region Filtros

                    // FLGST is always filtered, with no empty or zero test, so a status value must
                    // be supplied on every call.
                    if (vAND != string.Empty)
                        vAND += "AND FLGST in (?FLGST) ";
                    else
                        vAND = "AND FLGST in (?FLGST) ";

                    // From here on the optional filters match Select, except that there is no
                    // MESANO_REF or GRUPO test.
                    if (objNfTransicao.CONS_ID != 0)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND CONS_ID = ?CONS_ID ";
                        else
                            vAND = "AND CONS_ID = ?CONS_ID ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.UNID_ID != 0)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND UNID_ID = ?UNID_ID ";
                        else
                            vAND = "AND UNID_ID = ?UNID_ID ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.ZONA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND ZONA = ?ZONA ";
                        else
                            vAND = "AND ZONA = ?ZONA ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.LIVRO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND LIVRO = ?LIVRO ";
                        else
                            vAND = "AND LIVRO = ?LIVRO ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    if (objNfTransicao.CONTA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND CONTA = ?CONTA ";
                        else
                            vAND = "AND CONTA = ?CONTA ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                    
                    #endregion Filtros

                    #region Parâmetros

                    // The parameter block mirrors the filter block: FLGST is bound
                    // unconditionally, and the rest only under their own tests.
                    objCommand = new MySqlCommand(this.QuerySelect);
                    // IN with a single placeholder binds one value, so the list holds exactly one
                    // upper-cased status. For example, "a" is compared as "A", and a
                    // comma-separated string stays one value.
                    objCommand.Parameters.AddWithValue("?FLGST", objNfTransicao.FLGST.ToString().ToUpper());
                    if (objNfTransicao.CONS_ID != 0) { objCommand.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID); }
                    if (objNfTransicao.UNID_ID != 0) { objCommand.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID); }
                    if (objNfTransicao.ZONA != string.Empty) { objCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper()); }
                    if (objNfTransicao.LIVRO != string.Empty) { objCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper()); }
                    if (objNfTransicao.CONTA != string.Empty) { objCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper()); }

                    #endregion Parâmetros

                    // Runs the filtered full-column query and returns its rows.
                    dtbRetorno = objGerenciadorTransacao.GetDataTable(objCommand);
                   
                }
                return dtbRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disposes the command even when the query throws.
                if (objCommand != null)
                    objCommand.Dispose();
            }
        }

        /// <summary>
        /// Obtém o total de registros encontrados segundo a busca
        /// </summary>
        /// <returns></returns>
        public DataTable Select_2(entidadeNfTransicao objNfTransicao)
        {
            DataTable dtbRetorno = null;
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD obj = new ConexaoBD();
                obj.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Campos

                    // MID is MySQL's one-based substring. The first four characters of ROTA become
                    // the ROTA column; for example, "12345678" yields "1234".
                    vFILTER += "DISTINCT MID(NFTRANSICAO.ROTA,1,4) AS ROTA,  ";
                    // Takes one character starting at position 3; for example, TA "ABCDE" yields
                    // "C".
                    vFILTER += "MID(NFTRANSICAO.TA,3,1) AS TA,  ";
                    // Counts the rows in each (ROTA prefix, TA character) group created by the
                    // GROUP BY below.
                    vFILTER += "COUNT(*) as qtde ";                

                    #endregion Campos

                    #region Joins

                    // Appends an index hint on KEYMESANO and KEYROTA to vINNERJOIN; it is text for
                    // the table reference, not a join.
                    vINNERJOIN += "USE INDEX(KEYMESANO, KEYROTA)  ";

                    #endregion Joins

                    #region Ordem

                    // Groups by the first two selected expressions: the four-character route and
                    // the single TA character.
                    vORDERBY += "GROUP BY 1, 2  ";
                    // Sorts by the TA character first and then by route, so rows for one TA value
                    // stay together.
                    vORDERBY += "ORDER BY 2 ASC, 1 ASC ";

                    #endregion Ordem

                    #region Filtros

                    // This is the only filter: rows for one MESANO value.
                    vAND += " AND NFTRANSICAO.MESANO = ?MESANO ";

                    #endregion Filtros

                    #region Parâmetros

                    objCommand = new MySqlCommand(this.QuerySelect);
                    // MESANO is bound as an upper-cased string here, while Select_4 binds the raw
                    // value.
                    objCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());

                    #endregion Parâmetros

                    // Each returned row holds a route prefix, a TA character and a count for the
                    // given MESANO.
                    dtbRetorno = objGerenciadorTransacao.GetDataTable(objCommand); 
                }
                return dtbRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                    objCommand.Dispose();
            }
        }

        /// <summary>
        /// Obtém o total de registros encontrados segundo a busca
        /// </summary>
        /// <returns></returns>
        public DataTable Select_3(entidadeNfTransicao objNfTransicao)
        {
            DataTable dtbRetorno = null;
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD obj = new ConexaoBD();
                obj.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Campos

                    // The leading spaces only pad the SQL text; each column is aliased to its own
                    // name.
                    vFILTER += "       NFTRANSICAO.ZONA    AS ZONA    , ";
                    vFILTER += "       NFTRANSICAO.LIVRO   AS LIVRO   , ";
                    vFILTER += "       NFTRANSICAO.CONTA   AS CONTA   , ";
                    vFILTER += "       NFTRANSICAO.CONS_ID AS CONS_ID , ";
                    vFILTER += "       NFTRANSICAO.UNID_ID AS UNID_ID , ";
                    vFILTER += "       NFTRANSICAO.ROTA_QUATRO AS ROTA_QUATRO, ";
                    // Sums VALORTOT across each group formed by the GROUP BY below.
                    vFILTER += "       SUM(NFTRANSICAO.VALORTOT) AS VALORTOT, ";
                    // This is a count of rows with a non-null NUMNF per group, aliased as NUMNF,
                    // not an invoice number.
                    vFILTER += "       COUNT(NFTRANSICAO.NUMNF) AS NUMNF ";

                    #endregion Campos

                    #region Joins

                    // No join text for this query; any earlier value of vINNERJOIN is replaced.
                    vINNERJOIN = " ";

                    #endregion Joins

                    #region Ordem

                    // Groups only by the first selected column, ZONA; the other plain columns take
                    // a value from some row in each group.
                    vORDERBY += " GROUP BY 1 ";

                    #endregion Ordem

                    #region Filtros

                    // The MESANO_REF filter is always applied, and its parameter below is always
                    // bound.
                    vAND += " AND  NFTRANSICAO.MESANO_REF = ?MESANO_REF ";

                    // MICRO_GERACAO 2 adds no micro-generation filter at all. Any other value
                    // picks between the two cases below.
                    if (objNfTransicao.MICRO_GERACAO != 2)
                    {
                        // For example, MICRO_GERACAO 1 with MICRO_GERACAO_DISTRIBUIDA 0 falls to
                        // the else branch and requires both columns to be 0.
                        if (objNfTransicao.MICRO_GERACAO == 1 && objNfTransicao.MICRO_GERACAO_DISTRIBUIDA == 1)
                        {
                            // Se ambos os flags são 1, filtra para incluir registros onde pelo menos um dos campos é 1
                            vAND += " AND (NFTRANSICAO.MICRO_GERACAO = 1 OR NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 1) ";
                        }
                        else
                        {
                            // Caso contrário, os campos devem ser 0
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO = 0 ";
                            // Both columns must be zero, so a row with either flag set is
                            // excluded.
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 0 ";
                        }
                        
                    }

                    // ROTA may hold several comma-separated routes. It is upper-cased and split
                    // here, and an empty ROTA gives no entries.
                    string[] rotas = objNfTransicao.ROTA != string.Empty ? objNfTransicao.ROTA.ToString().ToUpper().Split(',') : new string[0];
                    string rotaParametros = string.Empty;
                    // Builds one numbered placeholder per route; for example, three routes give
                    // "?ROTA0, ?ROTA1, ?ROTA2".
                    for (int i = 0; i < rotas.Length; i++)
                        rotaParametros += (i > 0 ? ", " : "") + "?ROTA" + i;

                    // Checks ROTA itself rather than the array, matching the test that produced
                    // it. Each route is compared with the first four characters of the stored
                    // ROTA.
                    if (objNfTransicao.ROTA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND MID(NFTRANSICAO.ROTA,1,4) IN ( " + rotaParametros + " ) ";
                        else
                            vAND = "AND MID(NFTRANSICAO.ROTA,1,4) IN ( " + rotaParametros + " ) ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    // ZONA, LIVRO and CONTA are filtered only as a set, and only when all three
                    // have non-blank text after Trim; if any is missing, none of the three filters
                    // applies.
                    if (objNfTransicao.ZONA.Trim().Length > 0 && objNfTransicao.LIVRO.Trim().Length > 0 && objNfTransicao.CONTA.Trim().Length > 0)
                    {
                        // Both branches append the same three clauses.
                        if (vAND != string.Empty)
                        {
                            vAND += " AND NFTRANSICAO.ZONA = ?ZONA ";
                            vAND += " AND NFTRANSICAO.LIVRO = ?LIVRO ";
                            vAND += " AND NFTRANSICAO.CONTA = ?CONTA ";
                        }
                        else
                        {
                            vAND += " AND NFTRANSICAO.ZONA = ?ZONA ";
                            vAND += " AND NFTRANSICAO.LIVRO = ?LIVRO ";
                            vAND += " AND NFTRANSICAO.CONTA = ?CONTA ";
                        } 
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                    
                    // An empty GRUPO adds no group filter, while any other value, even only
                    // spaces, adds one.
                    if (objNfTransicao.GRUPO != "")
                    {
                        vAND += " AND NFTRANSICAO.GRUPO = ?GRUPO ";
                    }
                    else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    #endregion Filtros

                    #region Parâmetros

                    objCommand = new MySqlCommand(this.QuerySelect);

                    // Bound unconditionally, matching the MESANO_REF clause above.
                    objCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF);

                    // Each route is trimmed and loses surrounding single or double quotes before
                    // binding. For example, "'1001', 1002" binds ?ROTA0 = "1001" and ?ROTA1 =
                    // "1002".
                    for (int i = 0; i < rotas.Length; i++)
                        objCommand.Parameters.AddWithValue("?ROTA" + i, rotas[i].Trim().Trim('\'', '"'));

                    // This repeats the three-field test from the filter block, so parameters are
                    // bound exactly when their clauses exist.
                    if (objNfTransicao.ZONA.Trim().Length > 0 && objNfTransicao.LIVRO.Trim().Length > 0 && objNfTransicao.CONTA.Trim().Length > 0)
                    {
                        objCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                        objCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                        objCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                    }
                    if (objNfTransicao.GRUPO != "")
                    {
                        // GRUPO is bound as given, without upper-casing, unlike GRUPO in Select
                        // and Select_4.
                        objCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO);
                    }

                    #endregion Parâmetros

                    // Each returned row carries a zone's grouped total of VALORTOT and its count
                    // of NUMNF for the chosen period.
                    dtbRetorno = objGerenciadorTransacao.GetDataTable(objCommand); 
                }
                return dtbRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                    objCommand.Dispose();
            }
        }

        /// <summary>
        /// Obtém o total de registros encontrados segundo a busca
        /// </summary>
        /// <returns></returns>
        public DataTable Select_4(entidadeNfTransicao objNfTransicao)
        {
            DataTable dtbRetorno = null;
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD obj = new ConexaoBD();
                obj.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Campos

                    // Same full column list as Select, appended to vFILTER.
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

                    #endregion Campos

                    #region Joins

                    vINNERJOIN = " ";

                    #endregion Joins

                    #region Ordem

                    // Assigned, not appended. It groups the full column list by its first column,
                    // NUMNF.
                    vORDERBY = "GROUP BY 1 ";

                    #endregion Ordem

                    #region Filtros

                    // AGENCIA carries the comparison operator for FATURA_COMPLEMENTAR, not an
                    // agency value, and surrounding spaces are removed.
                    string operador = objNfTransicao.AGENCIA.ToString().Trim();
                    // The operator goes into the SQL text directly, so only these listed strings
                    // are kept. For example, " >= " becomes ">=", while "LIKE" or an empty value
                    // falls back to "=".
                    if (Array.IndexOf(new[] { "=", "<>", "!=", ">", "<", ">=", "<=", "<=>" }, operador) < 0)
                        operador = "=";

                    // MESANO and GRUPO are always filtered, so both must be supplied on every
                    // call.
                    vAND += "   AND  MESANO = ?MESANO ";
                    vAND += "   AND GRUPO = ?GRUPO ";
                    // "<=>" is MySQL's null-safe equality, which treats two NULLs as equal. The
                    // value on the right is always bound as a parameter.
                    vAND += "   AND FATURA_COMPLEMENTAR " + operador +  " ?FATURA_COMPLEMENTAR ";
                    #endregion Filtros

                    #region Parâmetros

                    objCommand = new MySqlCommand(this.QuerySelect);

                    objCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO);
                    objCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    // The raw value is bound with no upper-casing, and it is compared with
                    // whichever operator was kept above.
                    objCommand.Parameters.AddWithValue("?FATURA_COMPLEMENTAR", objNfTransicao.FATURA_COMPLEMENTAR);

                    #endregion Parâmetros

                    // Returns the rows for the given MESANO and GRUPO whose FATURA_COMPLEMENTAR
                    // meets the chosen comparison.
                    dtbRetorno = objGerenciadorTransacao.GetDataTable(objCommand);
                }
                return dtbRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                    objCommand.Dispose();
            }
        }
    }
}
