/*
 * Reads and writes invoice rows in the MySQL table TEMP_FATURA_NF3E_A, mostly located by NUMNF
 * together with ANOMES_FAT. Every public method sets the fat_BD connection, takes a MySQL
 * transaction manager from the factory, assigns vFILTER, vAND and vORDERBY, then builds a command
 * from the matching Query property and executes it or fills a DataTable from it. The Query
 * properties concatenate those fields when read, so each method assigns what its query needs
 * first. Insert and Update take the whole column list and every parameter from dalTempFaturaA. The
 * numbered variants write or filter fixed column sets, and Select builds its conditions from
 * whichever entity fields are filled.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Faturas do grupo A no layout NF3e (TEMP_FATURA_NF3E_A), por NUMNF e ANOMES_FAT
    /// </summary>
    public class dalTempFaturaNF3EA
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// WHERE conditions appended after "1 = 1", each starting with AND. A blank value leaves
        /// only "1 = 1", which matches the whole table.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Read only by QuerySelect. Every Select method assigns it before the query text is taken,
        /// so an ordering left by an earlier call is always replaced.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_FATURA_NF3E_A WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_FATURA_NF3E_A SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TEMP_FATURA_NF3E_A SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_FATURA_NF3E_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui a fatura
        /// </summary>
        public void Insert(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The fat_BD connection is set before the manager is obtained. The ConexaoBD
                // object is not used after this call.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager, and finally disposes the command whether
                // or not Execute throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Must run before QueryInsert is read, since the property uses vFILTER as it
                    // stands at that moment.
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    // The column list comes from dalTempFaturaA.CamposGravados and the values from
                    // dalTempFaturaA.AdicionarParametros. Both must name the same placeholders, so
                    // a column added to one has to be added to the other.
                    dalTempFaturaA.AdicionarParametros(cmd, objTempFaturaNF3EA);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace. The finally block still
                // disposes the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Altera todos os campos da fatura (NUMNF e ANOMES_FAT)
        /// </summary>
        public void Update(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    MontarCampos();
                    // The WHERE needs ?NUMNF and ?ANOMES_FAT, which here only AdicionarParametros
                    // supplies, so that call must add both. The same parameters fill the SET list,
                    // so the row is found by its own key values and the keys are rewritten
                    // unchanged. NUMNF and ANOMES_FAT cannot be changed through Update.
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    dalTempFaturaA.AdicionarParametros(cmd, objTempFaturaNF3EA);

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
        /// Grava o código de barras e a linha digitável da fatura
        /// </summary>
        public void Update_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only these three columns are written, and the trailing space separates the
                    // list from WHERE in QueryUpdate. If no row has this NUMNF and ANOMES_FAT, the
                    // UPDATE affects zero rows and no error is raised.
                    vFILTER = "CODBARRA = ?CODBARRA, DVCODBARRA = ?DVCODBARRA, LINHADIGITAVEL = ?LINHADIGITAVEL ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaNF3EA.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaNF3EA.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?LINHADIGITAVEL", objTempFaturaNF3EA.LINHADIGITAVEL);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Marca se a fatura foi enviada à NF3e
        /// </summary>
        public void Update_2(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Select_2 returns rows with ENVIADONF3E = 0 and Select_3 rows with
                    // ENVIADONF3E = 1. The value written here decides which of those two lists
                    // includes the invoice, and any other value appears in neither.
                    vFILTER = "ENVIADONF3E = ?ENVIADONF3E ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ENVIADONF3E", objTempFaturaNF3EA.ENVIADONF3E);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Exclui a fatura (NUMNF e ANOMES_FAT)
        /// </summary>
        public void Delete(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Both parameters are always added. A key of 0 therefore targets rows whose
                    // value is 0, instead of being skipped as MontarFiltro does.
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Exclui as faturas do mês de faturamento (ANOMES_FAT)
        /// </summary>
        public void Delete_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only ANOMES_FAT is compared, so every row with that value is removed,
                    // whatever its NUMNF.
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    // All columns are returned. The order is ANOMES_FAT, then SEQUENCIA, then
                    // NUMNF, so rows of several ANOMES_FAT values stay grouped.
                    vFILTER = "* ";
                    vORDERBY = "ORDER BY ANOMES_FAT, SEQUENCIA, NUMNF ";

                    // Created empty because MontarFiltro adds the parameters and sets vAND, which
                    // QuerySelect needs. The text is assigned only after that. An entity with no
                    // field filled returns the whole table.
                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempFaturaNF3EA);
                    cmd.CommandText = QuerySelect;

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
        /// Fatura por NUMNF e ANOMES_FAT
        /// </summary>
        public DataTable Select_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vFILTER = "* ";
                    // Both keys are always compared, even when 0. A row is returned only when both
                    // match.
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas do mês de faturamento ainda não enviadas à NF3e
        /// </summary>
        public DataTable Select_2(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vFILTER = "* ";
                    // The 0 is written into the SQL text, so ANOMES_FAT is the only parameter.
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT AND ENVIADONF3E = 0 ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas do mês de faturamento já enviadas à NF3e
        /// </summary>
        public DataTable Select_3(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vFILTER = "* ";
                    // Same query as Select_2 with the literal 1, so together the two split the
                    // rows of one ANOMES_FAT value by ENVIADONF3E.
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT AND ENVIADONF3E = 1 ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas da unidade consumidora (ZONA, LIVRO e CONTA), da mais recente
        /// </summary>
        public DataTable Select_4(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vFILTER = "* ";
                    // All three parameters are added even when empty, so an empty ZONA, LIVRO or
                    // CONTA matches rows whose value equals the empty string. MontarFiltro instead
                    // drops the condition in that case.
                    vAND = "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                    // DESC puts the highest ANOMES_FAT first. Rows that share an ANOMES_FAT are
                    // ordered by ascending NUMNF.
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EA.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EA.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EA.CONTA);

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
        /// Faturas da rota no mês de faturamento, na sequência de leitura
        /// </summary>
        public DataTable Select_5(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vFILTER = "* ";
                    vAND = "AND ROTA = ?ROTA AND ANOMES_FAT = ?ANOMES_FAT ";
                    // Within the ROTA and ANOMES_FAT pair, rows follow SEQUENCIA, and NUMNF breaks
                    // ties.
                    vORDERBY = "ORDER BY SEQUENCIA, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EA.ROTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Campos gravados por Insert e Update: os mesmos de dalTempFaturaA
        /// </summary>
        private void MontarCampos()
        {
            // The space appended here keeps the list apart from WHERE in QueryUpdate. For
            // QueryInsert it is only trailing whitespace.
            vFILTER = dalTempFaturaA.CamposGravados() + " ";
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            // Reset on every call so conditions from a previous Select are not carried into the
            // next one.
            vAND = " ";

            if (!string.IsNullOrEmpty(objTempFaturaNF3EA.NOMEMAQUINA))
            {
                vAND += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaNF3EA.NOMEMAQUINA);
            }
            // A value of 0 counts as not filled, here and for ANOMES_FAT below, so no condition is
            // added for it.
            if (objTempFaturaNF3EA.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
            }
            if (objTempFaturaNF3EA.ANOMES_FAT != 0)
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);
            }
            // The three columns are applied only together. Example: ZONA "1", LIVRO "2" and an
            // empty CONTA add none of the three conditions, and the query is not narrowed by any
            // of them.
            if (!string.IsNullOrEmpty(objTempFaturaNF3EA.ZONA) && !string.IsNullOrEmpty(objTempFaturaNF3EA.LIVRO) && !string.IsNullOrEmpty(objTempFaturaNF3EA.CONTA))
            {
                vAND += "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EA.ZONA);
                cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EA.LIVRO);
                cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EA.CONTA);
            }
            // ROTA is added last. Its condition combines with the earlier ones by AND, so every
            // filled field narrows the result.
            if (!string.IsNullOrEmpty(objTempFaturaNF3EA.ROTA))
            {
                vAND += "AND ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EA.ROTA);
            }
        }
    }
}
