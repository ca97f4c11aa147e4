/*
 * Reads, inserts and deletes rows of TEMP_HIST_FATURA_A in MySQL. Each public method configures
 * the connection for fat_BD, gets a transaction manager from the factory, runs one parameterized
 * command, then disposes both. The SQL text comes from four instance fields that the QuerySelect,
 * QueryInsert and QueryDelete properties join together on every read, so a method must assign
 * every field it uses before it reads the property. Delete and Select build their WHERE part
 * through MontarFiltro, which adds a condition and a parameter only for the machine name and
 * invoice number that are filled in. Execute takes its SET list from CamposGravados and binds one
 * value per column through AdicionarParametros. Select_1 joins TEMP_FATURA_A to order the rows by
 * its SEQUENCIA.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Histórico dos últimos 13 meses das faturas do grupo A (TEMP_HIST_FATURA_A), gravado por máquina (NOMEMAQUINA)
    /// </summary>
    public class dalTempHistFaturaA
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join clause that QuerySelect places between FROM and WHERE. Only Select_1 fills it, and
        /// Select sets it back to empty. This field, vFILTER above it, and the two below keep their
        /// values between calls on the same instance. vFILTER holds either the SELECT column list
        /// or the INSERT SET list, depending on which method wrote it last.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions placed after WHERE 1 = 1. Each one starts with AND, so any number of them can
        /// follow the always-true base. An empty value leaves the statement matching every row.
        /// </summary>
        private string vAND;
        /// <summary>
        /// ORDER BY clause that closes QuerySelect. Select orders by NUMNF, and Select_1 orders by
        /// the joined SEQUENCIA and then NUMNF. Delete and Execute never read it.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_HIST_FATURA_A " + vINNERJOIN + "WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_HIST_FATURA_A SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_HIST_FATURA_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Exclui os históricos pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            // Declared outside the try so the finally block can dispose the command even when
            // building or running it throws. It is still null if the failure comes before the
            // command is created, which is why the finally block checks for null.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // The connection object is set to fat_BD before the manager is taken from the
                // factory. Every public method here repeats these two steps in the same order.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is disposed when the using block ends, before the finally block
                // disposes the command.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Created without text because MontarFiltro adds parameters to it before the
                    // statement text can be built.
                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempHistFaturaA);
                    // QueryDelete is read only after MontarFiltro has set vAND, so the statement
                    // carries this call's conditions. With NOMEMAQUINA "M1" and NUMNF empty, the
                    // text is DELETE FROM TEMP_HIST_FATURA_A WHERE 1 = 1 AND NOMEMAQUINA =
                    // ?NOMEMAQUINA, with one parameter. With both empty, only WHERE 1 = 1 remains
                    // and every row of the table is deleted.
                    cmd.CommandText = QueryDelete;

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. The catch adds no handling, and the
                // finally still runs.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Grava o histórico da fatura
        /// </summary>
        public void Execute(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            // Same layout as Delete: declared before the try so the finally block can reach the
            // command.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // Connection setup and manager creation come first, as in Delete.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Must run before QueryInsert is read. It overwrites vFILTER, which an earlier
                    // Select on this instance may have left as a column list such as "* ", with
                    // the SET list.
                    MontarCampos();

                    // QueryInsert is read here, when the command is built. This gives INSERT INTO
                    // TEMP_HIST_FATURA_A SET NUMNF = ?NUMNF, NOMEMAQUINA = ?NOMEMAQUINA, … OCOR13
                    // = ?OCOR13, which is MySQL's SET form of INSERT.
                    cmd = new MySqlCommand(QueryInsert);
                    // Binds a value to each placeholder in the SET list. CamposGravados and
                    // AdicionarParametros list the same 158 names, so a column added to one needs
                    // its counterpart in the other.
                    AdicionarParametros(cmd, objTempHistFaturaA);

                    // Each call inserts one row and leaves existing rows alone. Within this class,
                    // Delete with the same NUMNF and NOMEMAQUINA is how an earlier row is removed.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged; the command is still disposed below.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Históricos pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            // Stays null until the manager returns a table. The method hands back whatever
            // GetDataTable produced.
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // All columns, unqualified, because this query reads only the history table.
                    vFILTER = "* ";
                    // Set to empty on purpose, because a Select_1 earlier on the same instance
                    // leaves its join here. With no join, the unqualified NOMEMAQUINA and NUMNF
                    // conditions from MontarFiltro refer to one table only.
                    vINNERJOIN = "";
                    // Ordered by invoice number alone; there is no SEQUENCIA here because
                    // TEMP_FATURA_A is not joined.
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand();
                    // Sets vAND and adds parameters for whichever of NOMEMAQUINA and NUMNF are
                    // filled. All other fields of the entity are ignored when filtering.
                    MontarFiltro(cmd, objTempHistFaturaA);
                    // Read last, after all four fields are set. Traced with only NUMNF "123":
                    // SELECT * FROM TEMP_HIST_FATURA_A WHERE 1 = 1 AND NUMNF = ?NUMNF ORDER BY
                    // NUMNF. With neither field filled, the whole table comes back ordered by
                    // NUMNF.
                    cmd.CommandText = QuerySelect;

                    // The table is returned as the manager built it, with the columns of
                    // TEMP_HIST_FATURA_A.
                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Históricos das faturas da máquina em TEMP_FATURA_A, na ordem de impressão
        /// </summary>
        public DataTable Select_1(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            // Follows the same pattern as Select, but sets every query field itself and does not
            // use MontarFiltro.
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Qualified with the table name so only the history columns come back, not the
                    // columns of the joined TEMP_FATURA_A.
                    vFILTER = "TEMP_HIST_FATURA_A.* ";
                    // The inner join keeps only history rows whose NUMNF and NOMEMAQUINA appear
                    // together in TEMP_FATURA_A. A history row with no invoice row is dropped, and
                    // one that matches two invoice rows is returned twice.
                    vINNERJOIN = "INNER JOIN TEMP_FATURA_A FATURA ON (FATURA.NUMNF = TEMP_HIST_FATURA_A.NUMNF AND FATURA.NOMEMAQUINA = TEMP_HIST_FATURA_A.NOMEMAQUINA) ";
                    // Qualified because both joined tables have a NOMEMAQUINA column, so an
                    // unqualified name would be ambiguous. This filter is applied on every call,
                    // whatever NUMNF the entity carries.
                    vAND = "AND TEMP_HIST_FATURA_A.NOMEMAQUINA = ?NOMEMAQUINA ";
                    // Rows follow the invoice's SEQUENCIA, and NUMNF breaks ties between equal
                    // sequence values.
                    vORDERBY = "ORDER BY FATURA.SEQUENCIA, FATURA.NUMNF ";

                    // All four fields are set above, so QuerySelect can be read as the command is
                    // built.
                    cmd = new MySqlCommand(QuerySelect);
                    // The only parameter, matching the placeholder in vAND. The entity's NUMNF
                    // plays no part in this query.
                    cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaA.NOMEMAQUINA);

                    // Returns one row per matched pair in the order above; an unknown machine
                    // gives an empty table.
                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Campos gravados por Execute
        /// </summary>
        private void MontarCampos()
        {
            // Stores the shared SET list in vFILTER with a trailing space, the same ending every
            // SQL fragment in this class has.
            vFILTER = CamposGravados() + " ";
        }

        /// <summary>
        /// Colunas do histórico que Execute grava, "CAMPO = ?CAMPO" separados por vírgula;
        /// dalTempHistFaturaNF3EA grava as mesmas e mais LISTENVIADONF3E
        /// </summary>
        internal static string CamposGravados()
        {
            // Built as assignment pairs for INSERT … SET: the two key columns, then twelve groups
            // of thirteen numbered columns, 158 pairs in all. Every pair except the last ends with
            // a comma and a space.
            string vCAMPOS = "NUMNF = ?NUMNF, ";
            vCAMPOS += "NOMEMAQUINA = ?NOMEMAQUINA, ";
            // Each group below runs from suffix 1 to suffix 13 in the same order, and
            // AdicionarParametros follows that same order.
            vCAMPOS += "MESANO1 = ?MESANO1, ";
            vCAMPOS += "MESANO2 = ?MESANO2, ";
            vCAMPOS += "MESANO3 = ?MESANO3, ";
            vCAMPOS += "MESANO4 = ?MESANO4, ";
            vCAMPOS += "MESANO5 = ?MESANO5, ";
            vCAMPOS += "MESANO6 = ?MESANO6, ";
            vCAMPOS += "MESANO7 = ?MESANO7, ";
            vCAMPOS += "MESANO8 = ?MESANO8, ";
            vCAMPOS += "MESANO9 = ?MESANO9, ";
            vCAMPOS += "MESANO10 = ?MESANO10, ";
            vCAMPOS += "MESANO11 = ?MESANO11, ";
            vCAMPOS += "MESANO12 = ?MESANO12, ";
            vCAMPOS += "MESANO13 = ?MESANO13, ";
            vCAMPOS += "PCONSP1 = ?PCONSP1, ";
            vCAMPOS += "PCONSP2 = ?PCONSP2, ";
            vCAMPOS += "PCONSP3 = ?PCONSP3, ";
            vCAMPOS += "PCONSP4 = ?PCONSP4, ";
            vCAMPOS += "PCONSP5 = ?PCONSP5, ";
            vCAMPOS += "PCONSP6 = ?PCONSP6, ";
            vCAMPOS += "PCONSP7 = ?PCONSP7, ";
            vCAMPOS += "PCONSP8 = ?PCONSP8, ";
            vCAMPOS += "PCONSP9 = ?PCONSP9, ";
            vCAMPOS += "PCONSP10 = ?PCONSP10, ";
            vCAMPOS += "PCONSP11 = ?PCONSP11, ";
            vCAMPOS += "PCONSP12 = ?PCONSP12, ";
            vCAMPOS += "PCONSP13 = ?PCONSP13, ";
            vCAMPOS += "PCONSFP1 = ?PCONSFP1, ";
            vCAMPOS += "PCONSFP2 = ?PCONSFP2, ";
            vCAMPOS += "PCONSFP3 = ?PCONSFP3, ";
            vCAMPOS += "PCONSFP4 = ?PCONSFP4, ";
            vCAMPOS += "PCONSFP5 = ?PCONSFP5, ";
            vCAMPOS += "PCONSFP6 = ?PCONSFP6, ";
            vCAMPOS += "PCONSFP7 = ?PCONSFP7, ";
            vCAMPOS += "PCONSFP8 = ?PCONSFP8, ";
            vCAMPOS += "PCONSFP9 = ?PCONSFP9, ";
            vCAMPOS += "PCONSFP10 = ?PCONSFP10, ";
            vCAMPOS += "PCONSFP11 = ?PCONSFP11, ";
            vCAMPOS += "PCONSFP12 = ?PCONSFP12, ";
            vCAMPOS += "PCONSFP13 = ?PCONSFP13, ";
            vCAMPOS += "PDEMP1 = ?PDEMP1, ";
            vCAMPOS += "PDEMP2 = ?PDEMP2, ";
            vCAMPOS += "PDEMP3 = ?PDEMP3, ";
            vCAMPOS += "PDEMP4 = ?PDEMP4, ";
            vCAMPOS += "PDEMP5 = ?PDEMP5, ";
            vCAMPOS += "PDEMP6 = ?PDEMP6, ";
            vCAMPOS += "PDEMP7 = ?PDEMP7, ";
            vCAMPOS += "PDEMP8 = ?PDEMP8, ";
            vCAMPOS += "PDEMP9 = ?PDEMP9, ";
            vCAMPOS += "PDEMP10 = ?PDEMP10, ";
            vCAMPOS += "PDEMP11 = ?PDEMP11, ";
            vCAMPOS += "PDEMP12 = ?PDEMP12, ";
            vCAMPOS += "PDEMP13 = ?PDEMP13, ";
            vCAMPOS += "PDEMFP1 = ?PDEMFP1, ";
            vCAMPOS += "PDEMFP2 = ?PDEMFP2, ";
            vCAMPOS += "PDEMFP3 = ?PDEMFP3, ";
            vCAMPOS += "PDEMFP4 = ?PDEMFP4, ";
            vCAMPOS += "PDEMFP5 = ?PDEMFP5, ";
            vCAMPOS += "PDEMFP6 = ?PDEMFP6, ";
            vCAMPOS += "PDEMFP7 = ?PDEMFP7, ";
            vCAMPOS += "PDEMFP8 = ?PDEMFP8, ";
            vCAMPOS += "PDEMFP9 = ?PDEMFP9, ";
            vCAMPOS += "PDEMFP10 = ?PDEMFP10, ";
            vCAMPOS += "PDEMFP11 = ?PDEMFP11, ";
            vCAMPOS += "PDEMFP12 = ?PDEMFP12, ";
            vCAMPOS += "PDEMFP13 = ?PDEMFP13, ";
            vCAMPOS += "PDULP1 = ?PDULP1, ";
            vCAMPOS += "PDULP2 = ?PDULP2, ";
            vCAMPOS += "PDULP3 = ?PDULP3, ";
            vCAMPOS += "PDULP4 = ?PDULP4, ";
            vCAMPOS += "PDULP5 = ?PDULP5, ";
            vCAMPOS += "PDULP6 = ?PDULP6, ";
            vCAMPOS += "PDULP7 = ?PDULP7, ";
            vCAMPOS += "PDULP8 = ?PDULP8, ";
            vCAMPOS += "PDULP9 = ?PDULP9, ";
            vCAMPOS += "PDULP10 = ?PDULP10, ";
            vCAMPOS += "PDULP11 = ?PDULP11, ";
            vCAMPOS += "PDULP12 = ?PDULP12, ";
            vCAMPOS += "PDULP13 = ?PDULP13, ";
            vCAMPOS += "PDULFP1 = ?PDULFP1, ";
            vCAMPOS += "PDULFP2 = ?PDULFP2, ";
            vCAMPOS += "PDULFP3 = ?PDULFP3, ";
            vCAMPOS += "PDULFP4 = ?PDULFP4, ";
            vCAMPOS += "PDULFP5 = ?PDULFP5, ";
            vCAMPOS += "PDULFP6 = ?PDULFP6, ";
            vCAMPOS += "PDULFP7 = ?PDULFP7, ";
            vCAMPOS += "PDULFP8 = ?PDULFP8, ";
            vCAMPOS += "PDULFP9 = ?PDULFP9, ";
            vCAMPOS += "PDULFP10 = ?PDULFP10, ";
            vCAMPOS += "PDULFP11 = ?PDULFP11, ";
            vCAMPOS += "PDULFP12 = ?PDULFP12, ";
            vCAMPOS += "PDULFP13 = ?PDULFP13, ";
            vCAMPOS += "VALOR1 = ?VALOR1, ";
            vCAMPOS += "VALOR2 = ?VALOR2, ";
            vCAMPOS += "VALOR3 = ?VALOR3, ";
            vCAMPOS += "VALOR4 = ?VALOR4, ";
            vCAMPOS += "VALOR5 = ?VALOR5, ";
            vCAMPOS += "VALOR6 = ?VALOR6, ";
            vCAMPOS += "VALOR7 = ?VALOR7, ";
            vCAMPOS += "VALOR8 = ?VALOR8, ";
            vCAMPOS += "VALOR9 = ?VALOR9, ";
            vCAMPOS += "VALOR10 = ?VALOR10, ";
            vCAMPOS += "VALOR11 = ?VALOR11, ";
            vCAMPOS += "VALOR12 = ?VALOR12, ";
            vCAMPOS += "VALOR13 = ?VALOR13, ";
            vCAMPOS += "DATAPAG1 = ?DATAPAG1, ";
            vCAMPOS += "DATAPAG2 = ?DATAPAG2, ";
            vCAMPOS += "DATAPAG3 = ?DATAPAG3, ";
            vCAMPOS += "DATAPAG4 = ?DATAPAG4, ";
            vCAMPOS += "DATAPAG5 = ?DATAPAG5, ";
            vCAMPOS += "DATAPAG6 = ?DATAPAG6, ";
            vCAMPOS += "DATAPAG7 = ?DATAPAG7, ";
            vCAMPOS += "DATAPAG8 = ?DATAPAG8, ";
            vCAMPOS += "DATAPAG9 = ?DATAPAG9, ";
            vCAMPOS += "DATAPAG10 = ?DATAPAG10, ";
            vCAMPOS += "DATAPAG11 = ?DATAPAG11, ";
            vCAMPOS += "DATAPAG12 = ?DATAPAG12, ";
            vCAMPOS += "DATAPAG13 = ?DATAPAG13, ";
            vCAMPOS += "FP1 = ?FP1, ";
            vCAMPOS += "FP2 = ?FP2, ";
            vCAMPOS += "FP3 = ?FP3, ";
            vCAMPOS += "FP4 = ?FP4, ";
            vCAMPOS += "FP5 = ?FP5, ";
            vCAMPOS += "FP6 = ?FP6, ";
            vCAMPOS += "FP7 = ?FP7, ";
            vCAMPOS += "FP8 = ?FP8, ";
            vCAMPOS += "FP9 = ?FP9, ";
            vCAMPOS += "FP10 = ?FP10, ";
            vCAMPOS += "FP11 = ?FP11, ";
            vCAMPOS += "FP12 = ?FP12, ";
            vCAMPOS += "FP13 = ?FP13, ";
            vCAMPOS += "DIAS1 = ?DIAS1, ";
            vCAMPOS += "DIAS2 = ?DIAS2, ";
            vCAMPOS += "DIAS3 = ?DIAS3, ";
            vCAMPOS += "DIAS4 = ?DIAS4, ";
            vCAMPOS += "DIAS5 = ?DIAS5, ";
            vCAMPOS += "DIAS6 = ?DIAS6, ";
            vCAMPOS += "DIAS7 = ?DIAS7, ";
            vCAMPOS += "DIAS8 = ?DIAS8, ";
            vCAMPOS += "DIAS9 = ?DIAS9, ";
            vCAMPOS += "DIAS10 = ?DIAS10, ";
            vCAMPOS += "DIAS11 = ?DIAS11, ";
            vCAMPOS += "DIAS12 = ?DIAS12, ";
            vCAMPOS += "DIAS13 = ?DIAS13, ";
            vCAMPOS += "OCOR1 = ?OCOR1, ";
            vCAMPOS += "OCOR2 = ?OCOR2, ";
            vCAMPOS += "OCOR3 = ?OCOR3, ";
            vCAMPOS += "OCOR4 = ?OCOR4, ";
            vCAMPOS += "OCOR5 = ?OCOR5, ";
            vCAMPOS += "OCOR6 = ?OCOR6, ";
            vCAMPOS += "OCOR7 = ?OCOR7, ";
            vCAMPOS += "OCOR8 = ?OCOR8, ";
            vCAMPOS += "OCOR9 = ?OCOR9, ";
            vCAMPOS += "OCOR10 = ?OCOR10, ";
            vCAMPOS += "OCOR11 = ?OCOR11, ";
            vCAMPOS += "OCOR12 = ?OCOR12, ";
            // The final pair has no comma, so a column added after it needs a comma placed before
            // it.
            vCAMPOS += "OCOR13 = ?OCOR13";

            // Holds only placeholders, never values. Any command that binds the same names can
            // reuse it.
            return vCAMPOS;
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Execute
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempHistFaturaA objTempHistFaturaA)
        {
            // Each name must match a placeholder of CamposGravados exactly, including the ?
            // prefix. Binding is by name, so the order only helps with checking. AddWithValue
            // takes each parameter's type from the runtime value of the entity property.
            cmd.Parameters.AddWithValue("?NUMNF", objTempHistFaturaA.NUMNF);
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaA.NOMEMAQUINA);
            cmd.Parameters.AddWithValue("?MESANO1", objTempHistFaturaA.MESANO1);
            cmd.Parameters.AddWithValue("?MESANO2", objTempHistFaturaA.MESANO2);
            cmd.Parameters.AddWithValue("?MESANO3", objTempHistFaturaA.MESANO3);
            cmd.Parameters.AddWithValue("?MESANO4", objTempHistFaturaA.MESANO4);
            cmd.Parameters.AddWithValue("?MESANO5", objTempHistFaturaA.MESANO5);
            cmd.Parameters.AddWithValue("?MESANO6", objTempHistFaturaA.MESANO6);
            cmd.Parameters.AddWithValue("?MESANO7", objTempHistFaturaA.MESANO7);
            cmd.Parameters.AddWithValue("?MESANO8", objTempHistFaturaA.MESANO8);
            cmd.Parameters.AddWithValue("?MESANO9", objTempHistFaturaA.MESANO9);
            cmd.Parameters.AddWithValue("?MESANO10", objTempHistFaturaA.MESANO10);
            cmd.Parameters.AddWithValue("?MESANO11", objTempHistFaturaA.MESANO11);
            cmd.Parameters.AddWithValue("?MESANO12", objTempHistFaturaA.MESANO12);
            cmd.Parameters.AddWithValue("?MESANO13", objTempHistFaturaA.MESANO13);
            cmd.Parameters.AddWithValue("?PCONSP1", objTempHistFaturaA.PCONSP1);
            cmd.Parameters.AddWithValue("?PCONSP2", objTempHistFaturaA.PCONSP2);
            cmd.Parameters.AddWithValue("?PCONSP3", objTempHistFaturaA.PCONSP3);
            cmd.Parameters.AddWithValue("?PCONSP4", objTempHistFaturaA.PCONSP4);
            cmd.Parameters.AddWithValue("?PCONSP5", objTempHistFaturaA.PCONSP5);
            cmd.Parameters.AddWithValue("?PCONSP6", objTempHistFaturaA.PCONSP6);
            cmd.Parameters.AddWithValue("?PCONSP7", objTempHistFaturaA.PCONSP7);
            cmd.Parameters.AddWithValue("?PCONSP8", objTempHistFaturaA.PCONSP8);
            cmd.Parameters.AddWithValue("?PCONSP9", objTempHistFaturaA.PCONSP9);
            cmd.Parameters.AddWithValue("?PCONSP10", objTempHistFaturaA.PCONSP10);
            cmd.Parameters.AddWithValue("?PCONSP11", objTempHistFaturaA.PCONSP11);
            cmd.Parameters.AddWithValue("?PCONSP12", objTempHistFaturaA.PCONSP12);
            cmd.Parameters.AddWithValue("?PCONSP13", objTempHistFaturaA.PCONSP13);
            cmd.Parameters.AddWithValue("?PCONSFP1", objTempHistFaturaA.PCONSFP1);
            cmd.Parameters.AddWithValue("?PCONSFP2", objTempHistFaturaA.PCONSFP2);
            cmd.Parameters.AddWithValue("?PCONSFP3", objTempHistFaturaA.PCONSFP3);
            cmd.Parameters.AddWithValue("?PCONSFP4", objTempHistFaturaA.PCONSFP4);
            cmd.Parameters.AddWithValue("?PCONSFP5", objTempHistFaturaA.PCONSFP5);
            cmd.Parameters.AddWithValue("?PCONSFP6", objTempHistFaturaA.PCONSFP6);
            cmd.Parameters.AddWithValue("?PCONSFP7", objTempHistFaturaA.PCONSFP7);
            cmd.Parameters.AddWithValue("?PCONSFP8", objTempHistFaturaA.PCONSFP8);
            cmd.Parameters.AddWithValue("?PCONSFP9", objTempHistFaturaA.PCONSFP9);
            cmd.Parameters.AddWithValue("?PCONSFP10", objTempHistFaturaA.PCONSFP10);
            cmd.Parameters.AddWithValue("?PCONSFP11", objTempHistFaturaA.PCONSFP11);
            cmd.Parameters.AddWithValue("?PCONSFP12", objTempHistFaturaA.PCONSFP12);
            cmd.Parameters.AddWithValue("?PCONSFP13", objTempHistFaturaA.PCONSFP13);
            cmd.Parameters.AddWithValue("?PDEMP1", objTempHistFaturaA.PDEMP1);
            cmd.Parameters.AddWithValue("?PDEMP2", objTempHistFaturaA.PDEMP2);
            cmd.Parameters.AddWithValue("?PDEMP3", objTempHistFaturaA.PDEMP3);
            cmd.Parameters.AddWithValue("?PDEMP4", objTempHistFaturaA.PDEMP4);
            cmd.Parameters.AddWithValue("?PDEMP5", objTempHistFaturaA.PDEMP5);
            cmd.Parameters.AddWithValue("?PDEMP6", objTempHistFaturaA.PDEMP6);
            cmd.Parameters.AddWithValue("?PDEMP7", objTempHistFaturaA.PDEMP7);
            cmd.Parameters.AddWithValue("?PDEMP8", objTempHistFaturaA.PDEMP8);
            cmd.Parameters.AddWithValue("?PDEMP9", objTempHistFaturaA.PDEMP9);
            cmd.Parameters.AddWithValue("?PDEMP10", objTempHistFaturaA.PDEMP10);
            cmd.Parameters.AddWithValue("?PDEMP11", objTempHistFaturaA.PDEMP11);
            cmd.Parameters.AddWithValue("?PDEMP12", objTempHistFaturaA.PDEMP12);
            cmd.Parameters.AddWithValue("?PDEMP13", objTempHistFaturaA.PDEMP13);
            cmd.Parameters.AddWithValue("?PDEMFP1", objTempHistFaturaA.PDEMFP1);
            cmd.Parameters.AddWithValue("?PDEMFP2", objTempHistFaturaA.PDEMFP2);
            cmd.Parameters.AddWithValue("?PDEMFP3", objTempHistFaturaA.PDEMFP3);
            cmd.Parameters.AddWithValue("?PDEMFP4", objTempHistFaturaA.PDEMFP4);
            cmd.Parameters.AddWithValue("?PDEMFP5", objTempHistFaturaA.PDEMFP5);
            cmd.Parameters.AddWithValue("?PDEMFP6", objTempHistFaturaA.PDEMFP6);
            cmd.Parameters.AddWithValue("?PDEMFP7", objTempHistFaturaA.PDEMFP7);
            cmd.Parameters.AddWithValue("?PDEMFP8", objTempHistFaturaA.PDEMFP8);
            cmd.Parameters.AddWithValue("?PDEMFP9", objTempHistFaturaA.PDEMFP9);
            cmd.Parameters.AddWithValue("?PDEMFP10", objTempHistFaturaA.PDEMFP10);
            cmd.Parameters.AddWithValue("?PDEMFP11", objTempHistFaturaA.PDEMFP11);
            cmd.Parameters.AddWithValue("?PDEMFP12", objTempHistFaturaA.PDEMFP12);
            cmd.Parameters.AddWithValue("?PDEMFP13", objTempHistFaturaA.PDEMFP13);
            cmd.Parameters.AddWithValue("?PDULP1", objTempHistFaturaA.PDULP1);
            cmd.Parameters.AddWithValue("?PDULP2", objTempHistFaturaA.PDULP2);
            cmd.Parameters.AddWithValue("?PDULP3", objTempHistFaturaA.PDULP3);
            cmd.Parameters.AddWithValue("?PDULP4", objTempHistFaturaA.PDULP4);
            cmd.Parameters.AddWithValue("?PDULP5", objTempHistFaturaA.PDULP5);
            cmd.Parameters.AddWithValue("?PDULP6", objTempHistFaturaA.PDULP6);
            cmd.Parameters.AddWithValue("?PDULP7", objTempHistFaturaA.PDULP7);
            cmd.Parameters.AddWithValue("?PDULP8", objTempHistFaturaA.PDULP8);
            cmd.Parameters.AddWithValue("?PDULP9", objTempHistFaturaA.PDULP9);
            cmd.Parameters.AddWithValue("?PDULP10", objTempHistFaturaA.PDULP10);
            cmd.Parameters.AddWithValue("?PDULP11", objTempHistFaturaA.PDULP11);
            cmd.Parameters.AddWithValue("?PDULP12", objTempHistFaturaA.PDULP12);
            cmd.Parameters.AddWithValue("?PDULP13", objTempHistFaturaA.PDULP13);
            cmd.Parameters.AddWithValue("?PDULFP1", objTempHistFaturaA.PDULFP1);
            cmd.Parameters.AddWithValue("?PDULFP2", objTempHistFaturaA.PDULFP2);
            cmd.Parameters.AddWithValue("?PDULFP3", objTempHistFaturaA.PDULFP3);
            cmd.Parameters.AddWithValue("?PDULFP4", objTempHistFaturaA.PDULFP4);
            cmd.Parameters.AddWithValue("?PDULFP5", objTempHistFaturaA.PDULFP5);
            cmd.Parameters.AddWithValue("?PDULFP6", objTempHistFaturaA.PDULFP6);
            cmd.Parameters.AddWithValue("?PDULFP7", objTempHistFaturaA.PDULFP7);
            cmd.Parameters.AddWithValue("?PDULFP8", objTempHistFaturaA.PDULFP8);
            cmd.Parameters.AddWithValue("?PDULFP9", objTempHistFaturaA.PDULFP9);
            cmd.Parameters.AddWithValue("?PDULFP10", objTempHistFaturaA.PDULFP10);
            cmd.Parameters.AddWithValue("?PDULFP11", objTempHistFaturaA.PDULFP11);
            cmd.Parameters.AddWithValue("?PDULFP12", objTempHistFaturaA.PDULFP12);
            cmd.Parameters.AddWithValue("?PDULFP13", objTempHistFaturaA.PDULFP13);
            cmd.Parameters.AddWithValue("?VALOR1", objTempHistFaturaA.VALOR1);
            cmd.Parameters.AddWithValue("?VALOR2", objTempHistFaturaA.VALOR2);
            cmd.Parameters.AddWithValue("?VALOR3", objTempHistFaturaA.VALOR3);
            cmd.Parameters.AddWithValue("?VALOR4", objTempHistFaturaA.VALOR4);
            cmd.Parameters.AddWithValue("?VALOR5", objTempHistFaturaA.VALOR5);
            cmd.Parameters.AddWithValue("?VALOR6", objTempHistFaturaA.VALOR6);
            cmd.Parameters.AddWithValue("?VALOR7", objTempHistFaturaA.VALOR7);
            cmd.Parameters.AddWithValue("?VALOR8", objTempHistFaturaA.VALOR8);
            cmd.Parameters.AddWithValue("?VALOR9", objTempHistFaturaA.VALOR9);
            cmd.Parameters.AddWithValue("?VALOR10", objTempHistFaturaA.VALOR10);
            cmd.Parameters.AddWithValue("?VALOR11", objTempHistFaturaA.VALOR11);
            cmd.Parameters.AddWithValue("?VALOR12", objTempHistFaturaA.VALOR12);
            cmd.Parameters.AddWithValue("?VALOR13", objTempHistFaturaA.VALOR13);
            // The DATAPAG group is bound like every other group, straight from the entity property
            // with its own runtime type.
            cmd.Parameters.AddWithValue("?DATAPAG1", objTempHistFaturaA.DATAPAG1);
            cmd.Parameters.AddWithValue("?DATAPAG2", objTempHistFaturaA.DATAPAG2);
            cmd.Parameters.AddWithValue("?DATAPAG3", objTempHistFaturaA.DATAPAG3);
            cmd.Parameters.AddWithValue("?DATAPAG4", objTempHistFaturaA.DATAPAG4);
            cmd.Parameters.AddWithValue("?DATAPAG5", objTempHistFaturaA.DATAPAG5);
            cmd.Parameters.AddWithValue("?DATAPAG6", objTempHistFaturaA.DATAPAG6);
            cmd.Parameters.AddWithValue("?DATAPAG7", objTempHistFaturaA.DATAPAG7);
            cmd.Parameters.AddWithValue("?DATAPAG8", objTempHistFaturaA.DATAPAG8);
            cmd.Parameters.AddWithValue("?DATAPAG9", objTempHistFaturaA.DATAPAG9);
            cmd.Parameters.AddWithValue("?DATAPAG10", objTempHistFaturaA.DATAPAG10);
            cmd.Parameters.AddWithValue("?DATAPAG11", objTempHistFaturaA.DATAPAG11);
            cmd.Parameters.AddWithValue("?DATAPAG12", objTempHistFaturaA.DATAPAG12);
            cmd.Parameters.AddWithValue("?DATAPAG13", objTempHistFaturaA.DATAPAG13);
            cmd.Parameters.AddWithValue("?FP1", objTempHistFaturaA.FP1);
            cmd.Parameters.AddWithValue("?FP2", objTempHistFaturaA.FP2);
            cmd.Parameters.AddWithValue("?FP3", objTempHistFaturaA.FP3);
            cmd.Parameters.AddWithValue("?FP4", objTempHistFaturaA.FP4);
            cmd.Parameters.AddWithValue("?FP5", objTempHistFaturaA.FP5);
            cmd.Parameters.AddWithValue("?FP6", objTempHistFaturaA.FP6);
            cmd.Parameters.AddWithValue("?FP7", objTempHistFaturaA.FP7);
            cmd.Parameters.AddWithValue("?FP8", objTempHistFaturaA.FP8);
            cmd.Parameters.AddWithValue("?FP9", objTempHistFaturaA.FP9);
            cmd.Parameters.AddWithValue("?FP10", objTempHistFaturaA.FP10);
            cmd.Parameters.AddWithValue("?FP11", objTempHistFaturaA.FP11);
            cmd.Parameters.AddWithValue("?FP12", objTempHistFaturaA.FP12);
            cmd.Parameters.AddWithValue("?FP13", objTempHistFaturaA.FP13);
            cmd.Parameters.AddWithValue("?DIAS1", objTempHistFaturaA.DIAS1);
            cmd.Parameters.AddWithValue("?DIAS2", objTempHistFaturaA.DIAS2);
            cmd.Parameters.AddWithValue("?DIAS3", objTempHistFaturaA.DIAS3);
            cmd.Parameters.AddWithValue("?DIAS4", objTempHistFaturaA.DIAS4);
            cmd.Parameters.AddWithValue("?DIAS5", objTempHistFaturaA.DIAS5);
            cmd.Parameters.AddWithValue("?DIAS6", objTempHistFaturaA.DIAS6);
            cmd.Parameters.AddWithValue("?DIAS7", objTempHistFaturaA.DIAS7);
            cmd.Parameters.AddWithValue("?DIAS8", objTempHistFaturaA.DIAS8);
            cmd.Parameters.AddWithValue("?DIAS9", objTempHistFaturaA.DIAS9);
            cmd.Parameters.AddWithValue("?DIAS10", objTempHistFaturaA.DIAS10);
            cmd.Parameters.AddWithValue("?DIAS11", objTempHistFaturaA.DIAS11);
            cmd.Parameters.AddWithValue("?DIAS12", objTempHistFaturaA.DIAS12);
            cmd.Parameters.AddWithValue("?DIAS13", objTempHistFaturaA.DIAS13);
            cmd.Parameters.AddWithValue("?OCOR1", objTempHistFaturaA.OCOR1);
            cmd.Parameters.AddWithValue("?OCOR2", objTempHistFaturaA.OCOR2);
            cmd.Parameters.AddWithValue("?OCOR3", objTempHistFaturaA.OCOR3);
            cmd.Parameters.AddWithValue("?OCOR4", objTempHistFaturaA.OCOR4);
            cmd.Parameters.AddWithValue("?OCOR5", objTempHistFaturaA.OCOR5);
            cmd.Parameters.AddWithValue("?OCOR6", objTempHistFaturaA.OCOR6);
            cmd.Parameters.AddWithValue("?OCOR7", objTempHistFaturaA.OCOR7);
            cmd.Parameters.AddWithValue("?OCOR8", objTempHistFaturaA.OCOR8);
            cmd.Parameters.AddWithValue("?OCOR9", objTempHistFaturaA.OCOR9);
            cmd.Parameters.AddWithValue("?OCOR10", objTempHistFaturaA.OCOR10);
            cmd.Parameters.AddWithValue("?OCOR11", objTempHistFaturaA.OCOR11);
            cmd.Parameters.AddWithValue("?OCOR12", objTempHistFaturaA.OCOR12);
            // Last of the 158 bindings, matching the final OCOR13 pair of the SET list.
            cmd.Parameters.AddWithValue("?OCOR13", objTempHistFaturaA.OCOR13);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempHistFaturaA objTempHistFaturaA)
        {
            // Prefixes a space so the conditions stand apart from WHERE 1 = 1. The resulting vAND
            // is read by whichever of QueryDelete or QuerySelect the caller reads next. Delete and
            // Select pass a newly created command, so each parameter is added once.
            vAND = " " + CondicoesInformadas(cmd, objTempHistFaturaA.NOMEMAQUINA, objTempHistFaturaA.NUMNF);
        }

        /// <summary>
        /// Condições pela máquina e pela fatura quando informadas, com os seus parâmetros
        /// (as mesmas em dalTempHistFaturaNF3EA)
        /// </summary>
        internal static string CondicoesInformadas(MySqlCommand cmd, string NOMEMAQUINA, string NUMNF)
        {
            // Starts empty, so when neither value is filled the caller's query keeps only WHERE 1
            // = 1.
            string vCONDICOES = "";

            // IsNullOrEmpty skips only null and "". A value made of spaces still becomes a
            // condition and a parameter.
            if (!string.IsNullOrEmpty(NOMEMAQUINA))
            {
                vCONDICOES += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                // The placeholder and its parameter are added together, which keeps the text and
                // the parameter collection in step.
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", NOMEMAQUINA);
            }
            if (!string.IsNullOrEmpty(NUMNF))
            {
                // With both values given, the result is AND NOMEMAQUINA = ?NOMEMAQUINA AND NUMNF =
                // ?NUMNF with two parameters, machine first. Each condition ends with a space so
                // the next fragment can follow directly.
                vCONDICOES += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", NUMNF);
            }

            // Returned without a leading space; callers add one, as MontarFiltro does.
            return vCONDICOES;
        }
    }
}
