/*
 * Reads and writes GD_MOVIMENTACAO rows through MySQL commands whose SQL text is assembled from
 * three instance fields. Insert, Update and Delete write their SET list and WHERE conditions into
 * vFILTER and vAND, then pass the matching Query property to Executar. Executar opens a
 * transaction manager on the fat_BD connection, binds every entity field through
 * AdicionarParametros and executes. SelectCount follows the same path but builds optional filters
 * and returns the count table. The fields must be filled before a Query property is read, because
 * each property concatenates whatever the fields hold at that moment.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela GD_MOVIMENTACAO (movimentos dos créditos de geração distribuída da unidade consumidora)
    /// </summary>
    public class dalGDMovimentacao
    {
        /// <summary>
        /// Holds the column list or the SET assignments; its text must end in a space because
        /// QuerySelect joins it straight onto FROM.
        /// </summary>
        private string vFILTER;
        /// <summary>
        /// Holds the WHERE conditions, each starting with AND so it can follow the fixed WHERE 1 =
        /// 1.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM GD_MOVIMENTACAO WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO GD_MOVIMENTACAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE GD_MOVIMENTACAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM GD_MOVIMENTACAO WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava o movimento
        /// </summary>
        public void Insert(entidadeGDMovimentacao objGDMovimentacao)
        {
            vFILTER = "ZONA = ?ZONA, ";
            vFILTER += "LIVRO = ?LIVRO, ";
            vFILTER += "CONTA = ?CONTA, ";
            vFILTER += "CONS_ID = ?CONS_ID, ";
            vFILTER += "UNID_ID = ?UNID_ID, ";
            vFILTER += "CODIGO = ?CODIGO, ";
            vFILTER += "DESCRICAO = ?DESCRICAO, ";
            vFILTER += "VALOR = ?VALOR, ";
            vFILTER += "ANOMES = ?ANOMES, ";
            vFILTER += "ANOMES_FAT = ?ANOMES_FAT ";

            // QueryInsert reads vFILTER now, giving INSERT INTO GD_MOVIMENTACAO SET ZONA = ?ZONA,
            // ... ANOMES_FAT = ?ANOMES_FAT, the SET form of a MySQL insert.
            Executar(objGDMovimentacao, QueryInsert);
        }

        /// <summary>
        /// Altera o movimento CODIGO do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update(entidadeGDMovimentacao objGDMovimentacao)
        {
            // ZONA, LIVRO, CONTA, CODIGO and ANOMES_FAT locate the row, so only these five columns
            // can change; a key with no matching row updates nothing.
            vFILTER = "CONS_ID = ?CONS_ID, ";
            vFILTER += "UNID_ID = ?UNID_ID, ";
            vFILTER += "DESCRICAO = ?DESCRICAO, ";
            vFILTER += "VALOR = ?VALOR, ";
            vFILTER += "ANOMES = ?ANOMES ";
            vAND = " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND CODIGO = ?CODIGO ";
            vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";

            Executar(objGDMovimentacao, QueryUpdate);
        }

        /// <summary>
        /// Exclui os movimentos do mês ANOMES_FAT da unidade consumidora (só o movimento CODIGO quando informado)
        /// </summary>
        public void Delete(entidadeGDMovimentacao objGDMovimentacao)
        {
            vAND = " AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA AND ANOMES_FAT = ?ANOMES_FAT ";
            // CODIGO 0 means no code filter: with CODIGO 0 every movement of that ANOMES_FAT for
            // the zone, book and account is deleted, while with CODIGO 3 only the movement with
            // code 3 is deleted.
            if (objGDMovimentacao.CODIGO != 0) vAND += " AND CODIGO = ?CODIGO ";

            Executar(objGDMovimentacao, QueryDelete);
        }

        /// <summary>
        /// Conta os movimentos pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeGDMovimentacao objGDMovimentacao)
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
                    // The result is one row whose QTDE column holds the count.
                    vFILTER = "COUNT(*) AS QTDE ";
                    // A filter is added only for a non-empty string or a non-zero number, so zero
                    // and empty mean any value. For example, ZONA set and CODIGO 5 yield WHERE 1 =
                    // 1 AND ZONA = ?ZONA AND CODIGO = ?CODIGO, and an all-empty entity counts the
                    // whole table.
                    vAND = " ";
                    if (!string.IsNullOrEmpty(objGDMovimentacao.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objGDMovimentacao.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objGDMovimentacao.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    if (objGDMovimentacao.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
                    if (objGDMovimentacao.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
                    if (objGDMovimentacao.CODIGO != 0) vAND += " AND CODIGO = ?CODIGO ";
                    if (objGDMovimentacao.ANOMES != 0) vAND += " AND ANOMES = ?ANOMES ";
                    if (objGDMovimentacao.ANOMES_FAT != 0) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
                    // QuerySelect always appends vORDERBY, so it is set to a blank here and the
                    // count stays unordered.
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    // All ten parameters are bound, even though the SQL cites only the filters
                    // chosen above.
                    AdicionarParametros(cmd, objGDMovimentacao);

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; the finally block still disposes the
                // command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeGDMovimentacao objGDMovimentacao, string query)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The connection target is chosen before the transaction manager is requested, the
                // same order both database methods here follow.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is disposed when the block ends, after Execute has run.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand(query);
                    AdicionarParametros(cmd, objGDMovimentacao);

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
        /// Passa ao comando os valores dos campos do objeto (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeGDMovimentacao objGDMovimentacao)
        {
            // Parameter names match the ?NAME placeholders in the SQL text; a value is added for
            // each field whether the command cites it or not.
            cmd.Parameters.AddWithValue("?ZONA", objGDMovimentacao.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objGDMovimentacao.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objGDMovimentacao.CONTA);
            cmd.Parameters.AddWithValue("?CONS_ID", objGDMovimentacao.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objGDMovimentacao.UNID_ID);
            cmd.Parameters.AddWithValue("?CODIGO", objGDMovimentacao.CODIGO);
            cmd.Parameters.AddWithValue("?DESCRICAO", objGDMovimentacao.DESCRICAO);
            cmd.Parameters.AddWithValue("?VALOR", objGDMovimentacao.VALOR);
            cmd.Parameters.AddWithValue("?ANOMES", objGDMovimentacao.ANOMES);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDMovimentacao.ANOMES_FAT);
        }
    }
}
