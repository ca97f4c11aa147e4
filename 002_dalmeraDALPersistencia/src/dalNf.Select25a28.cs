/*
 * Reads invoice rows from the MySQL billing database through several query methods on the partial
 * dalNf class, all built the same way. Each method points a ConexaoBD at fat_BD and gets a
 * transaction manager from the factory. It then fills the shared query fragments: vFILTER holds
 * the columns, vINNERJOIN and vORDERBY the join and tail, and vAND the extra conditions. It builds
 * a MySqlCommand from QuerySelect, binds one parameter per placeholder from the entidadeNf
 * argument and returns the DataTable from GetDataTable. Because the fragments are class members
 * rather than locals, they must be filled before QuerySelect is read, and errors are rethrown
 * unchanged while the command is disposed on every path.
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
        /// Returns the full column list for invoices matching zone, book, account, reference month,
        /// ANOMES_FAT, consumer, unit, group and FATURA_FINAL, with the FLGMEDFAT condition chosen
        /// from the entity. Every equality filter is always applied, so each of those entity values
        /// must hold what the stored rows hold; no filter is dropped for an empty value.
        /// </summary>
        public DataTable Select_25(entidadeNf objNf)
        {
            // Stays null if anything throws before GetDataTable returns; it reaches the caller
            // only through the return, which runs only on success.
            DataTable dt = null;
            // Declared outside the try so the finally block can dispose it whether or not the
            // query ran.
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                // The connection target is set to fat_BD before the manager is requested from the
                // factory; the ConexaoBD object is not used again in this method.
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the query finishes or throws; gConn is
                // declared outside the block only to allow the assignment here.
                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
                    // Appending with += keeps whatever vFILTER already holds in front of these
                    // columns. The last column has no trailing comma, so the select list closes
                    // cleanly, and unlike Select_27 this list has no CODBARRA_IMAGEM.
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
                    #region FROM
                    #endregion
                    #region INNERJOIN
                    // Plain assignment, not append, so the join and order fragments become a
                    // single space: no joins and no ORDER BY, which leaves row order unspecified
                    // by SQL.
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    vORDERBY = " ";
                    #endregion
                    #region AND
                    // Each condition starts with AND and ends with a space, so consecutive
                    // fragments concatenate into valid SQL without further separators.
                    vAND += "AND ZONA = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";
                    vAND += "AND MESANO_REF = ?MESANO_REF ";
                    // ANOMES_FAT is filtered on here but is not among the returned columns above.
                    vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                    vAND += "AND MESANO = ?MESANO ";
                    vAND += "AND CONS_ID = ?CONS_ID ";
                    vAND += "AND UNID_ID = ?UNID_ID ";
                    vAND += "AND GRUPO = ?GRUPO ";

                    // The entity flag is compared with the string "2". With "2" only rows whose
                    // FLGMEDFAT is 'S' are kept, and any other value, including null or "S", keeps
                    // rows whose FLGMEDFAT is not 'S'. Under SQL comparison rules, rows with a
                    // NULL FLGMEDFAT match neither branch.
                    if (objNf.FLGMEDFAT == "2")
                    {
                        vAND += "AND FLGMEDFAT = 'S' ";
                    }
                    else
                    {
                        vAND += "AND FLGMEDFAT <> 'S' ";
                    }

                    if (objNf.FATURA_FINAL == 1)
                    {
                        vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";
                    }
                    else
                    {
                        vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";
                    }
                    #endregion

                    // The command text is read from QuerySelect only after every fragment above is
                    // in place, so a new condition must be appended before this line and its
                    // parameter bound after it.
                    cmd = new MySqlCommand(QuerySelect);
                    // Placeholders use the MySQL ?name form, and every ?name placed in vAND needs
                    // a parameter here. ZONA, LIVRO, CONTA and GRUPO go through
                    // ToString().ToUpper(), so a null in any of them throws a
                    // NullReferenceException before the query runs, and "a" is sent as "A".
                    cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    // MESANO_REF, ANOMES_FAT, CONS_ID and UNID_ID are bound in their own types,
                    // without upper-casing.
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objNf.ANOMES_FAT);
                    cmd.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);

                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact;
                // nothing is logged or wrapped, so callers handle database errors themselves.
                throw;
            }
            finally
            {
                // Runs on success and on failure. cmd is null only when the exception came before
                // the command was built, for example from the connection setup or the factory.
                if ((cmd != null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns, for the invoice with the given number and reference month, the number of days
        /// between its reading date and its previous reading date, as the column difdias.
        /// </summary>
        public DataTable Select_26(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
                    // MySQL DATEDIFF subtracts the second date from the first in whole days, so a
                    // reading taken 30 days after the previous one yields 30. The result is NULL
                    // when either date is NULL and negative if dataleitant is the later date.
                    vFILTER += "DATEDIFF(dataleit, dataleitant) as difdias  ";
                    #endregion
                    #region FROM
                    #endregion
                    #region INNERJOIN
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    vORDERBY = " ";
                    #endregion
                    #region AND
                    // Number plus reference month narrow the match; if several rows share both,
                    // each gets its own difdias row.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO_REF = ?MESANO_REF ";
                    #endregion

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    // Unlike Select_27, the reference month is bound here as an upper-cased string
                    // rather than in its own type.
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF.ToString().ToUpper());

                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if ((cmd != null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the full column list, including CODBARRA_IMAGEM, for invoices with the given
        /// number and reference month; both values are bound as they are.
        /// </summary>
        public DataTable Select_27(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
                    // Same list as Select_25 with CODBARRA_IMAGEM after CODBARRA; the order here
                    // is the column order of the returned DataTable.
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
                    vFILTER += "FATURA_COMPLEMENTAR  ";
                    #endregion
                    #region FROM
                    #endregion
                    #region INNERJOIN
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    vORDERBY = " ";
                    #endregion
                    #region AND
                    // Every row sharing both values is returned, so the result can hold zero, one
                    // or several invoices.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO_REF = ?MESANO_REF ";
                    #endregion

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);

                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if ((cmd != null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Finds the highest invoice number for a zone, book, account and group with the given
        /// FATURA_FINAL, leaving out rows whose FLGST equals the entity's status.
        /// </summary>
        public DataTable Select_28(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
                    // MAX without GROUP BY always yields exactly one row. When no invoice matches,
                    // that row holds NULL (DBNull in the DataTable) instead of the table being
                    // empty, so callers must test for it before converting.
                    vFILTER += "MAX(NUMNF) as NUMNF ";
                    #endregion
                    #region FROM
                    #endregion
                    #region INNERJOIN
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    vORDERBY = " ";
                    #endregion
                    #region AND
                    // The placeholder binds a single value, so NOT IN excludes exactly that one
                    // FLGST value. A comma-separated string would be compared as one literal, not
                    // split into a list, and a lower-case status is sent upper-cased.
                    vAND += "AND FLGST NOT IN (?FLGST) ";
                    vAND += "AND ZONA = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";
                    vAND += "AND GRUPO = ?GRUPO ";
                    vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";
                    #endregion

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    // FATURA_FINAL is bound in its own type, unlike the string keys above it.
                    cmd.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);

                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if ((cmd != null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns invoices whose CANCELADA_NUMNF column equals the entity's CANCELADA_NUMNF, with
        /// the full column list plus UF at the end.
        /// </summary>
        public DataTable Select_Nf_Cancelada(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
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
                    // The trailing comma sits after FATURA_COMPLEMENTAR here so that UF can close
                    // the list; adding a column after UF means giving UF a comma too.
                    vFILTER += "FATURA_COMPLEMENTAR,  ";
                    vFILTER += "UF  ";
                    #endregion
                    #region FROM

                    #endregion
                    #region INNERJOIN
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    vORDERBY = " ";
                    #endregion
                    #region AND
                    // This is the only condition, so every row with that value is returned
                    // whatever its month, zone or account.
                    vAND += "AND CANCELADA_NUMNF = ?CANCELADA_NUMNF ";
                    #endregion

                    cmd = new MySqlCommand(QuerySelect);
                    // CANCELADA_NUMNF is bound in its own type, with no string conversion.
                    cmd.Parameters.AddWithValue("?CANCELADA_NUMNF", objNf.CANCELADA_NUMNF);

                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if ((cmd != null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the same columns as Select_Nf_Cancelada for invoices with the given number and
        /// MESANO value, instead of the reference month used by Select_26 and Select_27.
        /// </summary>
        public DataTable Consulta_Nf_Arrecadacao_Automatica(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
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
                    vFILTER += "FATURA_COMPLEMENTAR,  ";
                    vFILTER += "UF  ";
                    #endregion
                    #region FROM

                    #endregion
                    #region INNERJOIN
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    vORDERBY = " ";
                    #endregion
                    #region AND
                    // The month filter is on MESANO, not MESANO_REF, so the value passed must
                    // match what the rows hold in MESANO.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO = ?MESANO ";
                    #endregion

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    // MESANO is upper-cased as a string here, while NUMNF keeps its own type.
                    cmd.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());

                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if ((cmd != null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Counts invoices that match whichever of unit, zone, book, account and group are set on
        /// the entity. An unset value drops its condition, so an entity with none of them set adds
        /// no condition to vAND at all.
        /// </summary>
        public DataTable SelectCount(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = default(MySqlCommand);
            IGerenciadorTransacao gConn = null;

            try
            {
                var conDBConexao = new ConexaoBD();
                conDBConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gConn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region SELECT
                    // COUNT(*) without GROUP BY always yields one row, so the table holds a single
                    // count, 0 when nothing matches.
                    vFILTER += "COUNT(*) ";
                    #endregion
                    #region FROM
                    #endregion
                    #region INNERJOIN
                    vINNERJOIN = " ";
                    #endregion
                    #region WHERE
                    #endregion
                    #region Order by
                    // The LIMIT clause is carried in the order fragment; with the aggregate's
                    // single row it caps the result at that row.
                    vORDERBY = "LIMIT 0, 1 ";
                    #endregion
                    #region AND
                    // A UNID_ID of 0 counts as unset. Each block appends its condition when vAND
                    // already holds text and assigns it otherwise. When the value is unset, a
                    // space is appended or assigned instead, so vAND is never null or empty after
                    // this first block.
                    if (objNf.UNID_ID != 0)
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND UNID_ID = ?UNID_ID ";
                        }
                        else
                        {
                            vAND = "AND UNID_ID = ?UNID_ID ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // ZONA, LIVRO, CONTA and GRUPO count as unset when null or empty. Trace:
                    // UNID_ID 0, ZONA "a", the rest empty and vAND starting empty gives " AND ZONA
                    // = ?ZONA " followed by three spaces, and below only ?ZONA is bound, with the
                    // value "A".
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            vAND = "AND ZONA = ?ZONA ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            vAND = "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            vAND = "AND CONTA = ?CONTA ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND GRUPO = ?GRUPO ";
                        }
                        else
                        {
                            vAND = "AND GRUPO = ?GRUPO ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND))
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }
                    #endregion

                    cmd = new MySqlCommand(QuerySelect);
                    
                    // Each parameter is added under exactly the test that added its condition
                    // above, which keeps placeholders and parameters paired. Changing one test
                    // without the other leaves a placeholder unbound or a parameter with no
                    // placeholder.
                    if (objNf.UNID_ID != 0)
                    {
                        cmd.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    }

                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        // ToString() on a string returns the same text, so only ToUpper changes
                        // the value sent.
                        cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    }

                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {
                        cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    }

                    // The single-row count table from the manager becomes the method's result.
                    dt = gConn.GetDataTable(cmd);
                }

                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if ((cmd != null))
                    cmd.Dispose();
            }
        }
        
    }
}
