/*
 * Reads and writes rows of CONFIGURACOES, keyed by NOME, through the MySQL transaction manager.
 * Insert and Update both go through Gravar, which builds either an INSERT ... SET or an UPDATE ...
 * WHERE NOME from the same column list, while Update_1 changes VALOR alone. SelectCount, Select
 * and Select_2 only choose the columns in vFILTER and leave the condition, the command and the run
 * to ConsultarPeloNome. Select_1 searches by part of the name instead. The clause fields are
 * appended to and never cleared, so each call needs a fresh instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela CONFIGURACOES (parâmetros do sistema, um por NOME)
    /// </summary>
    public class dalConfiguracoes
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONFIGURACOES " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONFIGURACOES SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONFIGURACOES SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui uma configuração
        /// </summary>
        public void Insert(entidadeConfiguracoes objConfiguracoes)
        {
            // Passing true selects INSERT, which puts NOME in the SET list instead of a WHERE
            // condition.
            Gravar(objConfiguracoes, true);
        }

        /// <summary>
        /// Altera a configuração pelo NOME
        /// </summary>
        public void Update(entidadeConfiguracoes objConfiguracoes)
        {
            // Passing false selects UPDATE: the row is found by NOME, and NOME itself does not
            // change.
            Gravar(objConfiguracoes, false);
        }

        /// <summary>
        /// Altera somente o valor da configuração pelo NOME
        /// </summary>
        public void Update_1(entidadeConfiguracoes objConfiguracoes)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only VALOR is set, so TIPO, VALOR_PADRAO, DESCRICAO and ACESSO keep their
                    // stored values.
                    vFILTER += "VALOR = ?VALOR   ";

                    // NOME is always added to the condition, so only rows with that exact NOME
                    // change.
                    vAND += "AND NOME = ?NOME ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?VALOR", objConfiguracoes.VALOR);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
        /// Quantidade de configurações com o nome informado
        /// </summary>
        public DataTable SelectCount(entidadeConfiguracoes objConfiguracoes)
        {
            // COUNT(*) returns a single row. QTDE is 0 when no configuration has that NOME, and
            // counts every row when NOME is not informed.
            vFILTER += "COUNT(*) AS QTDE ";

            return ConsultarPeloNome(objConfiguracoes);
        }

        /// <summary>
        /// Tipo e valor da configuração informada
        /// </summary>
        public DataTable Select(entidadeConfiguracoes objConfiguracoes)
        {
            vFILTER += "TIPO, ";
            vFILTER += "VALOR ";

            return ConsultarPeloNome(objConfiguracoes);
        }

        /// <summary>
        /// Consulta as configurações cujo nome contém o nome informado
        /// </summary>
        public DataTable Select_1(entidadeConfiguracoes objConfiguracoes)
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
                    vFILTER += "NOME, ";
                    vFILTER += "TIPO, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "VALOR_PADRAO, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "ACESSO ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY NOME";

                    // NOME filters with LIKE and TIPO with equality. Each is skipped when null or
                    // empty, so with neither given every configuration is listed by NOME.
                    if (!string.IsNullOrEmpty(objConfiguracoes.NOME)) { vAND += "AND NOME LIKE ?NOME "; }
                    if (!string.IsNullOrEmpty(objConfiguracoes.TIPO)) { vAND += "AND TIPO = ?TIPO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // The value is wrapped in % on both sides, so it matches anywhere in NOME; for
                    // example, "COR" becomes "%COR%". A % or _ in the value also acts as a
                    // wildcard. The parameter is added even when the condition was skipped.
                    cmd.Parameters.AddWithValue("?NOME", "%" + objConfiguracoes.NOME + "%");
                    cmd.Parameters.AddWithValue("?TIPO", objConfiguracoes.TIPO);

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
        /// Tipo e valor padrão (na coluna VALOR) da configuração informada
        /// </summary>
        public DataTable Select_2(entidadeConfiguracoes objConfiguracoes)
        {
            vFILTER += "TIPO, ";
            // Aliasing VALOR_PADRAO as VALOR gives the same column names as Select, so a caller
            // can read TIPO and VALOR from either result.
            vFILTER += "VALOR_PADRAO AS VALOR ";

            return ConsultarPeloNome(objConfiguracoes);
        }

        /// <summary>
        /// INSERT (com o NOME informado) ou UPDATE pelo NOME de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeConfiguracoes objConfiguracoes, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // On INSERT, NOME is a SET column; on UPDATE it moves to the WHERE clause, so
                    // an update can change every listed column except NOME.
                    if (blnInsert) { vFILTER += "NOME         = ?NOME         , "; }
                    vFILTER += "TIPO         = ?TIPO         , ";
                    vFILTER += "VALOR        = ?VALOR        , ";
                    vFILTER += "VALOR_PADRAO = ?VALOR_PADRAO , ";
                    vFILTER += "DESCRICAO    = ?DESCRICAO    , ";
                    // The last item has no comma, which keeps the SET list valid before WHERE or
                    // at the end of the statement.
                    vFILTER += "ACESSO       = ?ACESSO         ";

                    if (!blnInsert) { vAND += "AND NOME = ?NOME "; }

                    // The query text is read only after both fields are complete. QueryInsert does
                    // not use vAND, which stays empty on that path.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?TIPO", objConfiguracoes.TIPO);
                    cmd.Parameters.AddWithValue("?VALOR", objConfiguracoes.VALOR);
                    cmd.Parameters.AddWithValue("?VALOR_PADRAO", objConfiguracoes.VALOR_PADRAO);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objConfiguracoes.DESCRICAO);
                    cmd.Parameters.AddWithValue("?ACESSO", objConfiguracoes.ACESSO);
                    // ?NOME is added in both modes because the text uses it either in the SET list
                    // or in the WHERE clause.
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
        /// Consulta as colunas montadas em vFILTER da configuração de NOME informado (todas, quando NOME não é informado)
        /// </summary>
        private DataTable ConsultarPeloNome(entidadeConfiguracoes objConfiguracoes)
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
                    // With a blank join and ordering, the rows come back in whatever order MySQL
                    // returns them.
                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // This is an equality match, not LIKE, so the name must match in full. When
                    // NOME is null or empty there is no condition, and every row is returned.
                    if (!string.IsNullOrEmpty(objConfiguracoes.NOME)) { vAND += "AND NOME = ?NOME "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // The parameter is always added; it goes unused when the condition was
                    // skipped.
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
    }
}
