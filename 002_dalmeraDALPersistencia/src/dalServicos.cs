/*
 * Maintains rows of the SERVICOS table: inserting them, changing their progress, NOME or error
 * flag, deleting them and reading them back. Every method appends its SET list to vFILTER and its
 * AND conditions to vAND before reading QueryInsert, QueryUpdate, QueryDelete or QuerySelect. The
 * order matters because those properties join the fields at the moment they are read. Each write
 * runs its own command through a transaction manager from the factory. The Select methods only
 * build conditions and parameters, then pass the command to Consultar, which adds the columns and
 * a fixed DATA, ID order, runs the query and disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalServicos
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Consultar sets this to a single space, and SERVICOS is never joined.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Each appended condition begins with AND, so any number of them, zero included, can
        /// follow the fixed WHERE 1 = 1.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Only Consultar sets this, and always to ORDER BY DATA, ID.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SERVICOS " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO SERVICOS SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE SERVICOS SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM SERVICOS WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o serviço (ID é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeServicos objServicos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // IDSERVICO comes from the caller. Delete, Update_2 and the Select methods use
                    // it to address rows by that value rather than by ID.
                    vFILTER += "IDSERVICO    = ?IDSERVICO, ";
                    vFILTER += "NOME         = ?NOME, ";
                    vFILTER += "DATA         = ?DATA, ";
                    vFILTER += "EXECUTADO    = ?EXECUTADO, ";
                    vFILTER += "QTDTOTAL     = ?QTDTOTAL, ";
                    // This is the last entry, so it has no comma. The SQL becomes INSERT INTO
                    // SERVICOS SET IDSERVICO = ?IDSERVICO, ..., QTDEXECUTADO = ?QTDEXECUTADO.
                    vFILTER += "QTDEXECUTADO = ?QTDEXECUTADO ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?IDSERVICO", objServicos.IDSERVICO);
                    cmd.Parameters.AddWithValue("?NOME", objServicos.NOME);
                    cmd.Parameters.AddWithValue("?DATA", objServicos.DATA);
                    cmd.Parameters.AddWithValue("?EXECUTADO", objServicos.EXECUTADO);
                    cmd.Parameters.AddWithValue("?QTDTOTAL", objServicos.QTDTOTAL);
                    cmd.Parameters.AddWithValue("?QTDEXECUTADO", objServicos.QTDEXECUTADO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its stack trace, and the finally block
                // still disposes the command.
                throw;
            }
            finally
            {
                // cmd is still null if the connection setup or the factory call failed.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Atualiza o status do serviço (EXECUTADO, QTDTOTAL, QTDEXECUTADO) pelo ID
        /// </summary>
        public void Update(entidadeServicos objServicos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the three progress columns change, and NOME, DATA and IDSERVICO keep
                    // their stored values.
                    vFILTER += "EXECUTADO    = ?EXECUTADO, ";
                    vFILTER += "QTDTOTAL     = ?QTDTOTAL, ";
                    vFILTER += "QTDEXECUTADO = ?QTDEXECUTADO ";

                    // This is appended before QueryUpdate is read below. The statement then ends
                    // WHERE 1 = 1 AND ID = ?ID and changes only rows with that ID.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?EXECUTADO", objServicos.EXECUTADO);
                    cmd.Parameters.AddWithValue("?QTDTOTAL", objServicos.QTDTOTAL);
                    cmd.Parameters.AddWithValue("?QTDEXECUTADO", objServicos.QTDEXECUTADO);
                    cmd.Parameters.AddWithValue("?ID", objServicos.ID);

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
        /// Atualiza o caminho do serviço (NOME) pelo ID
        /// </summary>
        public void Update_1(entidadeServicos objServicos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "NOME = ?NOME ";

                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?NOME", objServicos.NOME);
                    cmd.Parameters.AddWithValue("?ID", objServicos.ID);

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
        /// Atualiza caminho e arquivo (NOME) do serviço IDSERVICO em execução (não executado)
        /// </summary>
        public void Update_2(entidadeServicos objServicos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "NOME = ?NOME ";

                    // IDSERVICO and EXECUTADO = 0 together select the rows. Every not-yet-executed
                    // row with that IDSERVICO gets the new NOME, and executed rows keep theirs.
                    vAND += "AND IDSERVICO = ?IDSERVICO ";
                    // The 0 is written into the SQL text, so no parameter is bound for it.
                    vAND += "AND EXECUTADO = 0 ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?NOME", objServicos.NOME);
                    cmd.Parameters.AddWithValue("?IDSERVICO", objServicos.IDSERVICO);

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
        /// Marca o serviço do ID informado com erro (ERRO = 1)
        /// </summary>
        public void Update_Erro(entidadeServicos objServicos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The flag value 1 is part of the SQL text, so the only bound parameter is ?ID
                    // and the entity's other fields are ignored.
                    vFILTER += "ERRO = 1 ";

                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ID", objServicos.ID);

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
        /// Exclui todos os serviços, ou só os do IDSERVICO quando informado
        /// </summary>
        public void Delete(entidadeServicos objServicos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // With IDSERVICO 0 no condition is added, and the statement is DELETE FROM
                    // SERVICOS WHERE 1 = 1, which removes every row. With IDSERVICO 7 it becomes
                    // DELETE FROM SERVICOS WHERE 1 = 1 AND IDSERVICO = ?IDSERVICO.
                    if (objServicos.IDSERVICO != 0) { vAND += "AND IDSERVICO = ?IDSERVICO "; cmd.Parameters.AddWithValue("?IDSERVICO", objServicos.IDSERVICO); }

                    // CommandText is set after the condition is appended, because QueryDelete
                    // reads vAND when it is accessed.
                    cmd.CommandText = QueryDelete;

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
        /// Serviços filtrados pelos campos informados (ID, IDSERVICO, NOME)
        /// </summary>
        public DataTable Select(entidadeServicos objServicos)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            if (objServicos.ID != 0) { vAND += "AND ID = ?ID "; cmd.Parameters.AddWithValue("?ID", objServicos.ID); }
            // Filters combine with AND. ID 0, IDSERVICO 4 and NOME empty give WHERE 1 = 1 AND
            // IDSERVICO = ?IDSERVICO, and all three unset return every service.
            if (objServicos.IDSERVICO != 0) { vAND += "AND IDSERVICO = ?IDSERVICO "; cmd.Parameters.AddWithValue("?IDSERVICO", objServicos.IDSERVICO); }
            if (!string.IsNullOrEmpty(objServicos.NOME)) { vAND += "AND NOME = ?NOME "; cmd.Parameters.AddWithValue("?NOME", objServicos.NOME); }

            return Consultar(cmd);
        }

        /// <summary>
        /// Serviços do IDSERVICO ainda não executados
        /// </summary>
        public DataTable Select_1(entidadeServicos objServicos)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND IDSERVICO = ?IDSERVICO ";
            vAND += "AND EXECUTADO = 0 ";

            // The parameter is bound even when IDSERVICO is 0, unlike in Select. A 0 here looks
            // for rows whose IDSERVICO is 0.
            cmd.Parameters.AddWithValue("?IDSERVICO", objServicos.IDSERVICO);

            return Consultar(cmd);
        }

        /// <summary>
        /// Serviços em execução (não executados) com DATA no período informado
        /// </summary>
        public DataTable Select_2(DateTime datainicio, DateTime datafim)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND DATA >= ?DATAINICIO ";
            // Both ends of the range are inclusive, and a start later than the end gives no rows.
            vAND += "AND DATA <= ?DATAFIM ";
            vAND += "AND EXECUTADO = 0 ";

            // The values are bound as DateTime parameters, so no date formatting happens in the
            // SQL text.
            cmd.Parameters.AddWithValue("?DATAINICIO", datainicio);
            cmd.Parameters.AddWithValue("?DATAFIM", datafim);

            return Consultar(cmd);
        }

        /// <summary>
        /// Serviços marcados com erro, só os do IDSERVICO quando informado
        /// </summary>
        public DataTable Select_Verifica_Erro(entidadeServicos objServicos)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND ERRO = 1 ";
            // Without IDSERVICO, every row with ERRO = 1 is returned. ERRO is filtered on but is
            // not among the columns Consultar selects.
            if (objServicos.IDSERVICO != 0) { vAND += "AND IDSERVICO = ?IDSERVICO "; cmd.Parameters.AddWithValue("?IDSERVICO", objServicos.IDSERVICO); }

            return Consultar(cmd);
        }

        /// <summary>
        /// Serviços (ID, IDSERVICO, NOME, DATA, EXECUTADO, QTDTOTAL, QTDEXECUTADO) por DATA e ID, com as condições
        /// montadas em vAND e os valores delas já passados ao comando
        /// </summary>
        private DataTable Consultar(MySqlCommand cmd)
        {
            DataTable dtRetorno = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //campos da consulta
                    vFILTER += "ID, ";
                    vFILTER += "IDSERVICO, ";
                    vFILTER += "NOME, ";
                    vFILTER += "DATA, ";
                    vFILTER += "EXECUTADO, ";
                    vFILTER += "QTDTOTAL, ";
                    vFILTER += "QTDEXECUTADO ";

                    //junções
                    vINNERJOIN = " ";

                    // The order is fixed here for every Select method: oldest DATA first, with ID
                    // breaking ties.
                    vORDERBY = "ORDER BY DATA, ID ";

                    // QuerySelect is read after vFILTER, vINNERJOIN and vORDERBY are set here and
                    // vAND by the caller, since the property joins all four at this point.
                    cmd.CommandText = QuerySelect;

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                // The table is taken inside the using block and returned after the manager has
                // been disposed.
                return dtRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Consultar disposes the caller's command, so callers must not use it afterwards.
                // There is no null check, because every caller passes a new command.
                cmd.Dispose();
            }
        }
    }
}
