/*
 * Builds SELECT statements over MySQL's information_schema to list the tables of a database, get
 * one table's comment, list one table's columns with their sizes, or list table and column pairs;
 * it also runs a query text supplied by the caller as is. Each method appends its column list to
 * vFILTER and its conditions to vAND, sets vORDERBY, and only then reads QuerySelectTabelas or
 * QuerySelectColunas. Those properties join the fields into the statement text at the moment they
 * are read. The schema condition comes from AdicionarFiltroBanco. Every query selects the fat_BD
 * connection, gets a MySQL transaction manager from the factory and returns its DataTable.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Consulta das tabelas e colunas do banco de dados (information_schema) e dos dados de uma tabela escolhida.
    /// Sem TABLE_SCHEMA na entidade vale o banco de dados da conexão.
    /// </summary>
    public class dalConsultaAlteracoes
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// vFILTER and vAND start as null and are only appended to with +=, which in C# treats null
        /// as empty text, so each instance builds a single statement.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Assigned, not appended; left null, it adds nothing to the text.
        /// </summary>
        private string vORDERBY;

        // Query Select das tabelas
        protected string QuerySelectTabelas { get { return "SELECT " + vFILTER + " FROM information_schema.TABLES WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Select das colunas
        protected string QuerySelectColunas { get { return "SELECT " + vFILTER + " FROM information_schema.COLUMNS WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// Nomes das tabelas do banco de dados
        /// </summary>
        public DataTable Select(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The fat_BD connection is selected before the manager is obtained; objConexao is
                // not passed on afterwards.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the query returns or throws; cmd is
                // disposed separately in finally.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "TABLE_NAME ";

                    vORDERBY = "ORDER BY TABLE_NAME";

                    // Must run before QuerySelectTabelas is read on the next line, because the
                    // property copies vAND when it is read. With no TABLE_SCHEMA the text becomes
                    // "SELECT TABLE_NAME  FROM information_schema.TABLES WHERE 1 = 1 AND
                    // TABLE_SCHEMA = DATABASE()  ORDER BY TABLE_NAME".
                    AdicionarFiltroBanco(objConsultaAlteracoes);

                    cmd = new MySqlCommand(QuerySelectTabelas);
                    // The parameter is added in both cases; with an empty TABLE_SCHEMA the text
                    // holds DATABASE() and no ?TABLE_SCHEMA marker.
                    cmd.Parameters.AddWithValue("?TABLE_SCHEMA", objConsultaAlteracoes.TABLE_SCHEMA);

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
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
        /// Executa a consulta montada pela tela (QUERY_NAME) e devolve as linhas
        /// </summary>
        public DataTable Select_1(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // QUERY_NAME is the whole statement text, with no parameters and none of the
                    // class's fields; the DataTable has whatever columns that text selects.
                    cmd = new MySqlCommand(objConsultaAlteracoes.QUERY_NAME);

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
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
        /// Comentário (descrição) da tabela informada
        /// </summary>
        public DataTable Select_2(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "TABLE_COMMENT ";

                    // No ordering: TABLE_SCHEMA and TABLE_NAME together name at most one table, so
                    // at most one row comes back.
                    vORDERBY = " ";

                    AdicionarFiltroBanco(objConsultaAlteracoes);
                    // Appended after the schema condition, so the WHERE reads "1 = 1 AND
                    // TABLE_SCHEMA = ... AND TABLE_NAME = ?TABLE_NAME".
                    vAND += "AND TABLE_NAME = ?TABLE_NAME ";

                    cmd = new MySqlCommand(QuerySelectTabelas);
                    cmd.Parameters.AddWithValue("?TABLE_SCHEMA", objConsultaAlteracoes.TABLE_SCHEMA);
                    cmd.Parameters.AddWithValue("?TABLE_NAME", objConsultaAlteracoes.TABLE_NAME);

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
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
        /// Colunas da tabela informada, com tamanho, precisão e comentário, na ordem da tabela
        /// </summary>
        public DataTable Select_3(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // information_schema fills CHARACTER_MAXIMUM_LENGTH for character columns and
                    // NUMERIC_PRECISION and NUMERIC_SCALE for numeric ones, leaving the others
                    // NULL, so the caller reads whichever applies to the column's type.
                    vFILTER += "COLUMN_NAME, ";
                    vFILTER += "CHARACTER_MAXIMUM_LENGTH, ";
                    vFILTER += "NUMERIC_PRECISION, ";
                    vFILTER += "NUMERIC_SCALE, ";
                    vFILTER += "COLUMN_COMMENT ";

                    // ORDINAL_POSITION keeps the columns in the order they are declared in the
                    // table.
                    vORDERBY = "ORDER BY ORDINAL_POSITION";

                    AdicionarFiltroBanco(objConsultaAlteracoes);
                    vAND += "AND TABLE_NAME = ?TABLE_NAME ";

                    cmd = new MySqlCommand(QuerySelectColunas);
                    cmd.Parameters.AddWithValue("?TABLE_SCHEMA", objConsultaAlteracoes.TABLE_SCHEMA);
                    cmd.Parameters.AddWithValue("?TABLE_NAME", objConsultaAlteracoes.TABLE_NAME);

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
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
        /// Tabelas e colunas do banco de dados, filtradas pela tabela e pela coluna informadas
        /// </summary>
        public DataTable Select_4(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "TABLE_NAME, ";
                    vFILTER += "COLUMN_NAME ";

                    vORDERBY = "ORDER BY TABLE_NAME, ORDINAL_POSITION";

                    AdicionarFiltroBanco(objConsultaAlteracoes);
                    // An empty TABLE_NAME or COLUMN_NAME adds no condition; with both empty the
                    // result is every column of every table in the schema. Example: COLUMN_NAME
                    // "NOME" alone lists each table that has a NOME column.
                    if (!string.IsNullOrEmpty(objConsultaAlteracoes.TABLE_NAME)) { vAND += "AND TABLE_NAME = ?TABLE_NAME "; }
                    if (!string.IsNullOrEmpty(objConsultaAlteracoes.COLUMN_NAME)) { vAND += "AND COLUMN_NAME = ?COLUMN_NAME "; }

                    cmd = new MySqlCommand(QuerySelectColunas);
                    // All three parameters are added every time; only those whose markers were
                    // appended to vAND appear in the text.
                    cmd.Parameters.AddWithValue("?TABLE_SCHEMA", objConsultaAlteracoes.TABLE_SCHEMA);
                    cmd.Parameters.AddWithValue("?TABLE_NAME", objConsultaAlteracoes.TABLE_NAME);
                    cmd.Parameters.AddWithValue("?COLUMN_NAME", objConsultaAlteracoes.COLUMN_NAME);

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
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
        /// Filtra pelo banco de dados informado em TABLE_SCHEMA ou, sem ele, pelo banco de dados da conexão
        /// </summary>
        private void AdicionarFiltroBanco(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            // Both branches append one condition, so each statement built here covers a single
            // schema; DATABASE() is the connection's current database, used when TABLE_SCHEMA is
            // null or empty.
            if (!string.IsNullOrEmpty(objConsultaAlteracoes.TABLE_SCHEMA)) { vAND += "AND TABLE_SCHEMA = ?TABLE_SCHEMA "; }
            else { vAND += "AND TABLE_SCHEMA = DATABASE() "; }
        }
    }
}
