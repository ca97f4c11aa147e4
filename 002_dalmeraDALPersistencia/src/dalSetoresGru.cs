/*
 * Gives the data-access methods for SETORES_GRU, the table of sector groups, by building MySQL
 * statement text in private string fields. Callers fill an entidadeSetoresGru, and the chosen
 * method appends column and condition fragments, reads a query property that joins them around the
 * table name, then binds the entity's values as ?-named parameters. A manager from
 * FabricaGerenciadorTransacao, held in a using block, runs each statement or returns a DataTable.
 * Insert and Update share Gravar, Update_1 changes only status and user, and SelectMax returns the
 * largest ID so a caller can pick the next key.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela SETORES_GRU (grupos de setores)
    /// </summary>
    public class dalSetoresGru
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join clause inserted after FROM SETORES_GRU; Select and SelectMax set it to a blank and
        /// the write methods leave it alone. Like every field here it starts null, which joins as
        /// empty text, and is never reset.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions written after WHERE 1 = 1, each starting with AND so any number can be
        /// chained. Appends here build on whatever earlier calls on this instance already added.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Trailing clause of QuerySelect, either ORDER BY DESCRICAO from Select or a blank from
        /// SelectMax.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SETORES_GRU " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO SETORES_GRU SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE SETORES_GRU SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM SETORES_GRU WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui um grupo de setores
        /// </summary>
        public void Insert(entidadeSetoresGru objSetoresGru)
        {
            // true makes Gravar include ID among the columns written, so the caller supplies the
            // key.
            Gravar(objSetoresGru, true);
        }

        /// <summary>
        /// Altera um grupo de setores pelo ID
        /// </summary>
        public void Update(entidadeSetoresGru objSetoresGru)
        {
            // false makes Gravar leave ID out of SET and match the row by it instead.
            Gravar(objSetoresGru, false);
        }

        /// <summary>
        /// Altera somente a situação (ativo/inativo) e o usuário que alterou, pelo ID
        /// </summary>
        public void Update_1(entidadeSetoresGru objSetoresGru)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Picks the fat_BD connection before the manager is created; the ConexaoBD object
                // is not used again here.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // No comma after IDUSUARIOS, since the SET list ends here and QueryUpdate adds
                    // WHERE 1 = 1 next.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    vAND += "AND ID = ?ID ";

                    // The property is read only now, so its text includes the SET and AND
                    // fragments appended just above.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresGru.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSetoresGru.IDUSUARIOS);
                    // DESCRICAO is neither written nor bound, so this call leaves the group's
                    // description unchanged.
                    cmd.Parameters.AddWithValue("?ID", objSetoresGru.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows the same exception unchanged; the finally block still runs first.
                throw;
            }
            finally
            {
                // Skipped when the command was never created, as when the factory or the
                // connection setup fails.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui um grupo de setores pelo ID
        /// </summary>
        public void Delete(entidadeSetoresGru objSetoresGru)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The ID alone selects the row to remove.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objSetoresGru.ID);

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
        /// Consulta grupo de setores pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeSetoresGru objSetoresGru)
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
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    // Join set to a blank; the results come from SETORES_GRU only.
                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY DESCRICAO";

                    // Filters come only from fields with content: a zero ID and null or empty
                    // strings are skipped. Example: ID 0, DESCRICAO "Vendas", SITUACAO empty give
                    // WHERE 1 = 1 AND DESCRICAO = ?DESCRICAO, an exact match rather than a partial
                    // one.
                    if (objSetoresGru.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (!string.IsNullOrEmpty(objSetoresGru.DESCRICAO)) { vAND += "AND DESCRICAO = ?DESCRICAO "; }
                    if (!string.IsNullOrEmpty(objSetoresGru.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // Each parameter is bound even when its condition was not appended, so the
                    // binding stays the same for every combination of filters.
                    cmd.Parameters.AddWithValue("?ID", objSetoresGru.ID);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objSetoresGru.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresGru.SITUACAO);

                    // The manager fills the DataTable; it outlives the using block and is returned
                    // below.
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
        public DataTable SelectMax(entidadeSetoresGru objSetoresGru)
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
                    // A single aggregate column aliased ID, so callers read it by that name; with
                    // no rows the value is NULL rather than zero.
                    vFILTER += "MAX(ID) AS ID ";

                    vINNERJOIN = " ";
                    // No condition is appended, so on a fresh instance the maximum covers every
                    // row in the table. The entity argument is not read.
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
        private void Gravar(entidadeSetoresGru objSetoresGru, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID appears only in the INSERT column list; for an UPDATE it moves to the
                    // WHERE clause below.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // The final column has no comma after it, closing the list for both INSERT ...
                    // SET and UPDATE ... SET.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // Chooses the statement text after the fragments are in place, since both
                    // properties read the fields when called.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objSetoresGru.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresGru.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSetoresGru.IDUSUARIOS);
                    // ?ID is bound either way, as the inserted key or as the key the UPDATE
                    // matches.
                    cmd.Parameters.AddWithValue("?ID", objSetoresGru.ID);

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
