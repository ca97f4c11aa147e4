/*
 * Manages a per-user MySQL work table of received items keyed by type, payment date and code.
 * Execute creates the table from the TEMPRECBTOSITENS template when it is missing and empties it,
 * Execute_1 inserts one row, and Execute_2 returns VALOR summed per type, date and code. Queries
 * are built by appending fragments to the instance fields and then reading a query property. The
 * table name from the entity's TABLE is always quoted by NomeTabela first.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempRecbtosItens
    {
        /// <summary>
        /// QuerySelect, QueryInsert and QueryExecute read these fragments. Methods only append to
        /// them with += or assign them, so a null field contributes nothing, and text from earlier
        /// calls on the same instance stays in place.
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
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPRECBTOSITENS, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempRecbtosItens">objeto de entidadeTempRecbtosItens</param>
        public void Execute(entidadeTempRecbtosItens objTempRecbtosItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosItens.TABLE);
                    // One command text carries two statements. The table is copied from the
                    // TEMPRECBTOSITENS structure only if it does not exist, and is then emptied,
                    // so after this call it exists and has no rows.
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPRECBTOSITENS; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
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
        /// <param name="objTempRecbtosItens">objeto de entidadeTempRecbtosItens</param>
        public void Execute_1(entidadeTempRecbtosItens objTempRecbtosItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosItens.TABLE);
                    // The four assignments match the four parameters added below by name. Every
                    // field of the entity is written, with no check for unset values.
                    vFILTER += "TIPO = ?TIPO, ";
                    vFILTER += "DATAPAG = ?DATAPAG, ";
                    vFILTER += "CODIGO = ?CODIGO, ";
                    vFILTER += "VALOR = ?VALOR ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?TIPO", objTempRecbtosItens.TIPO);
                    cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtosItens.DATAPAG);
                    cmd.Parameters.AddWithValue("?CODIGO", objTempRecbtosItens.CODIGO);
                    cmd.Parameters.AddWithValue("?VALOR", objTempRecbtosItens.VALOR);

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
        /// Itens recebidos da tabela de trabalho TABLE somados por tipo, dia de pagamento e código, filtrados pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempRecbtosItens">objeto de entidadeTempRecbtosItens</param>
        /// <returns>DataTable</returns>
        public DataTable Execute_2(entidadeTempRecbtosItens objTempRecbtosItens)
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
                    // The command exists before the conditions are built so each filled field can
                    // add its parameter at the same time it adds its AND clause.
                    cmd = new MySqlCommand();

                    vTABELA = NomeTabela(objTempRecbtosItens.TABLE);
                    vFILTER += "TIPO, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "SUM(VALOR) AS VALOR ";

                    // Unset fields (TIPO 0, DATAPAG at DateTime.MinValue, CODIGO null or empty)
                    // add no condition. For example, TIPO = 2 with the rest unset gives WHERE 1 =
                    // 1 AND TIPO = ?TIPO, which sums every date and code of type 2. The 1 = 1 lets
                    // each condition begin with AND.
                    if (objTempRecbtosItens.TIPO != 0) { vAND += "AND TIPO = ?TIPO "; cmd.Parameters.AddWithValue("?TIPO", objTempRecbtosItens.TIPO); }
                    if (objTempRecbtosItens.DATAPAG != DateTime.MinValue) { vAND += "AND DATAPAG = ?DATAPAG "; cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtosItens.DATAPAG); }
                    if (!string.IsNullOrEmpty(objTempRecbtosItens.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; cmd.Parameters.AddWithValue("?CODIGO", objTempRecbtosItens.CODIGO); }

                    // TIPO, DATAPAG and CODIGO, the non-aggregated columns, are all grouped, so
                    // each result row is one distinct combination with its VALOR total.
                    vORDERBY = "GROUP BY TIPO, DATAPAG, CODIGO ORDER BY TIPO, DATAPAG, CODIGO ";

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
        /// Wraps the name in backticks as a MySQL identifier and doubles any backtick in it. A null
        /// name throws on Replace.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
