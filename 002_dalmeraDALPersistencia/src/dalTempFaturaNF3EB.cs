/*
 * Reads and writes rows of the MySQL table TEMP_FATURA_NF3E_B, keyed by NUMNF and ANOMES_FAT. Each
 * public method sets the connection to fat_BD, gets a MySql transaction manager from the factory,
 * builds one parameterised command and executes it, or returns its rows as a DataTable. The SQL
 * text is put together from three instance fields (vFILTER, vAND, vORDERBY), which the four query
 * properties join when they are read. Because of that, every method assigns the fragments its
 * query uses before it reads the property. Insert and Update take their column list and most of
 * their parameters from dalTempFatura.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Faturas do grupo B no layout NF3e (TEMP_FATURA_NF3E_B), por NUMNF e ANOMES_FAT
    /// </summary>
    public class dalTempFaturaNF3EB
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// vAND holds the conditions appended after "WHERE 1 = 1", so each condition can start with
        /// "AND " whether or not others come before it; vFILTER, above, holds the column list or
        /// SET list. Every fragment ends with a space so the pieces join into valid SQL. The fields
        /// keep the value left by the previous call, so a method must set every fragment its query
        /// property reads.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Only QuerySelect reads this ordering clause, and every Select method sets it before
        /// building its command.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_FATURA_NF3E_B WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_FATURA_NF3E_B SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TEMP_FATURA_NF3E_B SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_FATURA_NF3E_B WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui a fatura
        /// </summary>
        public void Insert(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            // Declared outside the try so the finally block can dispose the command even when
            // Execute throws.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The connection is set to fat_BD on every call, before the transaction manager is
                // obtained.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, including when Execute
                // throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // This must run before QueryInsert is read, because the property joins vFILTER
                    // at the moment it is read. The result is "INSERT INTO TEMP_FATURA_NF3E_B SET
                    // <dalTempFatura columns>, ANOMES_FAT = ?ANOMES_FAT ".
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    // The parameter names here must match the placeholders produced by
                    // MontarCampos, since both come from dalTempFatura plus ANOMES_FAT.
                    AdicionarParametros(cmd, objTempFaturaNF3EB);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; the finally block still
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
        public void Update(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // The query becomes "UPDATE ... SET <columns>, ANOMES_FAT = ?ANOMES_FAT WHERE
                    // 1 = 1 AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ". One ?ANOMES_FAT
                    // value both sets and matches the column, so this method can't move a row to
                    // another billing month.
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    // No line in this class adds ?NUMNF for this command, so the WHERE clause
                    // depends on the parameters that dalTempFatura.AdicionarParametros adds.
                    AdicionarParametros(cmd, objTempFaturaNF3EB);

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
        /// Grava o código de barras da fatura
        /// </summary>
        public void Update_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the barcode and its check digit are written; the other columns of the
                    // matched row are left as they are.
                    vFILTER = "CODBARRA = ?CODBARRA, DVCODBARRA = ?DVCODBARRA ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    // QueryUpdate is read after both fragments are set, so the command carries
                    // this SET list and the NUMNF/ANOMES_FAT key, not values left by an earlier
                    // call.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaNF3EB.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaNF3EB.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Grava o código hash da fatura
        /// </summary>
        public void Update_2(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only CODHASH is set here. The row is found by the same NUMNF and ANOMES_FAT
                    // key that Update_1 and Update_3 use.
                    vFILTER = "CODHASH = ?CODHASH ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODHASH", objTempFaturaNF3EB.CODHASH);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Grava a mensagem da fatura
        /// </summary>
        public void Update_3(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only MENSAGEM is set here, for the single invoice identified by NUMNF and
                    // ANOMES_FAT.
                    vFILTER = "MENSAGEM = ?MENSAGEM ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?MENSAGEM", objTempFaturaNF3EB.MENSAGEM);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public void Delete(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // QueryDelete reads only vAND, so whatever an earlier call left in vFILTER or
                    // vORDERBY has no effect here.
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public void Delete_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // With only the month as a condition, this deletes every row of that
                    // ANOMES_FAT, whatever the invoice number. For example, ANOMES_FAT "X" removes
                    // all invoices stored for "X".
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public DataTable Select(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // The select list and ordering are fixed. The conditions come from
                    // MontarFiltro, which depends on which entity fields are filled.
                    vFILTER = "* ";
                    vORDERBY = "ORDER BY ANOMES_FAT, ROTA, NUMNF ";

                    // The command starts with no text because QuerySelect joins vAND when it is
                    // read. The text is assigned only after MontarFiltro has rebuilt vAND and
                    // added the matching parameters.
                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempFaturaNF3EB);
                    cmd.CommandText = QuerySelect;

                    // Returns whatever rows the manager reads. If no condition was added, this is
                    // the whole table, ordered by ANOMES_FAT, ROTA and NUMNF.
                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                // The return value is fixed here, and the finally block then disposes the command
                // before control goes back to the caller.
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
        public DataTable Select_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // Matches at most the rows with this invoice number in this month. The ORDER
                    // BY on NUMNF only matters if more than one row shares the key.
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Faturas do mês de faturamento
        /// </summary>
        public DataTable Select_2(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // Lists every row of one billing month, ordered by invoice number.
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public DataTable Select_3(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // All three parameters are always added and compared literally, so an empty
                    // ZONA, LIVRO or CONTA is matched as an empty value. MontarFiltro, by
                    // contrast, skips the whole group when any of the three is empty.
                    vAND = "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                    // Sorting ANOMES_FAT in descending order puts the highest month value first;
                    // within a month the rows are ordered by NUMNF.
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EB.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EB.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EB.CONTA);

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
        /// Faturas da rota no mês de faturamento
        /// </summary>
        public DataTable Select_4(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // Both ROTA and ANOMES_FAT must match, so the result is one route in one
                    // month, ordered by invoice number.
                    vAND = "AND ROTA = ?ROTA AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EB.ROTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Faturas do consumidor (CONS_ID), da mais recente
        /// </summary>
        public DataTable Select_6(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // Filters on CONS_ID alone, giving every month for that consumer, with the
                    // highest ANOMES_FAT first.
                    vAND = "AND CONS_ID = ?CONS_ID ";
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?CONS_ID", objTempFaturaNF3EB.CONS_ID);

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
        /// Faturas da unidade (UNID_ID), da mais recente
        /// </summary>
        public DataTable Select_7(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    // Same shape as Select_6 but filters on UNID_ID, so the result spans all
                    // months for that unit.
                    vAND = "AND UNID_ID = ?UNID_ID ";
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?UNID_ID", objTempFaturaNF3EB.UNID_ID);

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
        /// Campos gravados por Insert e Update: os de dalTempFatura e ANOMES_FAT
        /// </summary>
        private void MontarCampos()
        {
            // Insert and Update share this SET list, so a column added in dalTempFatura reaches
            // both. ANOMES_FAT is appended here because this table keys on it, and the trailing
            // space keeps "WHERE" separate in QueryUpdate.
            vFILTER = dalTempFatura.CamposGravados() + ", ANOMES_FAT = ?ANOMES_FAT ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Insert e Update
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            // Adds the parameters for the columns from dalTempFatura first; ?ANOMES_FAT is then
            // added for the column that MontarCampos appended.
            dalTempFatura.AdicionarParametros(cmd, objTempFaturaNF3EB);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            // Resetting vAND discards the conditions left by an earlier call. With an empty entity
            // it stays " ", and the query becomes "WHERE 1 = 1  ORDER BY ...", which returns all
            // rows.
            vAND = " ";

            // An NUMNF of zero means "not given" and adds no condition. For example, NUMNF 123
            // with ROTA "05" and nothing else filled gives vAND "  AND NUMNF = ?NUMNF AND ROTA =
            // ?ROTA ".
            if (objTempFaturaNF3EB.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
            }
            // Null and empty strings are both treated as "not given" for ANOMES_FAT, and the same
            // check is used for the other text fields below.
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.ANOMES_FAT))
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.MESANO))
            {
                vAND += "AND MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", objTempFaturaNF3EB.MESANO);
            }
            // The ZONA, LIVRO and CONTA group is applied only when all three are filled. If any
            // one is empty, none of the three is used, rather than filtering on part of the group.
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.ZONA) && !string.IsNullOrEmpty(objTempFaturaNF3EB.LIVRO) && !string.IsNullOrEmpty(objTempFaturaNF3EB.CONTA))
            {
                vAND += "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EB.ZONA);
                cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EB.LIVRO);
                cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EB.CONTA);
            }
            // ROTA is the last optional condition. Because every condition is joined with AND, the
            // result is narrowed by each field that is filled.
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.ROTA))
            {
                vAND += "AND ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EB.ROTA);
            }
        }
    }
}
