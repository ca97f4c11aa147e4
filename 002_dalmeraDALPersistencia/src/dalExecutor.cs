/*
 * Maintains the EXECUTOR table. Insert and Update both go through Gravar, which differs between
 * them only in choosing QueryInsert or QueryUpdate and in adding a COD condition for the update.
 * Delete and Select build their own commands. Each method appends to the instance SQL fragments,
 * reads the matching getter once the fragments are complete, and runs the command through a
 * transaction manager obtained after choosing the fat_BD connection. Values are always passed as
 * named parameters.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalExecutor
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Join text that sits between the table name and WHERE in QuerySelect; Select sets it to a
        /// single space.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions are appended after WHERE 1 = 1, each beginning with AND. QueryUpdate and
        /// QueryDelete include this text too. The COD condition appended before they are read is
        /// what limits them to one row, because WHERE 1 = 1 by itself matches every row.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM EXECUTOR " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO EXECUTOR SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE EXECUTOR SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM EXECUTOR WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o executor (COD é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeExecutor objExecutor)
        {
            // blnInsert true makes Gravar use QueryInsert; COD is not in the SET list.
            Gravar(objExecutor, true);
        }

        /// <summary>
        /// Atualiza o executor pelo COD
        /// </summary>
        public void Update(entidadeExecutor objExecutor)
        {
            // blnInsert false makes Gravar use QueryUpdate with a COD condition.
            Gravar(objExecutor, false);
        }

        /// <summary>
        /// Exclui o executor pelo COD
        /// </summary>
        public void Delete(entidadeExecutor objExecutor)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Appended before QueryDelete is read, since its getter copies vAND at read
                    // time.
                    vAND += "AND COD = ?COD ";

                    cmd = new MySqlCommand(QueryDelete);
                    // Unlike in Select, a COD of 0 is not skipped here: it is sent as is and
                    // matches only a row whose COD is 0.
                    cmd.Parameters.AddWithValue("?COD", objExecutor.COD);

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
        /// Executores filtrados pelos campos informados (COD, MATRICULA)
        /// </summary>
        public DataTable Select(entidadeExecutor objExecutor)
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
                    // The command is created empty so parameters can be added while the conditions
                    // are chosen; its text is assigned afterwards.
                    cmd = new MySqlCommand();

                    //campos da consulta
                    vFILTER += "COD, ";
                    vFILTER += "MATRICULA, ";
                    vFILTER += "DESCRICAO ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (objExecutor.COD != 0) { vAND += "AND COD = ?COD "; cmd.Parameters.AddWithValue("?COD", objExecutor.COD); }
                    // A COD or MATRICULA of 0 counts as not informed. When both are informed they
                    // combine with AND.
                    if (objExecutor.MATRICULA != 0) { vAND += "AND MATRICULA = ?MATRICULA "; cmd.Parameters.AddWithValue("?MATRICULA", objExecutor.MATRICULA); }

                    vORDERBY = "ORDER BY DESCRICAO ";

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
        /// INSERT ou UPDATE pelo COD de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeExecutor objExecutor, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The insert and the update share this SET list. Because COD is left out, an
                    // update never changes the stored COD.
                    vFILTER += "MATRICULA = ?MATRICULA, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO ";

                    // Only the update gets a WHERE condition; the INSERT text has no WHERE.
                    if (!blnInsert) { vAND += "AND COD = ?COD "; }

                    // The ternary picks the getter, and the getter is read only after the SET list
                    // and the optional condition have been appended.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?MATRICULA", objExecutor.MATRICULA);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objExecutor.DESCRICAO);
                    // This parameter is added in both modes. In an insert the SQL does not name
                    // ?COD, so the value goes unused there.
                    cmd.Parameters.AddWithValue("?COD", objExecutor.COD);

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
    }
}
