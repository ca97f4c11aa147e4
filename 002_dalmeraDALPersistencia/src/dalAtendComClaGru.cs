/*
 * Reads and writes group rows in ATEND_COM_CLA_GRU on fat_BD. Each public method sets the thread's
 * connection string, opens a MySQL manager in a using block and runs a single statement outside
 * any transaction. Insert and Update both go through Gravar; Update_1 changes only SITUACAO and
 * IDUSUARIOS, Delete works by ID, Select filters on filled fields and SelectMax returns the top
 * ID. The statement text is built into the four instance fields, which start null, and read
 * through the Query properties.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela ATEND_COM_CLA_GRU (grupos de classificação do atendimento comercial)
    /// </summary>
    public class dalAtendComClaGru
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Set to a space by Select and SelectMax and otherwise null, which concatenates as empty.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds the conditions appended after WHERE 1 = 1, each beginning with AND.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM ATEND_COM_CLA_GRU " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO ATEND_COM_CLA_GRU SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE ATEND_COM_CLA_GRU SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM ATEND_COM_CLA_GRU WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui um grupo de classificação
        /// </summary>
        public void Insert(entidadeAtendComClaGru objAtendComClaGru)
        {
            // With true, Gravar writes the entity's own ID into the new row.
            Gravar(objAtendComClaGru, true);
        }

        /// <summary>
        /// Altera um grupo de classificação pelo ID
        /// </summary>
        public void Update(entidadeAtendComClaGru objAtendComClaGru)
        {
            // With false, ID becomes the WHERE match, and DESCRICAO, SITUACAO and IDUSUARIOS are
            // all rewritten from the entity.
            Gravar(objAtendComClaGru, false);
        }

        /// <summary>
        /// Altera somente a situação (ativo/inativo) e o usuário que alterou, pelo ID
        /// </summary>
        public void Update_1(entidadeAtendComClaGru objAtendComClaGru)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // Disposes the manager, closing its connection, whether Execute succeeds or
                // throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Yields UPDATE ATEND_COM_CLA_GRU SET SITUACAO = ?SITUACAO , IDUSUARIOS =
                    // ?IDUSUARIOS WHERE 1 = 1 AND ID = ?ID, leaving DESCRICAO untouched.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    vAND += "AND ID = ?ID ";

                    // Reading QueryUpdate after the fields are filled is what puts the SET and
                    // WHERE parts into the command text.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objAtendComClaGru.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objAtendComClaGru.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaGru.ID);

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
        /// Exclui um grupo de classificação pelo ID
        /// </summary>
        public void Delete(entidadeAtendComClaGru objAtendComClaGru)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Deletes by ID alone; a zero ID is matched literally, not read as no filter
                    // the way Select reads it.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaGru.ID);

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
        /// Consulta grupo de classificação pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeAtendComClaGru objAtendComClaGru)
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
                    // Selects all four columns Gravar writes.
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY DESCRICAO";

                    // Each non-zero or non-empty field adds one AND condition; with ID 4 and
                    // SITUACAO set, the tail is AND ID = ?ID AND SITUACAO = ?SITUACAO ORDER BY
                    // DESCRICAO. With nothing set, every group is returned.
                    if (objAtendComClaGru.ID != 0) { vAND += "AND ID = ?ID "; }
                    // An exact match on DESCRICAO, not a substring search.
                    if (!string.IsNullOrEmpty(objAtendComClaGru.DESCRICAO)) { vAND += "AND DESCRICAO = ?DESCRICAO "; }
                    if (!string.IsNullOrEmpty(objAtendComClaGru.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // Parameters are added for every field, even those whose condition was left
                    // out of the text.
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaGru.ID);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objAtendComClaGru.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objAtendComClaGru.SITUACAO);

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
        public DataTable SelectMax(entidadeAtendComClaGru objAtendComClaGru)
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
                    // An empty table gives a single row with DBNull in ID.
                    vFILTER += "MAX(ID) AS ID ";

                    vINNERJOIN = " ";
                    // Set to a space so no join or ordering text follows WHERE 1 = 1.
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
        private void Gravar(entidadeAtendComClaGru objAtendComClaGru, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID appears in SET only for inserts; updates match it in WHERE instead.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // The last assignment has no trailing comma; a new column needs a comma on the
                    // line before and its own parameter.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // MySQL's INSERT … SET syntax lets both statements share the same assignment
                    // list.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objAtendComClaGru.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objAtendComClaGru.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objAtendComClaGru.IDUSUARIOS);
                    // Bound in both modes: a column value on insert, the WHERE key on update.
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaGru.ID);

                    // The affected-row count is not read, so an update whose ID matches no row
                    // ends without error.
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
