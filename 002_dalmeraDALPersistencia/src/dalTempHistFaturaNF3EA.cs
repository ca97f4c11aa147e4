/*
 * Stores, lists and deletes rows of TEMP_HIST_FATURA_NF3E_A, writing thirteen parameters numbered
 * 1 to 13 for each monthly measure, together with NUMNF and NOMEMAQUINA. Each public method calls
 * SetarConexaoBanco for fat_BD, gets a MySql manager from the factory and runs one command inside
 * a using block. The query properties join the fields vFILTER, vINNERJOIN, vAND and vORDERBY at
 * the moment they are read, so each method sets the fields its query uses before reading the
 * property. The insert column list and the Select and Delete conditions come from
 * dalTempHistFaturaA, while Select_1 writes its own join and machine condition.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Histórico dos últimos 13 meses das faturas do grupo A no layout NF3e (TEMP_HIST_FATURA_NF3E_A), gravado por máquina (NOMEMAQUINA)
    /// </summary>
    public class dalTempHistFaturaNF3EA
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join clause placed between the table name and WHERE in QuerySelect. Select_1 sets it to
        /// TEMP_FATURA_NF3E_A and Select sets it back to empty, so a Select after a Select_1 on the
        /// same instance does not keep the join. QueryDelete and QueryInsert never read it.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions appended after "WHERE 1 = 1 " in QuerySelect and QueryDelete; the constant
        /// true condition lets every condition, the first included, start with AND. MontarFiltro
        /// fills it for Select and Delete, and Select_1 overwrites it with the machine condition.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Closing clause of QuerySelect; Select and Select_1 each set their own ordering before
        /// reading the property.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_HIST_FATURA_NF3E_A " + vINNERJOIN + "WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_HIST_FATURA_NF3E_A SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_HIST_FATURA_NF3E_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Exclui os históricos pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            // Declared outside try so the finally block can dispose the command even when building
            // or running it throws.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // Points the connection at fat_BD before the manager is requested from the
                // factory; this object is not used again in the method.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the delete ends, whether it succeeds
                // or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();
                    // MontarFiltro must run before CommandText is taken from QueryDelete, because
                    // the property copies vAND at that moment. In the other order the command
                    // would carry the conditions left by the previous call on this instance.
                    MontarFiltro(cmd, objTempHistFaturaNF3EA);
                    cmd.CommandText = QueryDelete;

                    // Runs the DELETE; the WHERE clause is "1 = 1" plus whatever MontarFiltro
                    // produced, so those conditions alone decide how many history rows are
                    // removed.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows the same exception with its stack trace intact; the catch adds nothing,
                // and cleanup is left to finally.
                throw;
            }
            finally
            {
                // cmd is still null if the failure came before the command was created, so the
                // check avoids a NullReferenceException inside finally.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Grava o histórico da fatura
        /// </summary>
        public void Execute(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Fills vFILTER with the SET list before QueryInsert is read on the next line;
                    // the property reads only vFILTER, so the column list must already be in
                    // place.
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    // Adds a value for each placeholder in the SET list; the placeholder names
                    // there and the parameter names here must match one for one.
                    AdicionarParametros(cmd, objTempHistFaturaNF3EA);

                    // Runs the INSERT through the manager; nothing is returned to the caller.
                    gerenciador.Execute(cmd);
                }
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
        /// Históricos pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            // Assigned inside the using block and returned after the manager has been disposed.
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Sets all three select-only fields, clearing the join and ordering that
                    // Select_1 may have left, so only vAND comes from MontarFiltro. Example: with
                    // the join empty the text reads "SELECT * FROM TEMP_HIST_FATURA_NF3E_A WHERE 1
                    // = 1 ", then the conditions, then "ORDER BY NUMNF ".
                    vFILTER = "* ";
                    vINNERJOIN = "";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand();
                    // Conditions and their parameters go onto this command before its text is
                    // taken from QuerySelect.
                    MontarFiltro(cmd, objTempHistFaturaNF3EA);
                    cmd.CommandText = QuerySelect;

                    // The rows come back ordered by NUMNF.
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
        /// Históricos das faturas da máquina em TEMP_FATURA_NF3E_A, na ordem de impressão
        /// </summary>
        public DataTable Select_1(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "TEMP_HIST_FATURA_NF3E_A.* ";
                    // The inner join keeps only history rows whose NUMNF and NOMEMAQUINA both
                    // match a row of TEMP_FATURA_NF3E_A. A history row with no such invoice is
                    // left out, and a row with several matching invoice rows appears once for
                    // each.
                    vINNERJOIN = "INNER JOIN TEMP_FATURA_NF3E_A FATURA ON (FATURA.NUMNF = TEMP_HIST_FATURA_NF3E_A.NUMNF AND FATURA.NOMEMAQUINA = TEMP_HIST_FATURA_NF3E_A.NOMEMAQUINA) ";
                    // Set directly instead of through MontarFiltro, so the entity's NUMNF is
                    // ignored and every invoice of the machine is returned. The column is
                    // qualified because both joined tables have NOMEMAQUINA.
                    vAND = "AND TEMP_HIST_FATURA_NF3E_A.NOMEMAQUINA = ?NOMEMAQUINA ";
                    // Sorts by the invoice table's SEQUENCIA, with NUMNF breaking ties, so the
                    // history rows follow the order of the invoice rows rather than the invoice
                    // number alone.
                    vORDERBY = "ORDER BY FATURA.SEQUENCIA, FATURA.NUMNF ";

                    // The query text is captured here, after all four fields have been set above.
                    cmd = new MySqlCommand(QuerySelect);
                    // Value for the single placeholder written into vAND above.
                    cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaNF3EA.NOMEMAQUINA);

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
        /// Campos gravados por Execute: os de dalTempHistFaturaA e LISTENVIADONF3E
        /// </summary>
        private void MontarCampos()
        {
            // The SET list is the column list from dalTempHistFaturaA followed by LISTENVIADONF3E.
            // The leading comma joins the two, so the text returned by CamposGravados must not end
            // in a comma for the SET clause to be valid.
            vFILTER = dalTempHistFaturaA.CamposGravados() + ", LISTENVIADONF3E = ?LISTENVIADONF3E ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Execute
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            // One parameter per placeholder in the SET list, 159 in all, starting with the two key
            // fields NUMNF and NOMEMAQUINA.
            cmd.Parameters.AddWithValue("?NUMNF", objTempHistFaturaNF3EA.NUMNF);
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaNF3EA.NOMEMAQUINA);
            // Each monthly measure comes as thirteen parameters numbered 1 to 13. The groups
            // follow in this order: MESANO, PCONSP, PCONSFP, PDEMP, PDEMFP, PDULP, PDULFP, VALOR,
            // DATAPAG, FP, DIAS and OCOR.
            cmd.Parameters.AddWithValue("?MESANO1", objTempHistFaturaNF3EA.MESANO1);
            cmd.Parameters.AddWithValue("?MESANO2", objTempHistFaturaNF3EA.MESANO2);
            cmd.Parameters.AddWithValue("?MESANO3", objTempHistFaturaNF3EA.MESANO3);
            cmd.Parameters.AddWithValue("?MESANO4", objTempHistFaturaNF3EA.MESANO4);
            cmd.Parameters.AddWithValue("?MESANO5", objTempHistFaturaNF3EA.MESANO5);
            cmd.Parameters.AddWithValue("?MESANO6", objTempHistFaturaNF3EA.MESANO6);
            cmd.Parameters.AddWithValue("?MESANO7", objTempHistFaturaNF3EA.MESANO7);
            cmd.Parameters.AddWithValue("?MESANO8", objTempHistFaturaNF3EA.MESANO8);
            cmd.Parameters.AddWithValue("?MESANO9", objTempHistFaturaNF3EA.MESANO9);
            cmd.Parameters.AddWithValue("?MESANO10", objTempHistFaturaNF3EA.MESANO10);
            cmd.Parameters.AddWithValue("?MESANO11", objTempHistFaturaNF3EA.MESANO11);
            cmd.Parameters.AddWithValue("?MESANO12", objTempHistFaturaNF3EA.MESANO12);
            cmd.Parameters.AddWithValue("?MESANO13", objTempHistFaturaNF3EA.MESANO13);
            cmd.Parameters.AddWithValue("?PCONSP1", objTempHistFaturaNF3EA.PCONSP1);
            cmd.Parameters.AddWithValue("?PCONSP2", objTempHistFaturaNF3EA.PCONSP2);
            cmd.Parameters.AddWithValue("?PCONSP3", objTempHistFaturaNF3EA.PCONSP3);
            cmd.Parameters.AddWithValue("?PCONSP4", objTempHistFaturaNF3EA.PCONSP4);
            cmd.Parameters.AddWithValue("?PCONSP5", objTempHistFaturaNF3EA.PCONSP5);
            cmd.Parameters.AddWithValue("?PCONSP6", objTempHistFaturaNF3EA.PCONSP6);
            cmd.Parameters.AddWithValue("?PCONSP7", objTempHistFaturaNF3EA.PCONSP7);
            cmd.Parameters.AddWithValue("?PCONSP8", objTempHistFaturaNF3EA.PCONSP8);
            cmd.Parameters.AddWithValue("?PCONSP9", objTempHistFaturaNF3EA.PCONSP9);
            cmd.Parameters.AddWithValue("?PCONSP10", objTempHistFaturaNF3EA.PCONSP10);
            cmd.Parameters.AddWithValue("?PCONSP11", objTempHistFaturaNF3EA.PCONSP11);
            cmd.Parameters.AddWithValue("?PCONSP12", objTempHistFaturaNF3EA.PCONSP12);
            cmd.Parameters.AddWithValue("?PCONSP13", objTempHistFaturaNF3EA.PCONSP13);
            cmd.Parameters.AddWithValue("?PCONSFP1", objTempHistFaturaNF3EA.PCONSFP1);
            cmd.Parameters.AddWithValue("?PCONSFP2", objTempHistFaturaNF3EA.PCONSFP2);
            cmd.Parameters.AddWithValue("?PCONSFP3", objTempHistFaturaNF3EA.PCONSFP3);
            cmd.Parameters.AddWithValue("?PCONSFP4", objTempHistFaturaNF3EA.PCONSFP4);
            cmd.Parameters.AddWithValue("?PCONSFP5", objTempHistFaturaNF3EA.PCONSFP5);
            cmd.Parameters.AddWithValue("?PCONSFP6", objTempHistFaturaNF3EA.PCONSFP6);
            cmd.Parameters.AddWithValue("?PCONSFP7", objTempHistFaturaNF3EA.PCONSFP7);
            cmd.Parameters.AddWithValue("?PCONSFP8", objTempHistFaturaNF3EA.PCONSFP8);
            cmd.Parameters.AddWithValue("?PCONSFP9", objTempHistFaturaNF3EA.PCONSFP9);
            cmd.Parameters.AddWithValue("?PCONSFP10", objTempHistFaturaNF3EA.PCONSFP10);
            cmd.Parameters.AddWithValue("?PCONSFP11", objTempHistFaturaNF3EA.PCONSFP11);
            cmd.Parameters.AddWithValue("?PCONSFP12", objTempHistFaturaNF3EA.PCONSFP12);
            cmd.Parameters.AddWithValue("?PCONSFP13", objTempHistFaturaNF3EA.PCONSFP13);
            cmd.Parameters.AddWithValue("?PDEMP1", objTempHistFaturaNF3EA.PDEMP1);
            cmd.Parameters.AddWithValue("?PDEMP2", objTempHistFaturaNF3EA.PDEMP2);
            cmd.Parameters.AddWithValue("?PDEMP3", objTempHistFaturaNF3EA.PDEMP3);
            cmd.Parameters.AddWithValue("?PDEMP4", objTempHistFaturaNF3EA.PDEMP4);
            cmd.Parameters.AddWithValue("?PDEMP5", objTempHistFaturaNF3EA.PDEMP5);
            cmd.Parameters.AddWithValue("?PDEMP6", objTempHistFaturaNF3EA.PDEMP6);
            cmd.Parameters.AddWithValue("?PDEMP7", objTempHistFaturaNF3EA.PDEMP7);
            cmd.Parameters.AddWithValue("?PDEMP8", objTempHistFaturaNF3EA.PDEMP8);
            cmd.Parameters.AddWithValue("?PDEMP9", objTempHistFaturaNF3EA.PDEMP9);
            cmd.Parameters.AddWithValue("?PDEMP10", objTempHistFaturaNF3EA.PDEMP10);
            cmd.Parameters.AddWithValue("?PDEMP11", objTempHistFaturaNF3EA.PDEMP11);
            cmd.Parameters.AddWithValue("?PDEMP12", objTempHistFaturaNF3EA.PDEMP12);
            cmd.Parameters.AddWithValue("?PDEMP13", objTempHistFaturaNF3EA.PDEMP13);
            cmd.Parameters.AddWithValue("?PDEMFP1", objTempHistFaturaNF3EA.PDEMFP1);
            cmd.Parameters.AddWithValue("?PDEMFP2", objTempHistFaturaNF3EA.PDEMFP2);
            cmd.Parameters.AddWithValue("?PDEMFP3", objTempHistFaturaNF3EA.PDEMFP3);
            cmd.Parameters.AddWithValue("?PDEMFP4", objTempHistFaturaNF3EA.PDEMFP4);
            cmd.Parameters.AddWithValue("?PDEMFP5", objTempHistFaturaNF3EA.PDEMFP5);
            cmd.Parameters.AddWithValue("?PDEMFP6", objTempHistFaturaNF3EA.PDEMFP6);
            cmd.Parameters.AddWithValue("?PDEMFP7", objTempHistFaturaNF3EA.PDEMFP7);
            cmd.Parameters.AddWithValue("?PDEMFP8", objTempHistFaturaNF3EA.PDEMFP8);
            cmd.Parameters.AddWithValue("?PDEMFP9", objTempHistFaturaNF3EA.PDEMFP9);
            cmd.Parameters.AddWithValue("?PDEMFP10", objTempHistFaturaNF3EA.PDEMFP10);
            cmd.Parameters.AddWithValue("?PDEMFP11", objTempHistFaturaNF3EA.PDEMFP11);
            cmd.Parameters.AddWithValue("?PDEMFP12", objTempHistFaturaNF3EA.PDEMFP12);
            cmd.Parameters.AddWithValue("?PDEMFP13", objTempHistFaturaNF3EA.PDEMFP13);
            cmd.Parameters.AddWithValue("?PDULP1", objTempHistFaturaNF3EA.PDULP1);
            cmd.Parameters.AddWithValue("?PDULP2", objTempHistFaturaNF3EA.PDULP2);
            cmd.Parameters.AddWithValue("?PDULP3", objTempHistFaturaNF3EA.PDULP3);
            cmd.Parameters.AddWithValue("?PDULP4", objTempHistFaturaNF3EA.PDULP4);
            cmd.Parameters.AddWithValue("?PDULP5", objTempHistFaturaNF3EA.PDULP5);
            cmd.Parameters.AddWithValue("?PDULP6", objTempHistFaturaNF3EA.PDULP6);
            cmd.Parameters.AddWithValue("?PDULP7", objTempHistFaturaNF3EA.PDULP7);
            cmd.Parameters.AddWithValue("?PDULP8", objTempHistFaturaNF3EA.PDULP8);
            cmd.Parameters.AddWithValue("?PDULP9", objTempHistFaturaNF3EA.PDULP9);
            cmd.Parameters.AddWithValue("?PDULP10", objTempHistFaturaNF3EA.PDULP10);
            cmd.Parameters.AddWithValue("?PDULP11", objTempHistFaturaNF3EA.PDULP11);
            cmd.Parameters.AddWithValue("?PDULP12", objTempHistFaturaNF3EA.PDULP12);
            cmd.Parameters.AddWithValue("?PDULP13", objTempHistFaturaNF3EA.PDULP13);
            cmd.Parameters.AddWithValue("?PDULFP1", objTempHistFaturaNF3EA.PDULFP1);
            cmd.Parameters.AddWithValue("?PDULFP2", objTempHistFaturaNF3EA.PDULFP2);
            cmd.Parameters.AddWithValue("?PDULFP3", objTempHistFaturaNF3EA.PDULFP3);
            cmd.Parameters.AddWithValue("?PDULFP4", objTempHistFaturaNF3EA.PDULFP4);
            cmd.Parameters.AddWithValue("?PDULFP5", objTempHistFaturaNF3EA.PDULFP5);
            cmd.Parameters.AddWithValue("?PDULFP6", objTempHistFaturaNF3EA.PDULFP6);
            cmd.Parameters.AddWithValue("?PDULFP7", objTempHistFaturaNF3EA.PDULFP7);
            cmd.Parameters.AddWithValue("?PDULFP8", objTempHistFaturaNF3EA.PDULFP8);
            cmd.Parameters.AddWithValue("?PDULFP9", objTempHistFaturaNF3EA.PDULFP9);
            cmd.Parameters.AddWithValue("?PDULFP10", objTempHistFaturaNF3EA.PDULFP10);
            cmd.Parameters.AddWithValue("?PDULFP11", objTempHistFaturaNF3EA.PDULFP11);
            cmd.Parameters.AddWithValue("?PDULFP12", objTempHistFaturaNF3EA.PDULFP12);
            cmd.Parameters.AddWithValue("?PDULFP13", objTempHistFaturaNF3EA.PDULFP13);
            cmd.Parameters.AddWithValue("?VALOR1", objTempHistFaturaNF3EA.VALOR1);
            cmd.Parameters.AddWithValue("?VALOR2", objTempHistFaturaNF3EA.VALOR2);
            cmd.Parameters.AddWithValue("?VALOR3", objTempHistFaturaNF3EA.VALOR3);
            cmd.Parameters.AddWithValue("?VALOR4", objTempHistFaturaNF3EA.VALOR4);
            cmd.Parameters.AddWithValue("?VALOR5", objTempHistFaturaNF3EA.VALOR5);
            cmd.Parameters.AddWithValue("?VALOR6", objTempHistFaturaNF3EA.VALOR6);
            cmd.Parameters.AddWithValue("?VALOR7", objTempHistFaturaNF3EA.VALOR7);
            cmd.Parameters.AddWithValue("?VALOR8", objTempHistFaturaNF3EA.VALOR8);
            cmd.Parameters.AddWithValue("?VALOR9", objTempHistFaturaNF3EA.VALOR9);
            cmd.Parameters.AddWithValue("?VALOR10", objTempHistFaturaNF3EA.VALOR10);
            cmd.Parameters.AddWithValue("?VALOR11", objTempHistFaturaNF3EA.VALOR11);
            cmd.Parameters.AddWithValue("?VALOR12", objTempHistFaturaNF3EA.VALOR12);
            cmd.Parameters.AddWithValue("?VALOR13", objTempHistFaturaNF3EA.VALOR13);
            cmd.Parameters.AddWithValue("?DATAPAG1", objTempHistFaturaNF3EA.DATAPAG1);
            cmd.Parameters.AddWithValue("?DATAPAG2", objTempHistFaturaNF3EA.DATAPAG2);
            cmd.Parameters.AddWithValue("?DATAPAG3", objTempHistFaturaNF3EA.DATAPAG3);
            cmd.Parameters.AddWithValue("?DATAPAG4", objTempHistFaturaNF3EA.DATAPAG4);
            cmd.Parameters.AddWithValue("?DATAPAG5", objTempHistFaturaNF3EA.DATAPAG5);
            cmd.Parameters.AddWithValue("?DATAPAG6", objTempHistFaturaNF3EA.DATAPAG6);
            cmd.Parameters.AddWithValue("?DATAPAG7", objTempHistFaturaNF3EA.DATAPAG7);
            cmd.Parameters.AddWithValue("?DATAPAG8", objTempHistFaturaNF3EA.DATAPAG8);
            cmd.Parameters.AddWithValue("?DATAPAG9", objTempHistFaturaNF3EA.DATAPAG9);
            cmd.Parameters.AddWithValue("?DATAPAG10", objTempHistFaturaNF3EA.DATAPAG10);
            cmd.Parameters.AddWithValue("?DATAPAG11", objTempHistFaturaNF3EA.DATAPAG11);
            cmd.Parameters.AddWithValue("?DATAPAG12", objTempHistFaturaNF3EA.DATAPAG12);
            cmd.Parameters.AddWithValue("?DATAPAG13", objTempHistFaturaNF3EA.DATAPAG13);
            cmd.Parameters.AddWithValue("?FP1", objTempHistFaturaNF3EA.FP1);
            cmd.Parameters.AddWithValue("?FP2", objTempHistFaturaNF3EA.FP2);
            cmd.Parameters.AddWithValue("?FP3", objTempHistFaturaNF3EA.FP3);
            cmd.Parameters.AddWithValue("?FP4", objTempHistFaturaNF3EA.FP4);
            cmd.Parameters.AddWithValue("?FP5", objTempHistFaturaNF3EA.FP5);
            cmd.Parameters.AddWithValue("?FP6", objTempHistFaturaNF3EA.FP6);
            cmd.Parameters.AddWithValue("?FP7", objTempHistFaturaNF3EA.FP7);
            cmd.Parameters.AddWithValue("?FP8", objTempHistFaturaNF3EA.FP8);
            cmd.Parameters.AddWithValue("?FP9", objTempHistFaturaNF3EA.FP9);
            cmd.Parameters.AddWithValue("?FP10", objTempHistFaturaNF3EA.FP10);
            cmd.Parameters.AddWithValue("?FP11", objTempHistFaturaNF3EA.FP11);
            cmd.Parameters.AddWithValue("?FP12", objTempHistFaturaNF3EA.FP12);
            cmd.Parameters.AddWithValue("?FP13", objTempHistFaturaNF3EA.FP13);
            cmd.Parameters.AddWithValue("?DIAS1", objTempHistFaturaNF3EA.DIAS1);
            cmd.Parameters.AddWithValue("?DIAS2", objTempHistFaturaNF3EA.DIAS2);
            cmd.Parameters.AddWithValue("?DIAS3", objTempHistFaturaNF3EA.DIAS3);
            cmd.Parameters.AddWithValue("?DIAS4", objTempHistFaturaNF3EA.DIAS4);
            cmd.Parameters.AddWithValue("?DIAS5", objTempHistFaturaNF3EA.DIAS5);
            cmd.Parameters.AddWithValue("?DIAS6", objTempHistFaturaNF3EA.DIAS6);
            cmd.Parameters.AddWithValue("?DIAS7", objTempHistFaturaNF3EA.DIAS7);
            cmd.Parameters.AddWithValue("?DIAS8", objTempHistFaturaNF3EA.DIAS8);
            cmd.Parameters.AddWithValue("?DIAS9", objTempHistFaturaNF3EA.DIAS9);
            cmd.Parameters.AddWithValue("?DIAS10", objTempHistFaturaNF3EA.DIAS10);
            cmd.Parameters.AddWithValue("?DIAS11", objTempHistFaturaNF3EA.DIAS11);
            cmd.Parameters.AddWithValue("?DIAS12", objTempHistFaturaNF3EA.DIAS12);
            cmd.Parameters.AddWithValue("?DIAS13", objTempHistFaturaNF3EA.DIAS13);
            cmd.Parameters.AddWithValue("?OCOR1", objTempHistFaturaNF3EA.OCOR1);
            cmd.Parameters.AddWithValue("?OCOR2", objTempHistFaturaNF3EA.OCOR2);
            cmd.Parameters.AddWithValue("?OCOR3", objTempHistFaturaNF3EA.OCOR3);
            cmd.Parameters.AddWithValue("?OCOR4", objTempHistFaturaNF3EA.OCOR4);
            cmd.Parameters.AddWithValue("?OCOR5", objTempHistFaturaNF3EA.OCOR5);
            cmd.Parameters.AddWithValue("?OCOR6", objTempHistFaturaNF3EA.OCOR6);
            cmd.Parameters.AddWithValue("?OCOR7", objTempHistFaturaNF3EA.OCOR7);
            cmd.Parameters.AddWithValue("?OCOR8", objTempHistFaturaNF3EA.OCOR8);
            cmd.Parameters.AddWithValue("?OCOR9", objTempHistFaturaNF3EA.OCOR9);
            cmd.Parameters.AddWithValue("?OCOR10", objTempHistFaturaNF3EA.OCOR10);
            cmd.Parameters.AddWithValue("?OCOR11", objTempHistFaturaNF3EA.OCOR11);
            cmd.Parameters.AddWithValue("?OCOR12", objTempHistFaturaNF3EA.OCOR12);
            cmd.Parameters.AddWithValue("?OCOR13", objTempHistFaturaNF3EA.OCOR13);
            // Matches the LISTENVIADONF3E placeholder that MontarCampos appends after the list
            // from dalTempHistFaturaA.
            cmd.Parameters.AddWithValue("?LISTENVIADONF3E", objTempHistFaturaNF3EA.LISTENVIADONF3E);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            // Replaces vAND on every call, so conditions from an earlier call are not kept. The
            // command, the machine name and the invoice number are passed to CondicoesInformadas,
            // and the text it returns is placed right after "WHERE 1 = 1 ".
            vAND = " " + dalTempHistFaturaA.CondicoesInformadas(cmd, objTempHistFaturaNF3EA.NOMEMAQUINA, objTempHistFaturaNF3EA.NUMNF);
        }
    }
}
