/*
 * Reads and writes rows of SETORES_DET, the sectors that belong to each group, through MySQL
 * commands assembled by string concatenation. Each public method appends column lists and
 * conditions to the private string fields, then reads one of the protected query properties, which
 * splice those fields into a SELECT, INSERT, UPDATE or DELETE at the moment they are read. Values
 * reach the database only as ?-named parameters taken from the entity, while the field text holds
 * column names and placeholders. Every method asks FabricaGerenciadorTransacao for a manager
 * inside a using block, runs the command, rethrows failures and disposes the command in finally.
 * Insert and Update both go through Gravar, and SelectMax gives the highest ID so that a caller
 * can pick the next one.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela SETORES_DET (setores de cada grupo)
    /// </summary>
    public class dalSetoresDet
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join text placed between the table name and WHERE; the methods here only set it to a
        /// single space, so no join is made. Like the other fields it starts null, which
        /// concatenates as an empty string, and nothing in the class clears it.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions placed after WHERE 1 = 1; that always-true clause lets every fragment start
        /// with AND whether zero, one or several are added. Methods only append to it with +=, so
        /// it keeps what earlier calls on the same instance added.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Ordering clause for QuerySelect: Select sets ORDER BY DESCRICAO and SelectMax sets a
        /// blank.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SETORES_DET " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO SETORES_DET SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE SETORES_DET SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM SETORES_DET WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui um setor
        /// </summary>
        public void Insert(entidadeSetoresDet objSetoresDet)
        {
            // Passing true makes Gravar write ID as a column, so the entity must already carry the
            // new key, for example the SelectMax result plus one.
            Gravar(objSetoresDet, true);
        }

        /// <summary>
        /// Altera um setor pelo ID
        /// </summary>
        public void Update(entidadeSetoresDet objSetoresDet)
        {
            // Passing false keeps ID out of the SET list and uses it only to find the row, so the
            // key itself is never changed.
            Gravar(objSetoresDet, false);
        }

        /// <summary>
        /// Altera somente a situação (ativo/inativo) e o usuário que alterou, pelo ID
        /// </summary>
        public void Update_1(entidadeSetoresDet objSetoresDet)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Selects the fat_BD connection before the manager is requested from the factory;
                // objConexao is not used again in this method.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager first; the finally clause below then
                // disposes the command.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // The last assignment has no trailing comma so the SET list ends cleanly; on a
                    // fresh instance the text reads UPDATE SETORES_DET SET SITUACAO = ?SITUACAO ,
                    // IDUSUARIOS = ?IDUSUARIOS WHERE 1 = 1 AND ID = ?ID.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    vAND += "AND ID = ?ID ";

                    // QueryUpdate has to be read after the appends above, because the property
                    // builds its text from the fields' current values.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresDet.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSetoresDet.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objSetoresDet.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
            finally
            {
                // cmd is still null if the failure comes before the command is created, so the
                // check keeps cleanup from raising a NullReferenceException.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui um setor pelo ID
        /// </summary>
        public void Delete(entidadeSetoresDet objSetoresDet)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The ID is the only condition on the DELETE; an ID with no matching row
                    // removes nothing.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objSetoresDet.ID);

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
        /// Consulta setor pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeSetoresDet objSetoresDet)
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
                    vFILTER += "ID, ";
                    vFILTER += "IDSETORES_GRU, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY DESCRICAO";

                    // A zero id or a null or empty string means no filter on that column. Example:
                    // ID 0, IDSETORES_GRU 3, DESCRICAO null and SITUACAO "A" give WHERE 1 = 1 AND
                    // IDSETORES_GRU = ?IDSETORES_GRU AND SITUACAO = ?SITUACAO; an entity with
                    // every field empty returns all rows ordered by DESCRICAO.
                    if (objSetoresDet.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (objSetoresDet.IDSETORES_GRU != 0) { vAND += "AND IDSETORES_GRU = ?IDSETORES_GRU "; }
                    if (!string.IsNullOrEmpty(objSetoresDet.DESCRICAO)) { vAND += "AND DESCRICAO = ?DESCRICAO "; }
                    if (!string.IsNullOrEmpty(objSetoresDet.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // All four parameters are bound whether or not their condition was appended,
                    // so this list does not have to follow the choices made above.
                    cmd.Parameters.AddWithValue("?ID", objSetoresDet.ID);
                    cmd.Parameters.AddWithValue("?IDSETORES_GRU", objSetoresDet.IDSETORES_GRU);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objSetoresDet.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresDet.SITUACAO);

                    // The DataTable is kept in dt and returned after the using block has disposed
                    // the manager.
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
        /// Maior ID gravado (o chamador soma 1 para o próximo)
        /// </summary>
        public DataTable SelectMax(entidadeSetoresDet objSetoresDet)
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
                    // MAX over an empty table still gives one row, with a NULL ID, so a caller
                    // adding 1 has to treat DBNull as zero rows. The entity argument is never
                    // read.
                    vFILTER += "MAX(ID) AS ID ";

                    vINNERJOIN = " ";
                    // Join and order are blank and no condition is added, so on a fresh instance
                    // the query is SELECT MAX(ID) AS ID FROM SETORES_DET WHERE 1 = 1.
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);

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
        /// INSERT (com o ID informado) ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeSetoresDet objSetoresDet, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only an INSERT lists ID, so the new row gets the caller's key; an UPDATE
                    // keeps ID for the WHERE clause instead.
                    if (blnInsert) { vFILTER += "ID            = ?ID            , "; }
                    vFILTER += "IDSETORES_GRU = ?IDSETORES_GRU , ";
                    vFILTER += "DESCRICAO     = ?DESCRICAO     , ";
                    vFILTER += "SITUACAO      = ?SITUACAO      , ";
                    // No comma follows the final column. INSERT INTO ... SET col = value, ... is
                    // MySQL's single-row insert form, which is why INSERT and UPDATE can share
                    // this list.
                    vFILTER += "IDUSUARIOS    = ?IDUSUARIOS      ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // Both properties read the fields just filled, so this line has to come after
                    // the appends.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?IDSETORES_GRU", objSetoresDet.IDSETORES_GRU);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objSetoresDet.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresDet.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSetoresDet.IDUSUARIOS);
                    // ?ID is bound in both modes: the INSERT uses it as the column value and the
                    // UPDATE as the row key.
                    cmd.Parameters.AddWithValue("?ID", objSetoresDet.ID);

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
