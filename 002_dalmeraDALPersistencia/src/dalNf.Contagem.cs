/*
 * Runs count and listing queries against the NF table, and against NFTRANSICAO, on a MySQL
 * database, returning each result as a DataTable. Every method follows the same sequence: it
 * selects the fat_BD connection, opens a MySql transaction manager in a using block, writes SQL
 * fragments into the instance fields vFILTER, vINNERJOIN, vORDERBY and vAND, builds a MySqlCommand
 * from QuerySelect or QueryExecute, binds the parameters, and calls GetDataTable. Optional filters
 * are skipped when a string is null or empty or a number is zero, and the same test guards both
 * the clause and its parameter. The fragments are shared instance state and several are appended
 * with +=, so text left in them by an earlier call on the same object stays in front of the new
 * text.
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
        #region SelectCount
        /// <summary>
        /// Counts NF rows that match whichever of ZONA, LIVRO, CONTA and FLGST are filled in on
        /// objNf. Text is compared after upper-casing, and the count comes back as the first cell
        /// of the returned table.
        /// </summary>
        public DataTable SelectCount_1(entidadeNf objNf)
        {
            // Declared outside the try so that the finally block can dispose the command and the
            // method can return the table after the using block has closed the manager.
            DataTable _dt = null;
            MySqlCommand Command = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                // Chooses the fat_BD connection before the manager is requested, so the manager
                // below is obtained after this setting has been made.
                ConexaoBD Conexao = new ConexaoBD();
                Conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is disposed when this block ends, which is after GetDataTable has
                // filled the table. The command outlives it and is disposed in finally.
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Appended rather than assigned, so COUNT(*) follows any text vFILTER already
                    // holds on this instance.
                    this.vFILTER += "COUNT(*) ";

                    this.vINNERJOIN = " ";

                    // Sorts on a key built from mesano by taking its last four characters and then
                    // its first two. For a value such as "032024" the key is "202403", so the year
                    // is compared first and then the month. LIMIT 1 keeps only the first row.
                    this.vORDERBY = "ORDER BY CONCAT(RIGHT(mesano,4),LEFT(mesano,2)) DESC LIMIT 1";

                    // Each optional filter adds "AND ZONA = ?ZONA " when the value is present and
                    // a single space when it is not. The inner test only decides between appending
                    // and assigning, and both give the same text when vAND is empty. Example: with
                    // ZONA "01", LIVRO empty, CONTA "123" and FLGST empty, starting from an empty
                    // vAND, the result is "AND ZONA = ?ZONA  AND CONTA = ?CONTA  ".
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            this.vAND = "AND ZONA = ?ZONA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    // Same pattern as ZONA. The clause is added only when LIVRO has text, so a
                    // null or empty LIVRO leaves the book unfiltered.
                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            this.vAND = "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    // Same pattern for CONTA. Whitespace-only text counts as present, because
                    // IsNullOrEmpty does not trim.
                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            this.vAND = "AND CONTA = ?CONTA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    // Same pattern for FLGST. This is the last optional condition in this method.
                    if (!string.IsNullOrEmpty(objNf.FLGST))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND FLGST = ?FLGST ";
                        }
                        else
                        {
                            this.vAND = "AND FLGST = ?FLGST ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    // The command text is read from QuerySelect only here, after every fragment
                    // has been written. Any fragment changed after this line does not reach this
                    // command.
                    Command = new MySqlCommand(this.QuerySelect);

                    // Repeats the exact IsNullOrEmpty test used when building the clause. Each
                    // "?NAME" placeholder therefore gets a parameter only when it is in the text,
                    // and a parameter is never added without its placeholder.
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        // The value is upper-cased with the current culture before binding, so
                        // "ab" is sent as "AB". Equality then depends on how the column compares
                        // case.
                        Command.Parameters.AddWithValue("?ZONA", ((System.String)objNf.ZONA.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        Command.Parameters.AddWithValue("?LIVRO", ((System.String)objNf.LIVRO.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        Command.Parameters.AddWithValue("?CONTA", ((System.String)objNf.CONTA.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.FLGST))
                    {
                        Command.Parameters.AddWithValue("?FLGST", ((System.String)objNf.FLGST.ToString().ToUpper()));
                    }


                    // Runs the query through the manager. Whatever it returns, possibly null, is
                    // what the caller receives.
                    _dt = objGerenciadorTransacao.GetDataTable(Command);
                }

                return _dt;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace. The
                // using block has already disposed the manager, and finally disposes the command.
                throw;
            }
            finally 
            {
                // The null check covers a failure before the command was created, for example in
                // the connection setup or in GetGerenciador.
                if (Command != null) { Command.Dispose(); }
            }
        }

        /// <summary>
        /// Counts NF rows that match any filled-in values among UNID_ID, CONS_ID, ZONA, LIVRO,
        /// CONTA and MESANO_REF. For the numeric fields, zero means "no filter".
        /// </summary>
        public DataTable SelectCount_2(entidadeNf objNf)
        {
            DataTable _dt = null;
            MySqlCommand Command = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD Conexao = new ConexaoBD();
                Conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // COUNT(*) is appended to whatever vFILTER already holds, as in SelectCount_1.
                    this.vFILTER += "COUNT(*) ";

                    this.vINNERJOIN = " ";

                    // No ordering is applied here, unlike SelectCount_1.
                    this.vORDERBY = " ";

                    // A zero UNID_ID is treated as unset, so a unit whose id really is 0 cannot be
                    // filtered on. A negative value is still used as a filter.
                    if (objNf.UNID_ID != 0)
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND UNID_ID = ?UNID_ID ";
                        }
                        else
                        {
                            this.vAND = "AND UNID_ID = ?UNID_ID ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    if (objNf.CONS_ID != 0)
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND CONS_ID = ?CONS_ID ";
                        }
                        else
                        {
                            this.vAND = "AND CONS_ID = ?CONS_ID ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            this.vAND = "AND ZONA = ?ZONA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            this.vAND = "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            this.vAND = "AND CONTA = ?CONTA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    // MESANO_REF uses the same zero-means-unset rule as the ids. It is the last
                    // optional condition in this method.
                    if (objNf.MESANO_REF != 0)
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND MESANO_REF = ?MESANO_REF ";
                        }
                        else
                        {
                            this.vAND = "AND MESANO_REF = ?MESANO_REF ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";

                    // The command text comes from QuerySelect once all six optional fragments are
                    // in place.
                    Command = new MySqlCommand(this.QuerySelect);

                    // The numeric parameters are bound with their own values and are not converted
                    // to text, unlike the string filters below.
                    if (objNf.UNID_ID != 0)
                    {
                        // Guarded by the same non-zero test as the UNID_ID clause, so the
                        // placeholder and the parameter are added together or not at all.
                        Command.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    }

                    if (objNf.CONS_ID != 0)
                    {
                        Command.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    }

                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        Command.Parameters.AddWithValue("?ZONA", ((System.String)objNf.ZONA.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        Command.Parameters.AddWithValue("?LIVRO", ((System.String)objNf.LIVRO.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        Command.Parameters.AddWithValue("?CONTA", ((System.String)objNf.CONTA.ToString().ToUpper()));
                    }

                    if (objNf.MESANO_REF != 0)
                    {
                        // MESANO_REF is bound as it is, with the same non-zero guard as its
                        // clause.
                        Command.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    }


                    // Executes the count, and the result comes back under the default COUNT(*)
                    // column name, since this method gives no alias.
                    _dt = objGerenciadorTransacao.GetDataTable(Command);
                }

                return _dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally {
                if (Command != null) { Command.Dispose(); }
            }
        }

        /// <summary>
        /// Counts NF rows under seven fixed conditions, all of them required. The result column is
        /// named QTD.
        /// </summary>
        public DataTable SelectCount_3(entidadeNf objNf)
        {
            DataTable _dt = null;
            MySqlCommand Command = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD Conexao = new ConexaoBD();
                Conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The alias QTD gives callers a fixed column name to read the count from.
                    this.vFILTER += "COUNT(*) AS QTD ";

                    this.vINNERJOIN = " ";

                    this.vORDERBY = " ";

                    // These conditions are appended with no emptiness check, so all seven are
                    // always added, after anything vAND already holds.
                    this.vAND += "   AND MESANO_REF  = ?MESANO_REF ";
                    this.vAND += "   AND MESANO = ?MESANO ";
                    this.vAND += "   AND CONS_ID = ?CONS_ID ";
                    this.vAND += "   AND UNID_ID = ?UNID_ID ";
                    this.vAND += "   AND GRUPO = ?GRUPO ";
                    // This is the only condition in the file that uses <>, so rows whose FLGMEDFAT
                    // equals the given value are excluded rather than selected.
                    this.vAND += "   AND FLGMEDFAT <> ?FLGMEDFAT ";
                    this.vAND += "   AND FATURA_FINAL = ?FATURA_FINAL ";

                    // Every placeholder in the seven clauses above is given a value below, with no
                    // conditions, because each clause was added unconditionally.
                    Command = new MySqlCommand(this.QuerySelect);

                    Command.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    // ToString is called on the value before upper-casing, so a null MESANO fails
                    // here, before the query runs.
                    Command.Parameters.AddWithValue("?MESANO", ((System.String)objNf.MESANO.ToString().ToUpper()));
                    Command.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    Command.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    // GRUPO is upper-cased before binding. A null GRUPO throws a
                    // NullReferenceException from ToString.
                    Command.Parameters.AddWithValue("?GRUPO", ((System.String)objNf.GRUPO.ToString().ToUpper()));
                    Command.Parameters.AddWithValue("?FLGMEDFAT", ((System.String)objNf.FLGMEDFAT.ToString().ToUpper()));
                    // FATURA_FINAL is bound as it is, with no upper-casing, unlike the string
                    // values above it.
                    Command.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);

                    _dt = objGerenciadorTransacao.GetDataTable(Command);
                }

                return _dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally 
            {
                if (Command != null) { Command.Dispose(); }
            }
        }

        /// <summary>
        /// Counts NF rows that have the given NUMNF in the given MESANO_REF period. The result
        /// column is named QTD.
        /// </summary>
        public DataTable SelectCount_4(entidadeNf objNf)
        {
            DataTable _dt = null;
            MySqlCommand Command = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD Conexao = new ConexaoBD();
                Conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The alias QTD matches the one in SelectCount_3, so callers can read either
                    // result the same way.
                    this.vFILTER += "COUNT(*) AS QTD ";

                    this.vINNERJOIN = " ";

                    this.vORDERBY = " ";

                    // Both conditions are required and are appended after any existing vAND text.
                    // Neither value is checked for zero or emptiness.
                    this.vAND += "AND NUMNF = ?NUMNF ";
                    this.vAND += "AND MESANO_REF = ?MESANO_REF ";

                    Command = new MySqlCommand(this.QuerySelect);

                    // Both values are bound as they are. A zero NUMNF or MESANO_REF is searched
                    // for literally and is not skipped.
                    Command.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    Command.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);

                    _dt = objGerenciadorTransacao.GetDataTable(Command);
                }

                return _dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally 
            {
                if (Command != null) { Command.Dispose(); }
            }
        }        
        #endregion SelectCount

        #region Outras select
        /// <summary>
        /// Lists NF rows, optionally filtered by FLGST and by a DATAST date range. Each row carries
        /// a display name taken from either UC_FATURAMENTO or CONSUM.
        /// </summary>
        public DataTable SelectOthersTables(entidadeNf objNf)
        {
            DataTable _dt = null;
            MySqlCommand Command = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                // The connection setup matches the count methods, written here with the fully
                // qualified type name.
                ConexaoBD Conexao = new dalmera.DAL.Conexao.ConexaoBD();
                Conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The column list is appended to vFILTER, and the NF. prefix keeps these names
                    // from clashing with columns of the joined tables.
                    this.vFILTER += " NF.NUMNF, ";
                    this.vFILTER += " NF.GRUPO, ";
                    this.vFILTER += " NF.MESANO, ";
                    this.vFILTER += " NF.VALORTOT, ";
                    this.vFILTER += " NF.CODCLAS, ";
                    this.vFILTER += " NF.DATAST, ";
                    this.vFILTER += " NF.MOTIVOCANC, ";
                    this.vFILTER += " NF.TA, ";
                    this.vFILTER += " NF.ITENSSERV, ";
                    this.vFILTER += " NF.ZONA, ";
                    this.vFILTER += " NF.LIVRO, ";
                    this.vFILTER += " NF.CONTA, ";
                    // Uses the UC_FATURAMENTO name when the join matched and that name is not
                    // null, and otherwise falls back to CONSUM.NOME. The result is named NOMEUC.
                    this.vFILTER += " IFNULL(IFNULL(UC_FATURAMENTO.NOME, UC_FATURAMENTO.NOME), CONSUM.NOME) AS NOMEUC ";
                    // This join matches only when both ids agree and the third character of TA is
                    // 'A' or 'B' (MID is 1-based). For a TA such as "01A" the third character is
                    // 'A', so the join matches. Because it is a LEFT JOIN, NF rows without a match
                    // are still returned, with NULL columns from UC_FATURAMENTO.
                    this.vINNERJOIN += " LEFT JOIN UC_FATURAMENTO ON (UC_FATURAMENTO.ID  = NF.UNID_ID AND UC_FATURAMENTO.CONS_ID = NF.CONS_ID AND MID(NF.TA, 3, 1) IN ('A','B')) ";
                    // vINNERJOIN is appended to here, not assigned as in the count methods, so any
                    // earlier join text on the instance stays in front of these two joins.
                    this.vINNERJOIN += " LEFT JOIN CONSUM ON (CONSUM.CONSREG = NF.CONS_ID) ";

                    this.vORDERBY = " ";

                    // Same optional pattern as the count methods: the clause is added only when
                    // FLGST has text, and a single space is added otherwise.
                    if (!string.IsNullOrEmpty(objNf.FLGST))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND FLGST = ?FLGST ";
                        }
                        else
                        {
                            this.vAND = "AND FLGST = ?FLGST ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND = " ";
                    // DateTime has no null, so year 1, the year of DateTime.MinValue and of an
                    // unset field, is treated as "no date". Both dates must be set for the range
                    // to apply. A start date with no end date adds no filter.
                    if (objNf.DATAINICIAL.Year != 1)
                    {
                        if (objNf.DATAFINAL.Year != 1)
                        {

                            // BETWEEN includes both ends. If DATAFINAL is a midnight value, rows
                            // later on that same day fall outside the range.
                            this.vAND += " AND DATAST BETWEEN ?DATAINICIAL AND ?DATAFINAL ";
                        }
                    }

                    // The command text is read from QuerySelect after the FLGST and date fragments
                    // have been set.
                    Command = new MySqlCommand(this.QuerySelect);
                    if (!string.IsNullOrEmpty(objNf.FLGST))
                    {
                        // Unlike the count methods, FLGST is bound exactly as given, without
                        // upper-casing.
                        Command.Parameters.AddWithValue("?FLGST", objNf.FLGST);
                    }

                    if (objNf.DATAINICIAL.Year != 1)
                    {
                        if (objNf.DATAFINAL.Year != 1)
                        {
                            // Added under the same two year-1 checks as the BETWEEN clause, so
                            // both date parameters exist exactly when the range clause does.
                            Command.Parameters.AddWithValue("?DATAINICIAL", ((System.DateTime)objNf.DATAINICIAL));
                            Command.Parameters.AddWithValue("?DATAFINAL", ((System.DateTime)objNf.DATAFINAL));
                        }
                    }

                    _dt = objGerenciadorTransacao.GetDataTable(Command);
                }

                return _dt;
            }
            catch (Exception ex)
            {
                // Rethrows with throw ex. The stack trace of the rethrown exception therefore
                // starts at this line, unlike the bare throw used in the other methods.
                throw ex;
            }
            finally {
                if (Command != null) { Command.Dispose(); }
            }
        }


        /// <summary>
        /// Lists full rows from NF and NFTRANSICAO together, with UNION ALL, under the same
        /// optional ZONA, LIVRO, CONTA and GRUPO filters. This method writes the whole statement
        /// itself and runs it through QueryExecute.
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeNf objNf)
        {
            DataTable _dt = null;
            MySqlCommand Command = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD Conexao = new dalmera.DAL.Conexao.ConexaoBD();
                Conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Here vFILTER holds a complete SELECT statement rather than just a column
                    // list. It is still appended to, so any text already in vFILTER comes before
                    // "SELECT".
                    this.vFILTER += "SELECT  ";
                    this.vFILTER += "NUMNF, ";
                    this.vFILTER += "CODCLAS, ";
                    this.vFILTER += "MESANO, ";
                    this.vFILTER += "MESANO_REF, ";
                    this.vFILTER += "DATAVENC, ";
                    this.vFILTER += "DATADIVIDA, ";
                    this.vFILTER += "DATALEIT, ";
                    this.vFILTER += "DATAAPR, ";
                    this.vFILTER += "DATAEM, ";
                    this.vFILTER += "DATALEITANT, ";
                    this.vFILTER += "DATAPAG, ";
                    this.vFILTER += "CODHASH, ";
                    this.vFILTER += "DATAST, ";
                    this.vFILTER += "FLGST, ";
                    this.vFILTER += "VALORTOT, ";
                    this.vFILTER += "ZONA, ";
                    this.vFILTER += "LIVRO, ";
                    this.vFILTER += "CONTA, ";
                    this.vFILTER += "ROTA, ";
                    this.vFILTER += "CONS_ID, ";
                    this.vFILTER += "UNID_ID, ";
                    this.vFILTER += "DATAPROXLEIT, ";
                    this.vFILTER += "BANARREC, ";
                    this.vFILTER += "BANIDENT, ";
                    this.vFILTER += "FLGMEDFAT, ";
                    this.vFILTER += "TIPOUC, ";
                    this.vFILTER += "CFOP, ";
                    this.vFILTER += "ITENSSERV, ";
                    this.vFILTER += "TA, ";
                    this.vFILTER += "GRUPO, ";
                    this.vFILTER += "FASE, ";
                    this.vFILTER += "TENSAO, ";
                    this.vFILTER += "NUM_MED, ";
                    this.vFILTER += "CONST_MED, ";
                    this.vFILTER += "MOTIVOCANC, ";
                    this.vFILTER += "BANCO_FATUR, ";
                    this.vFILTER += "SOCIAL, ";
                    this.vFILTER += "MULTA, ";
                    this.vFILTER += "DATAPRAZO, ";
                    this.vFILTER += "DIAS, ";
                    this.vFILTER += "VALORLIQ, ";
                    this.vFILTER += "NSU, ";
                    this.vFILTER += "CODBARRA, ";
                    this.vFILTER += "DVCODBARRA, ";
                    this.vFILTER += "AGRUPA, ";
                    this.vFILTER += "AGRUPA_ROTA, ";
                    this.vFILTER += "ITENSIMP, ";
                    this.vFILTER += "SGDENVIO, ";
                    this.vFILTER += "MOTIVOPGTO, ";
                    this.vFILTER += "MOTIVOSEGVIA, ";
                    this.vFILTER += "USUARIOSEGVIA, ";
                    this.vFILTER += "DATASEGVIA, ";
                    this.vFILTER += "CPF_CNPJ, ";
                    this.vFILTER += "PARCIALMENTE_CATIVO, ";
                    this.vFILTER += "LIVREESPECIAL, ";
                    this.vFILTER += "PERIODO_TESTE, ";
                    this.vFILTER += "MENSAGEM_BANDEIRA, ";
                    this.vFILTER += "MICRO_GERACAO, ";
                    this.vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    this.vFILTER += "AGRUPA_CADERNO, ";
                    this.vFILTER += "AGRUPA_SEQUENCIA, ";
                    this.vFILTER += "CADERNO, ";
                    this.vFILTER += "CADERNO_SEQUENCIA, ";
                    this.vFILTER += "ROTA_QUATRO, ";
                    this.vFILTER += "AGENCIA, ";
                    this.vFILTER += "CONTA_CORRENTE, ";
                    this.vFILTER += "LIVRE_VERDE, ";
                    this.vFILTER += "CANCELADA_MESANO, ";
                    this.vFILTER += "CANCELADA_NUMNF, ";
                    this.vFILTER += "ENVIO_BCO, ";
                    this.vFILTER += "FATURA_FINAL, ";
                    this.vFILTER += "PAG_GOV, ";
                    this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    this.vFILTER += "USINA, ";
                    this.vFILTER += "SUPRIMENTO, ";
                    this.vFILTER += "BAIXA_NFV, ";
                    this.vFILTER += "SITE_ENVIO, ";
                    this.vFILTER += "TARIFA_BRANCA, ";
                    this.vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    this.vFILTER += "REGIAO, ";
                    this.vFILTER += "FATURA_COMPLEMENTAR  ";
                    // The FROM clause is part of vFILTER, so this half reads only from NF.
                    this.vFILTER += "FROM  NF ";
                    // WHERE 1 = 1 is always true. It lets every optional condition below begin
                    // with AND, whether or not an earlier one was added.
                    this.vFILTER += "WHERE 1 = 1 ";
                    this.vORDERBY = " ";

                    // vAND becomes a copy of the statement so far, so the filters below are
                    // attached to the NF half. Since vAND is now non-empty, the else branches of
                    // the inner checks are never taken.
                    this.vAND = this.vFILTER;
                    // Both branches append the same text here. With ZONA "01", LIVRO and CONTA
                    // empty, and GRUPO "b", this half ends "WHERE 1 = 1 AND ZONA = ?ZONA   AND
                    // GRUPO = ?GRUPO ".
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            this.vAND += "AND ZONA = ?ZONA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            this.vAND += "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            this.vAND += "AND CONTA = ?CONTA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    // GRUPO is the one filter this method has that the count methods do not. It is
                    // optional here, unlike in SelectCount_3.
                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND GRUPO = ?GRUPO ";
                        }
                        else
                        {
                            this.vAND += "AND GRUPO = ?GRUPO ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    // The filtered NF half is copied back into vFILTER so that the second SELECT
                    // can follow it.
                    this.vFILTER = this.vAND;
                    // UNION ALL keeps duplicate rows. The two SELECT lists name the same columns
                    // in the same order, which the union needs so that the columns match up.
                    this.vFILTER += "UNION ALL ";
                    this.vFILTER += "SELECT  ";
                    this.vFILTER += "NUMNF, ";
                    this.vFILTER += "CODCLAS, ";
                    this.vFILTER += "MESANO, ";
                    this.vFILTER += "MESANO_REF, ";
                    this.vFILTER += "DATAVENC, ";
                    this.vFILTER += "DATADIVIDA, ";
                    this.vFILTER += "DATALEIT, ";
                    this.vFILTER += "DATAAPR, ";
                    this.vFILTER += "DATAEM, ";
                    this.vFILTER += "DATALEITANT, ";
                    this.vFILTER += "DATAPAG, ";
                    this.vFILTER += "CODHASH, ";
                    this.vFILTER += "DATAST, ";
                    this.vFILTER += "FLGST, ";
                    this.vFILTER += "VALORTOT, ";
                    this.vFILTER += "ZONA, ";
                    this.vFILTER += "LIVRO, ";
                    this.vFILTER += "CONTA, ";
                    this.vFILTER += "ROTA, ";
                    this.vFILTER += "CONS_ID, ";
                    this.vFILTER += "UNID_ID, ";
                    this.vFILTER += "DATAPROXLEIT, ";
                    this.vFILTER += "BANARREC, ";
                    this.vFILTER += "BANIDENT, ";
                    this.vFILTER += "FLGMEDFAT, ";
                    this.vFILTER += "TIPOUC, ";
                    this.vFILTER += "CFOP, ";
                    this.vFILTER += "ITENSSERV, ";
                    this.vFILTER += "TA, ";
                    this.vFILTER += "GRUPO, ";
                    this.vFILTER += "FASE, ";
                    this.vFILTER += "TENSAO, ";
                    this.vFILTER += "NUM_MED, ";
                    this.vFILTER += "CONST_MED, ";
                    this.vFILTER += "MOTIVOCANC, ";
                    this.vFILTER += "BANCO_FATUR, ";
                    this.vFILTER += "SOCIAL, ";
                    this.vFILTER += "MULTA, ";
                    this.vFILTER += "DATAPRAZO, ";
                    this.vFILTER += "DIAS, ";
                    this.vFILTER += "VALORLIQ, ";
                    this.vFILTER += "NSU, ";
                    this.vFILTER += "CODBARRA, ";
                    this.vFILTER += "DVCODBARRA, ";
                    this.vFILTER += "AGRUPA, ";
                    this.vFILTER += "AGRUPA_ROTA, ";
                    this.vFILTER += "ITENSIMP, ";
                    this.vFILTER += "SGDENVIO, ";
                    this.vFILTER += "MOTIVOPGTO, ";
                    this.vFILTER += "MOTIVOSEGVIA, ";
                    this.vFILTER += "USUARIOSEGVIA, ";
                    this.vFILTER += "DATASEGVIA, ";
                    this.vFILTER += "CPF_CNPJ, ";
                    this.vFILTER += "PARCIALMENTE_CATIVO, ";
                    this.vFILTER += "LIVREESPECIAL, ";
                    this.vFILTER += "PERIODO_TESTE, ";
                    this.vFILTER += "MENSAGEM_BANDEIRA, ";
                    this.vFILTER += "MICRO_GERACAO, ";
                    this.vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    this.vFILTER += "AGRUPA_CADERNO, ";
                    this.vFILTER += "AGRUPA_SEQUENCIA, ";
                    this.vFILTER += "CADERNO, ";
                    this.vFILTER += "CADERNO_SEQUENCIA, ";
                    this.vFILTER += "ROTA_QUATRO, ";
                    this.vFILTER += "AGENCIA, ";
                    this.vFILTER += "CONTA_CORRENTE, ";
                    this.vFILTER += "LIVRE_VERDE, ";
                    this.vFILTER += "CANCELADA_MESANO, ";
                    this.vFILTER += "CANCELADA_NUMNF, ";
                    this.vFILTER += "ENVIO_BCO, ";
                    this.vFILTER += "FATURA_FINAL, ";
                    this.vFILTER += "PAG_GOV, ";
                    this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    this.vFILTER += "USINA, ";
                    this.vFILTER += "SUPRIMENTO, ";
                    this.vFILTER += "BAIXA_NFV, ";
                    this.vFILTER += "SITE_ENVIO, ";
                    this.vFILTER += "TARIFA_BRANCA, ";
                    this.vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    this.vFILTER += "REGIAO, ";
                    this.vFILTER += "FATURA_COMPLEMENTAR  ";
                    // The second half reads the same columns from NFTRANSICAO.
                    this.vFILTER += "FROM  NFTRANSICAO ";
                    this.vFILTER += "WHERE 1 = 1 ";

                    // vAND again takes the whole text so far. It then receives the NFTRANSICAO
                    // filters, so that in the end vAND holds the entire two-part statement, while
                    // vFILTER holds it without the last set of filters.
                    this.vAND = this.vFILTER;
                    // Repeats the four optional filters for the second half, so both tables are
                    // filtered by the same conditions.
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            this.vAND += "AND ZONA = ?ZONA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            this.vAND += "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            this.vAND += "AND CONTA = ?CONTA ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {
                        if (!string.IsNullOrEmpty(this.vAND))
                        {
                            this.vAND += "AND GRUPO = ?GRUPO ";
                        }
                        else
                        {
                            this.vAND += "AND GRUPO = ?GRUPO ";
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(this.vAND))
                            this.vAND += " ";
                        else
                            this.vAND += " ";

                    // The text comes from QueryExecute rather than QuerySelect. It is read only
                    // after both halves and their filters have been written.
                    Command = new MySqlCommand(this.QueryExecute);

                    // Each named parameter is added once but appears in both halves. The connector
                    // replaces every occurrence of the name, so one value serves NF and
                    // NFTRANSICAO alike.
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        Command.Parameters.AddWithValue("?ZONA", ((System.String)objNf.ZONA.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        Command.Parameters.AddWithValue("?LIVRO", ((System.String)objNf.LIVRO.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        Command.Parameters.AddWithValue("?CONTA", ((System.String)objNf.CONTA.ToString().ToUpper()));
                    }

                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {
                        Command.Parameters.AddWithValue("?GRUPO", ((System.String)objNf.GRUPO.ToString().ToUpper()));
                    }

                    // The returned table holds the matching rows from both tables, in no order
                    // this method sets.
                    _dt = objGerenciadorTransacao.GetDataTable(Command);
                }

                return _dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally {
                // The command is disposed here even if GetDataTable threw, and the exception still
                // reaches the caller.
                if (Command != null) { Command.Dispose(); }
            }
        }
        #endregion Outras select
    }
}
