/*
 * Manages a per-user work table, named by the entity's TABLE value and laid out like TEMPFATB33,
 * that holds meter readings whose consumption strays from their average. Execute creates the table
 * if it is missing and empties it, Insert_1 copies the matching rows from LEITMENSAL in one INSERT
 * ... SELECT, Insert adds a single row taken from the entity, and Execute_1 drops the table. The
 * SQL text is built into instance fields and read through QueryInsert or QueryExecute, so each
 * method fills those fields before it creates its command. Each method selects fat_BD, takes a
 * MySQL transaction manager from the factory, runs one command inside a using block, rethrows any
 * failure and disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempFatB33
    {
        /// <summary>
        /// vFILTER is the SET list read by QueryInsert, vAND the statement text and vORDERBY its
        /// tail read by QueryExecute, and vTABELA the quoted table name; the getters join them only
        /// when read.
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
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPFATB33, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempFatB33">objeto de entidadeTempFatB33</param>
        public void Execute(entidadeTempFatB33 objTempFatB33)
        {
            // cmd starts null so that the finally block can tell whether a command was created
            // before a failure.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // objConexao is not used after SetarConexaoBanco; the fat_BD call is made before
                // the transaction manager is requested.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The TABLE text reaches the SQL only after NomeTabela has wrapped it in
                    // backticks.
                    vTABELA = NomeTabela(objTempFatB33.TABLE);
                    // CREATE ... LIKE copies the TEMPFATB33 definition only when the table is
                    // missing; the DELETE sent in the same command then empties it, so rows from
                    // an earlier run do not remain.
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPFATB33; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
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
        /// Exclui a tabela de trabalho TABLE, ao fim do relatório
        /// </summary>
        /// <param name="objTempFatB33">objeto de entidadeTempFatB33</param>
        public void Execute_1(entidadeTempFatB33 objTempFatB33)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempFatB33.TABLE);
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
        /// Inclui uma leitura na tabela de trabalho TABLE
        /// </summary>
        /// <param name="objTempFatB33">objeto de entidadeTempFatB33</param>
        public void Insert(entidadeTempFatB33 objTempFatB33)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempFatB33.TABLE);
                    // The SET list names all 16 columns of the work table, each with a parameter
                    // of the same name; a new column needs both an entry here and its AddWithValue
                    // below.
                    vFILTER += "ZLC = ?ZLC, ";
                    vFILTER += "NOME = ?NOME, ";
                    vFILTER += "ENDERECO = ?ENDERECO, ";
                    vFILTER += "MEDIA = ?MEDIA, ";
                    vFILTER += "ACIMAM = ?ACIMAM, ";
                    vFILTER += "ABAIXOM = ?ABAIXOM, ";
                    vFILTER += "CONSUMO = ?CONSUMO, ";
                    vFILTER += "LEITANT = ?LEITANT, ";
                    vFILTER += "LEITATU = ?LEITATU, ";
                    vFILTER += "KVARHANT = ?KVARHANT, ";
                    vFILTER += "KVARHATU = ?KVARHATU, ";
                    vFILTER += "CONST = ?CONST, ";
                    vFILTER += "MEDIDOR = ?MEDIDOR, ";
                    vFILTER += "OCORRENC = ?OCORRENC, ";
                    vFILTER += "ROTA = ?ROTA, ";
                    vFILTER += "SITUACAO = ?SITUACAO ";

                    cmd = new MySqlCommand(QueryInsert);
                    // Insert writes the entity's ACIMAM and ABAIXOM straight into the columns that
                    // Insert_1 fills with kWh differences, whereas Insert_1 reads the same entity
                    // fields as percentages.
                    cmd.Parameters.AddWithValue("?ZLC", objTempFatB33.ZLC);
                    cmd.Parameters.AddWithValue("?NOME", objTempFatB33.NOME);
                    cmd.Parameters.AddWithValue("?ENDERECO", objTempFatB33.ENDERECO);
                    cmd.Parameters.AddWithValue("?MEDIA", objTempFatB33.MEDIA);
                    cmd.Parameters.AddWithValue("?ACIMAM", objTempFatB33.ACIMAM);
                    cmd.Parameters.AddWithValue("?ABAIXOM", objTempFatB33.ABAIXOM);
                    cmd.Parameters.AddWithValue("?CONSUMO", objTempFatB33.CONSUMO);
                    cmd.Parameters.AddWithValue("?LEITANT", objTempFatB33.LEITANT);
                    cmd.Parameters.AddWithValue("?LEITATU", objTempFatB33.LEITATU);
                    cmd.Parameters.AddWithValue("?KVARHANT", objTempFatB33.KVARHANT);
                    cmd.Parameters.AddWithValue("?KVARHATU", objTempFatB33.KVARHATU);
                    cmd.Parameters.AddWithValue("?CONST", objTempFatB33.CONST);
                    cmd.Parameters.AddWithValue("?MEDIDOR", objTempFatB33.MEDIDOR);
                    cmd.Parameters.AddWithValue("?OCORRENC", objTempFatB33.OCORRENC);
                    cmd.Parameters.AddWithValue("?ROTA", objTempFatB33.ROTA);
                    cmd.Parameters.AddWithValue("?SITUACAO", objTempFatB33.SITUACAO);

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
        /// Preenche a tabela de trabalho TABLE com as leituras do mês (LEITMENSAL) cujo consumo passa da média
        /// mais ACIMAM por cento ou fica abaixo da média menos ABAIXOM por cento; ROTA, SITUACAO e OCORRENC,
        /// quando preenchidos, limitam as leituras. Cada linha guarda em ACIMAM e ABAIXOM os kWh acima ou abaixo da média
        /// </summary>
        /// <param name="objTempFatB33">objeto de entidadeTempFatB33</param>
        public void Insert_1(entidadeTempFatB33 objTempFatB33)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The command exists before its text so that the optional filters can add
                    // their parameters while the WHERE clause is built.
                    cmd = new MySqlCommand();

                    vTABELA = NomeTabela(objTempFatB33.TABLE);
                    // Source columns map to the target list by position: LEIT_ANT to LEITANT,
                    // LEIT_ATUAL to LEITATU, KVARH to KVARHANT, KVARHATUAL to KVARHATU and SIT to
                    // SITUACAO.
                    vAND += "INSERT INTO " + vTABELA + " (ZLC, NOME, ENDERECO, MEDIA, ACIMAM, ABAIXOM, CONSUMO, LEITANT, LEITATU, ";
                    vAND += "                          KVARHANT, KVARHATU, CONST, MEDIDOR, OCORRENC, ROTA, SITUACAO) ";
                    // ZLC joins ZONA, LIVRO and CONTA into one string, so "01", "002" and "0345"
                    // give "010020345"; MySQL's CONCAT returns NULL when any of the three is NULL.
                    vAND += "SELECT CONCAT(ZONA, LIVRO, CONTA), NOME, ENDERECO, MEDIA, ";
                    // GREATEST(..., 0) keeps only the positive side: with MEDIA 200 and CONSUMO
                    // 250, ACIMAM gets 50 and ABAIXOM 0; with CONSUMO 120, ACIMAM gets 0 and
                    // ABAIXOM 80.
                    vAND += "       GREATEST(CONSUMO - MEDIA, 0), GREATEST(MEDIA - CONSUMO, 0), ";
                    vAND += "       CONSUMO, LEIT_ANT, LEIT_ATUAL, KVARH, KVARHATUAL, CONST, MEDIDOR, OCORRENC, ROTA, SIT ";
                    vAND += "  FROM LEITMENSAL ";
                    // The bounds are the average scaled by the two percentages, and MySQL's / is
                    // not integer division, so 20 / 100 is 0.2. Example: MEDIA 200, ?ACIMAM 20 and
                    // ?ABAIXOM 30 give bounds 240 and 140, so CONSUMO 250 and 120 qualify and 200
                    // does not. With MEDIA 0 both bounds are 0 and any positive consumption
                    // qualifies.
                    vAND += " WHERE (CONSUMO > MEDIA * (1 + ?ACIMAM / 100) OR CONSUMO < MEDIA * (1 - ?ABAIXOM / 100)) ";
                    // Each optional filter adds its condition and parameter only when filled; the
                    // entity's SITUACAO is compared with the SIT column.
                    if (!string.IsNullOrEmpty(objTempFatB33.ROTA)) { vAND += "AND ROTA = ?ROTA "; cmd.Parameters.AddWithValue("?ROTA", objTempFatB33.ROTA); }
                    if (!string.IsNullOrEmpty(objTempFatB33.SITUACAO)) { vAND += "AND SIT = ?SITUACAO "; cmd.Parameters.AddWithValue("?SITUACAO", objTempFatB33.SITUACAO); }
                    if (!string.IsNullOrEmpty(objTempFatB33.OCORRENC)) { vAND += "AND OCORRENC = ?OCORRENC "; cmd.Parameters.AddWithValue("?OCORRENC", objTempFatB33.OCORRENC); }
                    // No ordering or grouping is needed for this INSERT ... SELECT, so the tail is
                    // blank.
                    vORDERBY = " ";

                    cmd.CommandText = QueryExecute;
                    // Parameters are matched by name, so binding ?ACIMAM and ?ABAIXOM after
                    // CommandText is set still works, as long as it happens before
                    // gerenciador.Execute.
                    cmd.Parameters.AddWithValue("?ACIMAM", objTempFatB33.ACIMAM);
                    cmd.Parameters.AddWithValue("?ABAIXOM", objTempFatB33.ABAIXOM);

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
        /// backtick inside, so a`b becomes `a``b`; a null name throws from Replace.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
