/*
 * Builds and runs MySQL statements on a per-user work table whose name comes from the entity's
 * TABLE value, quoted by NomeTabela. Execute creates the table with the TEMPESTATISITENS layout
 * and empties it, Execute_1 fills it with FATURAITENS values summed per code, name, group and
 * zone, Execute_2 adds one row, and Execute_3 drops the table. The SQL text is kept in instance
 * fields and read through QueryInsert and QueryExecute, so each method writes those fields before
 * it creates its MySqlCommand. Execute_1 and Execute_2 insert without creating the table, so
 * Execute must have run first. Each method selects fat_BD, takes a MySQL transaction manager from
 * the factory, runs one command, rethrows any failure and disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempEstatisItens
    {
        /// <summary>
        /// vFILTER is the SET list read by QueryInsert, vAND collects the statement text and
        /// vORDERBY its tail (both read by QueryExecute), and vTABELA is the quoted table name; the
        /// getters concatenate them at the moment they are read.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;
        string vTABELA;

        // Query Insert: vTABELA é a tabela de trabalho do usuário, informada em TABLE
        protected string QueryInsert { get { return "INSERT INTO " + vTABELA + " SET " + vFILTER; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPESTATISITENS, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempEstatisItens">objeto de entidadeTempEstatisItens</param>
        public void Execute(entidadeTempEstatisItens objTempEstatisItens)
        {
            // cmd starts null so that the finally block can tell whether a command was created
            // before a failure.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // objConexao is not used after SetarConexaoBanco; the call with fat_BD is made
                // before the transaction manager is requested.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, also when Execute
                // throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The raw TABLE text reaches the SQL only after NomeTabela has wrapped it in
                    // backticks.
                    vTABELA = NomeTabela(objTempEstatisItens.TABLE);
                    // Two statements go in one command text: CREATE ... LIKE copies the
                    // TEMPESTATISITENS definition only when the table is missing, and the DELETE
                    // then empties it either way, so a table left by an earlier run starts with no
                    // rows.
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPESTATISITENS; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
                    // A blank vORDERBY leaves QueryExecute ending in spaces, since this command
                    // has no GROUP BY or ORDER BY.
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QueryExecute);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw passes the same exception to the caller with its original stack
                // trace.
                throw;
            }
            finally
            {
                // Runs whether or not Execute failed; the null check covers a failure before the
                // command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Preenche a tabela de trabalho TABLE com os itens faturados (FATURAITENS) somados por código, grupo e zona;
        /// CODIGO, GRUPO e ZONA, quando preenchidos, limitam os itens
        /// </summary>
        /// <param name="objTempEstatisItens">objeto de entidadeTempEstatisItens</param>
        public void Execute_1(entidadeTempEstatisItens objTempEstatisItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The command is created before its text so that each optional filter can add
                    // its parameter while the WHERE clause is built; CommandText is assigned only
                    // once vAND and vORDERBY are complete.
                    cmd = new MySqlCommand();

                    vTABELA = NomeTabela(objTempEstatisItens.TABLE);
                    vAND += "INSERT INTO " + vTABELA + " (CODIGO, NOME, VALOR, GRUPO, ZONA) ";
                    vAND += "SELECT CODIGO, NOME, SUM(VALOR), GRUPO, ZONA ";
                    vAND += "  FROM FATURAITENS ";
                    // WHERE 1 = 1 lets each optional filter begin with AND. Example: CODIGO "10"
                    // and ZONA "2" with GRUPO empty give WHERE 1 = 1 AND CODIGO = ?CODIGO AND ZONA
                    // = ?ZONA, with two parameters bound.
                    vAND += " WHERE 1 = 1 ";
                    // A null or empty value adds neither the condition nor its parameter, so that
                    // field does not restrict the rows.
                    if (!string.IsNullOrEmpty(objTempEstatisItens.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; cmd.Parameters.AddWithValue("?CODIGO", objTempEstatisItens.CODIGO); }
                    if (!string.IsNullOrEmpty(objTempEstatisItens.GRUPO)) { vAND += "AND GRUPO = ?GRUPO "; cmd.Parameters.AddWithValue("?GRUPO", objTempEstatisItens.GRUPO); }
                    if (!string.IsNullOrEmpty(objTempEstatisItens.ZONA)) { vAND += "AND ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objTempEstatisItens.ZONA); }
                    // vORDERBY carries the GROUP BY here, which QueryExecute places after the
                    // filters. NOME is part of the grouping, so one code with two different names
                    // yields two rows, each with its own SUM(VALOR).
                    vORDERBY = "GROUP BY CODIGO, NOME, GRUPO, ZONA ";

                    cmd.CommandText = QueryExecute;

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
        /// Inclui um item na tabela de trabalho TABLE
        /// </summary>
        /// <param name="objTempEstatisItens">objeto de entidadeTempEstatisItens</param>
        public void Execute_2(entidadeTempEstatisItens objTempEstatisItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempEstatisItens.TABLE);
                    // vFILTER becomes the SET list of QueryInsert, INSERT INTO `table` SET CODIGO
                    // = ?CODIGO, ..., ZONA = ?ZONA; only the last entry has no comma.
                    vFILTER += "CODIGO = ?CODIGO, ";
                    vFILTER += "NOME = ?NOME, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "ZONA = ?ZONA ";

                    cmd = new MySqlCommand(QueryInsert);
                    // All five parameters are bound whatever their values, so empty entity fields
                    // are written as given.
                    cmd.Parameters.AddWithValue("?CODIGO", objTempEstatisItens.CODIGO);
                    cmd.Parameters.AddWithValue("?NOME", objTempEstatisItens.NOME);
                    cmd.Parameters.AddWithValue("?VALOR", objTempEstatisItens.VALOR);
                    cmd.Parameters.AddWithValue("?GRUPO", objTempEstatisItens.GRUPO);
                    cmd.Parameters.AddWithValue("?ZONA", objTempEstatisItens.ZONA);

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
        /// Exclui a tabela de trabalho TABLE, ao fim do relatório
        /// </summary>
        /// <param name="objTempEstatisItens">objeto de entidadeTempEstatisItens</param>
        public void Execute_3(entidadeTempEstatisItens objTempEstatisItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempEstatisItens.TABLE);
                    // IF EXISTS lets the drop succeed when the table was never created or was
                    // already dropped.
                    vAND += "DROP TABLE IF EXISTS " + vTABELA + "; ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QueryExecute);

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
        /// Quotes a table name as a MySQL identifier by wrapping it in backticks and doubling any
        /// backtick inside, so a`b becomes `a``b`. A null name throws from Replace before any SQL
        /// is built.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
