/*
 * Reads and writes rows of the REGIAO table in MySQL through parameterized commands. The four
 * query properties build SQL text from the fields vFILTER, vINNERJOIN, vAND and vORDERBY, so each
 * method appends its columns or conditions to those fields before it reads a property into a
 * command. Insert and Update share Gravar, which picks the INSERT or UPDATE text. Both Select
 * methods build conditions and parameters, then hand the command to Consultar, which adds the
 * columns, runs the query and disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalRegiao
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        /// <summary>
        /// Each condition appended here starts with AND, so any number of them, none included, can
        /// follow the fixed WHERE 1 = 1.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Only QuerySelect reads this, and the Select methods set it before calling Consultar.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM REGIAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO REGIAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE REGIAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM REGIAO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava a região (ID é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeRegiao objRegiao)
        {
            Gravar(objRegiao, true);
        }

        /// <summary>
        /// Atualiza a região pelo ID
        /// </summary>
        public void Update(entidadeRegiao objRegiao)
        {
            Gravar(objRegiao, false);
        }

        /// <summary>
        /// Exclui a região pelo ID
        /// </summary>
        public void Delete(entidadeRegiao objRegiao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // This is appended before QueryDelete is read below, because the property
                    // copies vAND at that moment. The SQL becomes DELETE FROM REGIAO WHERE 1 = 1
                    // AND ID = ?ID.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objRegiao.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is still null when the connection setup or the factory call fails before the
                // command is created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Regiões filtradas pelos campos informados (ID, SIGLA)
        /// </summary>
        public DataTable Select(entidadeRegiao objRegiao)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            if (objRegiao.ID != 0) { vAND += "AND ID = ?ID "; cmd.Parameters.AddWithValue("?ID", objRegiao.ID); }
            // Example: ID 3 with SIGLA null gives WHERE 1 = 1 AND ID = ?ID ORDER BY ID. ID 0 with
            // SIGLA empty adds no condition, and every region is returned.
            if (!string.IsNullOrEmpty(objRegiao.SIGLA)) { vAND += "AND SIGLA = ?SIGLA "; cmd.Parameters.AddWithValue("?SIGLA", objRegiao.SIGLA); }

            vORDERBY = "ORDER BY ID ";

            return Consultar(cmd);
        }

        /// <summary>
        /// Regiões cuja descrição contém a DESCRICAO informada
        /// </summary>
        public DataTable Select_1(entidadeRegiao objRegiao)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND DESCRICAO LIKE ?DESCRICAO ";

            vORDERBY = "ORDER BY DESCRICAO ";

            // The wildcards go into the bound value, not the SQL text. DESCRICAO "Sul" binds
            // "%Sul%" and matches any description containing it. A null DESCRICAO concatenates as
            // empty, giving "%%", which matches every non-null description.
            cmd.Parameters.AddWithValue("?DESCRICAO", "%" + objRegiao.DESCRICAO + "%");

            return Consultar(cmd);
        }

        /// <summary>
        /// INSERT ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeRegiao objRegiao, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "SIGLA     = ?SIGLA ";

                    // Only an UPDATE needs a row condition, because the INSERT text has no WHERE
                    // clause.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The property reads vFILTER and vAND now, so both must already hold their
                    // text. An update yields UPDATE REGIAO SET DESCRICAO = ?DESCRICAO, SIGLA =
                    // ?SIGLA WHERE 1 = 1 AND ID = ?ID.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objRegiao.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SIGLA", objRegiao.SIGLA);
                    cmd.Parameters.AddWithValue("?ID", objRegiao.ID);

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
        /// Regiões (ID, DESCRICAO, SIGLA), com as condições e a ordem montadas em vAND e vORDERBY e os valores
        /// delas já passados ao comando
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
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SIGLA ";

                    //junções
                    vINNERJOIN = " ";

                    // This runs after the columns above and the caller's vAND and vORDERBY are in
                    // place, since the property joins them at this point.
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
                // Consultar disposes the command it was given, so callers must not use it
                // afterwards. There is no null check, because every caller passes a new command.
                cmd.Dispose();
            }
        }
    }
}
