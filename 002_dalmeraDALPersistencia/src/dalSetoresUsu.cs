/*
 * Handles SETORES_USU, which links users to sectors, by building MySQL commands from four private
 * string fields that protected properties splice around the table name. Each operation adds its
 * columns and conditions to those fields, reads the matching query property, binds the entity's
 * values as ?-named parameters and hands the command to a manager from FabricaGerenciadorTransacao
 * inside using. Select filters on the IDs and status that are filled, Gravar serves both Insert
 * and Update, Update_1 touches only status and user, and SelectMax returns the largest ID for a
 * caller choosing the next key. Errors are rethrown and each command is disposed in finally.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela SETORES_USU (usuários de cada setor)
    /// </summary>
    public class dalSetoresUsu
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join text placed between FROM SETORES_USU and WHERE; Select and SelectMax only ever set
        /// it to a single space. It starts null like the other fields, null concatenates as empty
        /// text, and no method clears it.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Condition text after WHERE 1 = 1; every fragment begins with AND so they chain behind
        /// that constant clause. It grows by += on each call to this instance.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Closing clause of QuerySelect: ORDER BY DESCRICAO from Select, a blank from SelectMax.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SETORES_USU " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO SETORES_USU SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE SETORES_USU SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM SETORES_USU WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui um usuário de setor
        /// </summary>
        public void Insert(entidadeSetoresUsu objSetoresUsu)
        {
            // With true, Gravar writes ID along with the other columns, so the entity needs the
            // new key already set.
            Gravar(objSetoresUsu, true);
        }

        /// <summary>
        /// Altera um usuário de setor pelo ID
        /// </summary>
        public void Update(entidadeSetoresUsu objSetoresUsu)
        {
            // With false, Gravar updates every column except ID and finds the row by ID.
            Gravar(objSetoresUsu, false);
        }

        /// <summary>
        /// Altera somente a situação (ativo/inativo) e o usuário que alterou, pelo ID
        /// </summary>
        public void Update_1(entidadeSetoresUsu objSetoresUsu)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Chooses the fat_BD connection ahead of creating the manager; objConexao is not
                // used afterwards.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // Closes the SET list without a comma; IDSETORES_DET, IDUSUARIOS_SET and
                    // DESCRICAO keep their stored values.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    vAND += "AND ID = ?ID ";

                    // Must come after the appends, because QueryUpdate reads the fields at the
                    // moment it is called.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresUsu.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSetoresUsu.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objSetoresUsu.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; only the command disposal in finally
                // runs on the way out.
                throw;
            }
            finally
            {
                // The null check covers failures that happen before the command exists.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui um usuário de setor pelo ID
        /// </summary>
        public void Delete(entidadeSetoresUsu objSetoresUsu)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Rows are removed by ID only; nothing here checks other tables before
                    // deleting.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objSetoresUsu.ID);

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
        /// Consulta usuário de setor pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeSetoresUsu objSetoresUsu)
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
                    vFILTER += "IDSETORES_DET, ";
                    vFILTER += "IDUSUARIOS_SET, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    // No join is used; DESCRICAO is selected and sorts the result but is not one
                    // of the filters below.
                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY DESCRICAO";

                    // Zero ids and a null or empty SITUACAO add no condition. Example:
                    // IDSETORES_DET 5, IDUSUARIOS_SET 12 and everything else empty give WHERE 1 =
                    // 1 AND IDSETORES_DET = ?IDSETORES_DET AND IDUSUARIOS_SET = ?IDUSUARIOS_SET,
                    // the links of that user in that sector.
                    if (objSetoresUsu.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (objSetoresUsu.IDSETORES_DET != 0) { vAND += "AND IDSETORES_DET = ?IDSETORES_DET "; }
                    if (objSetoresUsu.IDUSUARIOS_SET != 0) { vAND += "AND IDUSUARIOS_SET = ?IDUSUARIOS_SET "; }
                    if (!string.IsNullOrEmpty(objSetoresUsu.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // Every filter parameter is bound whether or not its AND fragment was added,
                    // so binding does not depend on the checks above.
                    cmd.Parameters.AddWithValue("?ID", objSetoresUsu.ID);
                    cmd.Parameters.AddWithValue("?IDSETORES_DET", objSetoresUsu.IDSETORES_DET);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS_SET", objSetoresUsu.IDUSUARIOS_SET);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresUsu.SITUACAO);

                    // The returned table holds ID, IDSETORES_DET, IDUSUARIOS_SET, DESCRICAO,
                    // SITUACAO and IDUSUARIOS, the columns listed in vFILTER.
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
        public DataTable SelectMax(entidadeSetoresUsu objSetoresUsu)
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
                    // One aggregate column named ID; an empty table yields a single row with NULL
                    // there, not zero.
                    vFILTER += "MAX(ID) AS ID ";

                    vINNERJOIN = " ";
                    // Blank join and order with no condition added, so on a fresh instance the
                    // maximum is taken over the whole table; the entity argument is not used.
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
        private void Gravar(entidadeSetoresUsu objSetoresUsu, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the INSERT writes ID, so the row gets the caller's key; an UPDATE uses
                    // ID only in the WHERE clause.
                    if (blnInsert) { vFILTER += "ID             = ?ID             , "; }
                    vFILTER += "IDSETORES_DET  = ?IDSETORES_DET  , ";
                    vFILTER += "IDUSUARIOS_SET = ?IDUSUARIOS_SET , ";
                    vFILTER += "DESCRICAO      = ?DESCRICAO      , ";
                    vFILTER += "SITUACAO       = ?SITUACAO       , ";
                    // No trailing comma after the last column, so the same list ends correctly for
                    // INSERT ... SET and for UPDATE ... SET.
                    vFILTER += "IDUSUARIOS     = ?IDUSUARIOS       ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The statement is picked by the flag only after the fields are filled, since
                    // both properties read them when called.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?IDSETORES_DET", objSetoresUsu.IDSETORES_DET);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS_SET", objSetoresUsu.IDUSUARIOS_SET);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objSetoresUsu.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSetoresUsu.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSetoresUsu.IDUSUARIOS);
                    // ?ID is bound in both modes, as the inserted key or as the key of the row
                    // being updated.
                    cmd.Parameters.AddWithValue("?ID", objSetoresUsu.ID);

                    // The statement runs inside the manager's using block; Gravar returns nothing
                    // to Insert or Update.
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
