/*
 * Reads invoice rows through four query methods of the partial class dalNf. Each method builds a
 * SELECT by setting the shared instance fields vFILTER (returned columns), vINNERJOIN, vORDERBY
 * and vAND (extra WHERE conditions), creates a MySqlCommand from QuerySelect, binds values taken
 * from an entidadeNf, and passes the command to a MySql transaction manager whose GetDataTable
 * returns the rows. Every call first points ConexaoBD at fat_BD, then opens the manager in a using
 * block and disposes the command in finally, so both are released even when the query throws, and
 * exceptions reach the caller unchanged. The methods differ only in filters, ordering and row
 * limits. Because the fragments live in fields rather than locals, they must all be set before
 * QuerySelect is read.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {        
        /// <summary>
        /// Método que retorna os dados da Nota no Select do número 16 (extrato NF)
        ///
        /// Ele também verifica qual dado não é nulo e filtra o Select
        /// 
        /// Dados da tabela selecionada: Solvilio_NF
        /// </summary>
        /// <param name="objNf">
        /// Parâmetros de entrada do método: 
        /// CONS_ID - Código do Consumidor
        /// UNID_ID - Código da Unidade
        /// ZONA - Zona da inscrição
        /// LIVRO - Livro da inscrição
        /// CONTA - Conta da inscrição
        /// </param>
        /// <returns>
        /// Retorna os dados da tabela de Nota Fiscal (fat_nf) conforme os parâmetros definidos
        /// </returns>
        public DataTable Select_16(ENTIDADE.entidadeNf objNf)
        {
            // Holds whatever GetDataTable produces; since exceptions are rethrown, a failed query
            // never reaches the return with this value.
            DataTable retorno = null;

            // Declared outside the try so the finally block can reach it; it stays null if
            // anything fails before the command is created.
            MySqlCommand msCommand = null;
            // Declared here because the using statement assigns it; the using block, not the
            // finally, disposes it.
            IGerenciadorTransacao gerenciadorTrans = null;
            // The try exists so the finally block can dispose the command on every path,
            // successful or not.
            try
            {
                // A fresh connection helper is created on every call; nothing from it is kept
                // between calls.
                ConexaoBD conexao = new ConexaoBD();
                // Selects the fat_BD database before the transaction manager is requested from the
                // factory.
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager when the query finishes or throws.
                using (gerenciadorTrans = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //Campos que serão retornados
                    vFILTER += "NUMNF, ";
                    // Column names are appended in SELECT order, each ending in a comma and a
                    // space so the next name can follow directly.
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
                    // The last column has no trailing comma; appending another column after it
                    // requires adding a comma here, or the SELECT list becomes invalid.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    // Assigned rather than appended; a single space means the query has no join.
                    vINNERJOIN = " ";                    
                    // Newest reference month first. The LIMIT row count is not fixed but bound
                    // from the ?MESANO_REF parameter, so objNf.MESANO_REF acts as the maximum
                    // number of rows; for example, MESANO_REF = 12 yields at most the 12 rows with
                    // the highest MESANO_REF.
                    vORDERBY = "ORDER BY MESANO_REF DESC LIMIT 0, " + "?MESANO_REF " + " ";
                    // Rows whose FLGST is 'C' are excluded no matter which filters the caller
                    // sets.
                    vAND += " AND FLGST NOT IN ('C') ";

                    //Condição e filtro conforme o parâmetro enviado
                    if (objNf.CONS_ID != 0)
                    {
                        // A zero CONS_ID means no consumer filter; a nonzero value adds an
                        // equality condition whose placeholder is bound further down under the
                        // same test.
                        if (!String.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND CONS_ID = ?CONS_ID ";
                        }
                        else
                        {
                            vAND = "AND CONS_ID = ?CONS_ID ";
                        }
                    }
                    else if (!String.IsNullOrEmpty(vAND))
                    {
                        // With the filter absent only a space is appended, leaving the WHERE
                        // conditions unchanged.
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // UNID_ID follows the same rule as CONS_ID: zero skips the filter, any other
                    // value restricts to that unit.
                    if (objNf.UNID_ID != 0)
                    {
                        if (!String.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND UNID_ID = ?UNID_ID ";
                        }
                        else
                        {
                            vAND = "AND UNID_ID = ?UNID_ID ";
                        }
                    }
                    else if (!String.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // String filters are skipped when null or empty; a whitespace-only value still
                    // counts as set and is bound after uppercasing.
                    if (!String.IsNullOrEmpty(objNf.ZONA))
                    {
                        if (!String.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            vAND = "AND ZONA = ?ZONA ";
                        }
                    }
                    else if (!String.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // LIVRO is optional in the same way as ZONA and is combined with it by AND
                    // when both are given.
                    if (!String.IsNullOrEmpty(objNf.LIVRO))
                    {
                        if (!String.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            vAND = "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else if (!String.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // CONTA completes the optional filters; with all five unset, only the FLGST
                    // exclusion and the row limit apply.
                    if (!String.IsNullOrEmpty(objNf.CONTA))
                    {
                        if (!String.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            vAND = "AND CONTA = ?CONTA ";
                        }
                    }
                    else if (!String.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // QuerySelect is read only now, after vFILTER, vINNERJOIN, vORDERBY and vAND
                    // have all been set.
                    msCommand = new MySqlCommand(QuerySelect);
                    // Always bound, because the ORDER BY clause references ?MESANO_REF for its
                    // LIMIT count whether or not any filter is set.
                    msCommand.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    // Each test here must match the one that added the placeholder to vAND; a
                    // placeholder without a parameter, or a parameter without a placeholder, would
                    // break or change the query.
                    if (objNf.CONS_ID != 0)
                    {
                        msCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    }
                    if (objNf.UNID_ID != 0)
                    {
                        msCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    }
                    if (!String.IsNullOrEmpty(objNf.ZONA))
                    {
                        // The value is uppercased before binding, so a ZONA of "ab" is sent as
                        // "AB"; LIVRO and CONTA below are treated the same way.
                        msCommand.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    }
                    if (!String.IsNullOrEmpty(objNf.LIVRO))
                    {
                        msCommand.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    }
                    if (!String.IsNullOrEmpty(objNf.CONTA))
                    {
                        msCommand.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    }
                    // Runs the command through the manager and receives the result rows as a
                    // DataTable.
                    retorno = gerenciadorTrans.GetDataTable(msCommand);
                }
                // Returned after the using block has disposed the manager; a DataTable holds its
                // rows in memory, so it stays readable.
                return retorno;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; no logging or wrapping happens here.
                throw;
            }
            finally
            {
                // The command is null when the failure happened before it was created.
                if (msCommand != null)
                {
                    msCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Método que retorna os dados da Nota no Select do número 17 (extrato NF)
        /// 
        /// Dados da tabela selecionada: Solvilio_NF
        /// </summary>
        /// <param name="objNf">
        /// Parâmetros de entrada do método:
        /// CONS_ID - Código do Consumidor
        /// UNID_ID - Código da Unidade
        /// FATURA_COMPLEMENTAR - Código da Fatura Complementar
        /// GRUPO - Grupo (A/B)
        /// </param>
        /// <returns>
        /// Retorna os dados da tabela de Nota Fiscal (fat_nf) conforme os parâmetros definidos
        /// </returns>
        public DataTable Select_17(ENTIDADE.entidadeNf objNf)
        {
            // Same result handling as Select_16: the table from GetDataTable is returned
            // unchanged.
            DataTable retorno = null;

            // Kept outside the try for disposal in finally.
            MySqlCommand msCommand = null;
            IGerenciadorTransacao gerenciadorTrans = null;
            try
            {
                ConexaoBD conexao = new ConexaoBD();
                // The fat_BD database is selected before the manager is requested, in the same
                // order as the other methods.
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // Disposes the manager when the block ends, even on an exception.
                using (gerenciadorTrans = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //Campos que serão retornados
                    vFILTER += "NUMNF, ";
                    // Same column list as Select_16; the lists are separate literals, so a change
                    // to one is not reflected in the others.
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
                    // No trailing comma after the final column; keep that when adding columns.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    // No join and no ORDER BY, so the row order is whatever the database returns
                    // and no row limit applies.
                    vINNERJOIN = " ";                    
                    vORDERBY =  " ";
                    // All four conditions are appended unconditionally, so a zero CONS_ID or
                    // UNID_ID is matched literally instead of being skipped as in Select_16.
                    vAND += "AND CONS_ID = ?CONS_ID ";
                    vAND += "AND UNID_ID = ?UNID_ID ";
                    vAND += "AND FATURA_COMPLEMENTAR = ?FATURA_COMPLEMENTAR ";
                    vAND += "AND GRUPO = ?GRUPO ";

                    msCommand = new MySqlCommand(QuerySelect);
                    // Every placeholder added above gets a parameter here, with no conditional
                    // tests.
                    msCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    msCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    // FATURA_COMPLEMENTAR is bound as it is, without conversion.
                    msCommand.Parameters.AddWithValue("?FATURA_COMPLEMENTAR", objNf.FATURA_COMPLEMENTAR);
                    // GRUPO is converted with ToString and uppercased, so "a" is sent as "A".
                    msCommand.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    // Runs the fully bound command and keeps its rows.
                    retorno = gerenciadorTrans.GetDataTable(msCommand);
                }
                // Returned after the manager is disposed.
                return retorno;
            }
            catch (Exception)
            {
                // Exceptions propagate unchanged to the caller.
                throw;
            }
            finally
            {
                // Skipped when the command was never created.
                if (msCommand != null)
                {
                    msCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Método que retorna os dados da Nota no Select do número 18 (extrato NF)
        /// 
        /// Dados da tabela selecionada: Solvilio_NF
        /// </summary>
        /// <param name="objNf">
        /// Parâmetros de entrada do método:
        /// ZONA - Zona da inscrição
        /// LIVRO - Livro da inscrição
        /// CONTA - Conta da inscrição
        /// CONS_ID - Código do Consumidor
        /// UNID_ID - Código da Unidade
        /// FLGST - Flag status 
        /// </param>
        /// <returns>
        /// Retorna os dados da tabela de Nota Fiscal (fat_nf) conforme os parâmetros definidos
        /// </returns>
        public DataTable Select_18(ENTIDADE.entidadeNf objNf)
        {
            // Assigned only by GetDataTable below.
            DataTable retorno = null;

            // Kept outside the try so finally can dispose it.
            MySqlCommand msCommand = null;
            IGerenciadorTransacao gerenciadorTrans = null;
            try
            {
                ConexaoBD conexao = new ConexaoBD();
                // The fat_BD database is selected before the manager is requested.
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block releases the manager on every path.
                using (gerenciadorTrans = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //Campos que serão retornados
                    vFILTER += "NUMNF, ";
                    // Same columns as the other methods, in the same order.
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
                    // Final column without a comma.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    // No join for this query.
                    vINNERJOIN = " ";
                    // Oldest reference month first and at most 6 rows, a fixed count unlike the
                    // parameter-driven limit of Select_16.
                    vORDERBY = "ORDER BY MESANO_REF ASC LIMIT 0, " +  "6"  + " ";
                    // Six required equality conditions; FLGST is matched exactly here rather than
                    // excluded.
                    vAND += "AND ZONA = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";
                    vAND += "AND CONS_ID = ?CONS_ID ";
                    vAND += "AND UNID_ID = ?UNID_ID ";
                    vAND += "AND FLGST = ?FLGST ";

                    msCommand = new MySqlCommand(QuerySelect);
                    // ZONA, LIVRO and CONTA are strings dereferenced directly, so a null value
                    // throws NullReferenceException before the query runs; an empty string is
                    // bound as given.
                    msCommand.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    msCommand.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    msCommand.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    // Numeric keys are bound as they are, so zero is matched literally.
                    msCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    msCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    // FLGST is uppercased, so a status given in lowercase is sent in uppercase.
                    msCommand.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    // Runs the query with all six parameters bound.
                    retorno = gerenciadorTrans.GetDataTable(msCommand);
                }
                // At most six rows, per the LIMIT above.
                return retorno;
            }
            catch (Exception)
            {
                // Rethrown unchanged.
                throw;
            }
            finally
            {
                // Null when creation of the command was never reached.
                if (msCommand != null)
                {
                    msCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Método que retorna os dados da Nota no Select do número 19 (extrato NF)
        /// 
        /// Dados da tabela selecionada: Solvilio_NF
        /// </summary>
        /// <param name="objNf">
        /// Parâmetros de entrada do método:
        /// CONS_ID - Código do Consumidor
        /// UNID_ID - Código da Unidade
        /// MESANO - Mês e Ano
        /// FLGST - Flag status 
        /// GRUPO - Grupo (A/B)
        /// FATURA_FINAL - Fatura final
        /// </param>
        /// <returns>
        /// Retorna os dados da tabela de Nota Fiscal (fat_nf) conforme os parâmetros definidos
        /// </returns>
        public DataTable Select_19(ENTIDADE.entidadeNf objNf)
        {
            // Filled only by GetDataTable.
            DataTable retorno = null;

            // Kept outside the try so finally can dispose it.
            MySqlCommand msCommand = null;
            IGerenciadorTransacao gerenciadorTrans = null;
            try
            {
                ConexaoBD conexao = new ConexaoBD();
                // The fat_BD database is selected before the manager is requested.
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager on every path.
                using (gerenciadorTrans = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //Campos que serão retornados
                    vFILTER += "NUMNF, ";
                    // Same column list as the other three methods.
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
                    // Final column without a trailing comma.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    // No join for this query.
                    vINNERJOIN = " ";                    
                    // No ordering and no row limit.
                    vORDERBY =  " ";
                    // NOT IN with one bound parameter excludes exactly one FLGST value; a
                    // comma-separated string would be compared as one literal, not split into
                    // several values.
                    vAND += "AND FLGST NOT IN (?FLGST) ";
                    vAND += "AND CONS_ID = ?CONS_ID ";
                    vAND += "AND UNID_ID = ?UNID_ID ";
                    // MESANO and GRUPO must both match, so only rows for that one MESANO value
                    // within that GRUPO are returned.
                    vAND += "AND MESANO = ?MESANO ";                    
                    vAND += "AND GRUPO = ?GRUPO ";
                    // FATURA_FINAL must equal the caller's value exactly.
                    vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";

                    msCommand = new MySqlCommand(QuerySelect);
                    // The connector binds parameters by name, so the order of these calls does not
                    // have to follow the order of the conditions.
                    msCommand.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    msCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    msCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    // MESANO is uppercased before binding, like the other string values.
                    msCommand.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());
                    msCommand.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    // FATURA_FINAL is bound without conversion, unlike the string fields, which
                    // are uppercased.
                    msCommand.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);
                    // Runs the query with all six parameters bound.
                    retorno = gerenciadorTrans.GetDataTable(msCommand);
                }
                // Returned after the manager has been disposed.
                return retorno;
            }
            catch (Exception)
            {
                // Rethrown unchanged so callers see the original error.
                throw;
            }
            finally
            {
                // Null when the failure happened before the command was created.
                if (msCommand != null)
                {
                    // Releases the command on success and on failure alike.
                    msCommand.Dispose();
                }
            }
        }
    }
}
