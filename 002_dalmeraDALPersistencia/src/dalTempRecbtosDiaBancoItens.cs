/*
 * Manages a per-user MySQL work table of received items by code. Execute creates the table from
 * the TEMPRECBTOSDIABANCOITENS template when it is missing and empties it, Execute_1 inserts one
 * code and value, and Execute_2 returns the values summed per code. Each method appends SQL
 * fragments to the instance fields before reading a query property. Every method sets the fat_BD
 * connection before getting a transaction manager from the factory.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempRecbtosDiaBancoItens
    {
        /// <summary>
        /// The query properties read these text fields. Methods append to them with +=, so a null
        /// field adds nothing, and text left by an earlier call on the same instance is kept.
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
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPRECBTOSDIABANCOITENS, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempRecbtosDiaBancoItens">objeto de entidadeTempRecbtosDiaBancoItens</param>
        public void Execute(entidadeTempRecbtosDiaBancoItens objTempRecbtosDiaBancoItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosDiaBancoItens.TABLE);
                    // Both statements go out in one command text. The CREATE ... LIKE only acts
                    // when the table is missing, and the DELETE then leaves the table empty either
                    // way.
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPRECBTOSDIABANCOITENS; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
                    // This is set to a space because QueryExecute always appends vORDERBY after
                    // vAND.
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
        /// <param name="objTempRecbtosDiaBancoItens">objeto de entidadeTempRecbtosDiaBancoItens</param>
        public void Execute_1(entidadeTempRecbtosDiaBancoItens objTempRecbtosDiaBancoItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtosDiaBancoItens.TABLE);
                    vFILTER += "CODIGO = ?CODIGO, ";
                    // The last assignment has no trailing comma, so the INSERT ... SET list ends
                    // cleanly. Both names match the parameters added below.
                    vFILTER += "VALOR = ?VALOR ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?CODIGO", objTempRecbtosDiaBancoItens.CODIGO);
                    cmd.Parameters.AddWithValue("?VALOR", objTempRecbtosDiaBancoItens.VALOR);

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
        /// Itens recebidos da tabela de trabalho TABLE somados por código, filtrados pelo código quando preenchido
        /// </summary>
        /// <param name="objTempRecbtosDiaBancoItens">objeto de entidadeTempRecbtosDiaBancoItens</param>
        /// <returns>DataTable</returns>
        public DataTable Execute_2(entidadeTempRecbtosDiaBancoItens objTempRecbtosDiaBancoItens)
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
                    // The command is created first so the optional CODIGO condition can add its
                    // parameter while vAND is being built.
                    cmd = new MySqlCommand();

                    vTABELA = NomeTabela(objTempRecbtosDiaBancoItens.TABLE);
                    vFILTER += "CODIGO, ";
                    vFILTER += "SUM(VALOR) AS VALOR ";

                    // A null or empty CODIGO means no filter. For example, CODIGO = "" sums every
                    // code, one row per code, while a filled CODIGO returns at most one row.
                    if (!string.IsNullOrEmpty(objTempRecbtosDiaBancoItens.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; cmd.Parameters.AddWithValue("?CODIGO", objTempRecbtosDiaBancoItens.CODIGO); }

                    // Grouping by CODIGO turns SUM(VALOR) into one total per code, ordered by
                    // code.
                    vORDERBY = "GROUP BY CODIGO ORDER BY CODIGO ";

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
        /// Backtick-quotes the name for MySQL and doubles any inner backtick, so x`y becomes
        /// `x``y`. A null name throws on Replace.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
