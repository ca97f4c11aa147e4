/*
 * Keeps a per-user MySQL work table of accounting entries for receipts, named by the entity's
 * TABLE field. Execute creates that table with the structure of TEMPRECBTOSITENSCONTABILIDADE if
 * it is missing, and then empties it. Execute_1 adds one row, and Execute_2 returns debit, credit
 * and value summed per accounting key. Execute_1 and Execute_2 expect the table to exist, which
 * Execute ensures, so it runs first. Each method quotes the name into vTABELA through NomeTabela
 * and appends SQL text to shared fields that the Query properties join.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempRecbtoItensContabilidade
    {
        /// <summary>
        /// vTABELA holds the quoted table name, which each method sets again. vFILTER, vAND and
        /// vORDERBY are only appended to and never reset, so the SQL from one call stays for the
        /// next call on the same instance. Use a new instance per call.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;
        string vTABELA;

        // Query Select: vTABELA é a tabela de trabalho do usuário, informada em TABLE
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM " + vTABELA + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO " + vTABELA + " SET " + vFILTER; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPRECBTOSITENSCONTABILIDADE, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempRecbtosItensContabilidade">objeto de entidadeTempRecbtosItensContabilidade</param>
        public void Execute(entidadeTempRecbtosItensContabilidade objTempRecbtosItensContabilidade)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosItensContabilidade.TABLE);
                    // CREATE TABLE ... LIKE copies the column definitions and indexes of the model
                    // table. IF NOT EXISTS leaves an existing table unchanged, and the DELETE that
                    // follows empties it, so the table ends up present and empty in both cases.
                    // Both statements travel in one command, separated by "; ".
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPRECBTOSITENSCONTABILIDADE; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
                    // A single space in vORDERBY keeps QueryExecute to just the two statements.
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
        /// Inclui uma linha na tabela de trabalho TABLE
        /// </summary>
        /// <param name="objTempRecbtosItensContabilidade">objeto de entidadeTempRecbtosItensContabilidade</param>
        public void Execute_1(entidadeTempRecbtosItensContabilidade objTempRecbtosItensContabilidade)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // vTABELA and vFILTER must be set before the command is created, because
                    // QueryInsert is read by the constructor. All 17 columns are assigned on every
                    // insert, each with a parameter of the same name below. A new column must be
                    // added to both lists.
                    vTABELA = NomeTabela(objTempRecbtosItensContabilidade.TABLE);
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "DATA = ?DATA, ";
                    vFILTER += "LOTE = ?LOTE, ";
                    vFILTER += "CCUSTO = ?CCUSTO, ";
                    vFILTER += "HISTORICO = ?HISTORICO, ";
                    vFILTER += "DEBITO = ?DEBITO, ";
                    vFILTER += "CREDITO = ?CREDITO, ";
                    vFILTER += "REGSOC = ?REGSOC, ";
                    vFILTER += "TIPO = ?TIPO, ";
                    vFILTER += "DATAPAG = ?DATAPAG, ";
                    vFILTER += "CODIGO = ?CODIGO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "CLASSE = ?CLASSE, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "ZLCONTA = ?ZLCONTA ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?CONTA", objTempRecbtosItensContabilidade.CONTA);
                    cmd.Parameters.AddWithValue("?DATA", objTempRecbtosItensContabilidade.DATA);
                    cmd.Parameters.AddWithValue("?LOTE", objTempRecbtosItensContabilidade.LOTE);
                    cmd.Parameters.AddWithValue("?CCUSTO", objTempRecbtosItensContabilidade.CCUSTO);
                    cmd.Parameters.AddWithValue("?HISTORICO", objTempRecbtosItensContabilidade.HISTORICO);
                    cmd.Parameters.AddWithValue("?DEBITO", objTempRecbtosItensContabilidade.DEBITO);
                    cmd.Parameters.AddWithValue("?CREDITO", objTempRecbtosItensContabilidade.CREDITO);
                    cmd.Parameters.AddWithValue("?REGSOC", objTempRecbtosItensContabilidade.REGSOC);
                    cmd.Parameters.AddWithValue("?TIPO", objTempRecbtosItensContabilidade.TIPO);
                    cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtosItensContabilidade.DATAPAG);
                    cmd.Parameters.AddWithValue("?CODIGO", objTempRecbtosItensContabilidade.CODIGO);
                    cmd.Parameters.AddWithValue("?VALOR", objTempRecbtosItensContabilidade.VALOR);
                    cmd.Parameters.AddWithValue("?GRUPO", objTempRecbtosItensContabilidade.GRUPO);
                    cmd.Parameters.AddWithValue("?CLASSE", objTempRecbtosItensContabilidade.CLASSE);
                    cmd.Parameters.AddWithValue("?ZONA", objTempRecbtosItensContabilidade.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objTempRecbtosItensContabilidade.LIVRO);
                    cmd.Parameters.AddWithValue("?ZLCONTA", objTempRecbtosItensContabilidade.ZLCONTA);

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
        /// Lançamentos contábeis da tabela de trabalho TABLE: débito, crédito e valor somados por data, lote, conta, centro de custo, histórico e registro social, filtrados pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempRecbtosItensContabilidade">objeto de entidadeTempRecbtosItensContabilidade</param>
        /// <returns>DataTable</returns>
        public DataTable Execute_2(entidadeTempRecbtosItensContabilidade objTempRecbtosItensContabilidade)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vTABELA = NomeTabela(objTempRecbtosItensContabilidade.TABLE);
                    // HISTORICO and REGSOC are grouping keys but never filters; only DATA, LOTE,
                    // CONTA and CCUSTO narrow the rows.
                    vFILTER += "DATA, ";
                    vFILTER += "LOTE, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "CCUSTO, ";
                    vFILTER += "HISTORICO, ";
                    vFILTER += "REGSOC, ";
                    vFILTER += "SUM(DEBITO) AS DEBITO, ";
                    vFILTER += "SUM(CREDITO) AS CREDITO, ";
                    vFILTER += "SUM(VALOR) AS VALOR ";

                    // DateTime.MinValue means no date was given, and null or empty means no LOTE,
                    // CONTA or CCUSTO. Example: two rows that share all six keys, with DEBITO 10
                    // and 5, come back as one row with DEBITO 15.
                    if (objTempRecbtosItensContabilidade.DATA != DateTime.MinValue) { vAND += "AND DATA = ?DATA "; cmd.Parameters.AddWithValue("?DATA", objTempRecbtosItensContabilidade.DATA); }
                    if (!string.IsNullOrEmpty(objTempRecbtosItensContabilidade.LOTE)) { vAND += "AND LOTE = ?LOTE "; cmd.Parameters.AddWithValue("?LOTE", objTempRecbtosItensContabilidade.LOTE); }
                    if (!string.IsNullOrEmpty(objTempRecbtosItensContabilidade.CONTA)) { vAND += "AND CONTA = ?CONTA "; cmd.Parameters.AddWithValue("?CONTA", objTempRecbtosItensContabilidade.CONTA); }
                    if (!string.IsNullOrEmpty(objTempRecbtosItensContabilidade.CCUSTO)) { vAND += "AND CCUSTO = ?CCUSTO "; cmd.Parameters.AddWithValue("?CCUSTO", objTempRecbtosItensContabilidade.CCUSTO); }

                    // The GROUP BY is placed in vORDERBY so that QuerySelect puts it after the
                    // WHERE conditions. It lists the same six keys as the plain columns in
                    // vFILTER.
                    vORDERBY = "GROUP BY DATA, LOTE, CONTA, CCUSTO, HISTORICO, REGSOC ORDER BY DATA, LOTE, CONTA, CCUSTO, HISTORICO, REGSOC ";

                    cmd.CommandText = QuerySelect;

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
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
        /// Wraps the name in backticks and doubles any backtick inside, so MySQL reads it as one
        /// identifier: a`b becomes `a``b`. A dot stays inside the quotes, so db.t names a single
        /// table called "db.t". A null name makes Replace throw NullReferenceException.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
