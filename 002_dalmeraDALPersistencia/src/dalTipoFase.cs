/*
 * Reads and writes rows of the TIPO_FASES table through MySQL commands run by a transaction
 * manager from FabricaGerenciadorTransacao. Each public method appends its SET list to vFILTER and
 * its conditions to vAND, then reads a Query property. That property splices those fields into a
 * fixed SQL frame, and the method binds values from the entity as named ?parameters. Insert and
 * Update share Gravar, and Insert writes the ID the caller supplies, which SelectMax computes as
 * the next free one. The builder fields start null and are appended to but never cleared, so they
 * hold only the current method's text on the first call made on a new instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTipoFase
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Text placed between the table name and WHERE in QuerySelect; Select and SelectMax set it
        /// to a single space, and no other query uses it.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions added after WHERE 1 = 1; each begins with AND, so any number can follow the
        /// always-true 1 = 1, and with none the statement covers every row.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Ordering clause for QuerySelect; unlike vFILTER and vAND it is assigned, not appended.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM TIPO_FASES " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TIPO_FASES SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TIPO_FASES SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TIPO_FASES WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui um tipo de fase (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeTipoFase objTipoFase)
        {
            // true makes Gravar put ID = ?ID in the SET list and build QueryInsert, so the row is
            // written with the entity's ID value.
            Gravar(objTipoFase, true);
        }

        /// <summary>
        /// Altera a descrição e a situação do tipo de fase
        /// </summary>
        public void Update(entidadeTipoFase objTipoFase)
        {
            // false makes Gravar leave ID out of SET and add AND ID = ?ID to vAND, so the ID only
            // selects the row to change.
            Gravar(objTipoFase, false);
        }

        /// <summary>
        /// Altera só a situação do tipo de fase ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeTipoFase objTipoFase)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // On a new instance vFILTER is null, and C# concatenation treats it as empty,
                    // giving SITUACAO = ?SITUACAO , IDUSUARIOS = ?IDUSUARIOS; DESCRICAO keeps its
                    // stored value.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // Without this condition the statement would be UPDATE TIPO_FASES SET ...
                    // WHERE 1 = 1 and would change every row.
                    vAND += "AND ID = ?ID ";

                    // QueryUpdate concatenates the fields at the moment it is read, so it must be
                    // read after both builders are filled.
                    cmd = new MySqlCommand(this.QueryUpdate);
                    // Parameters are matched by name, so their order need not follow the SQL text.
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objTipoFase.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoFase.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID"        , objTipoFase.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its stack trace; the finally block still
                // runs first.
                throw;
            }
            finally
            {
                // cmd is still null if the failure happened before the command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui um tipo de fase pelo ID
        /// </summary>
        public void Delete(entidadeTipoFase objTipoFase)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    // Only ?ID is bound, the one name QueryDelete cites; an ID of 0 still runs and
                    // matches rows whose ID is 0.
                    cmd.Parameters.AddWithValue("?ID", objTipoFase.ID);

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
        /// Seleciona os tipos de fase pelos campos preenchidos (ID, DESCRICAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeTipoFase objTipoFase)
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
                    // The command is created empty so each if can add its parameter before the SQL
                    // exists; CommandText is set only once vAND is complete.
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // An ID of 0 or a null/empty DESCRICAO or SITUACAO adds no filter. For
                    // example, ID 3 with both texts empty gives WHERE 1 = 1 AND ID = ?ID, and with
                    // all three empty every row is returned.
                    if (objTipoFase.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objTipoFase.ID);
                    }
                    if (!string.IsNullOrEmpty(objTipoFase.DESCRICAO))
                    {
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objTipoFase.DESCRICAO);
                    }
                    if (!string.IsNullOrEmpty(objTipoFase.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objTipoFase.SITUACAO);
                    }

                    // Rows come sorted by DESCRICAO, not by ID.
                    vORDERBY = "ORDER BY DESCRICAO ";

                    cmd.CommandText = this.QuerySelect;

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
        /// Próximo ID livre (maior ID + 1)
        /// </summary>
        public DataTable SelectMax(entidadeTipoFase objTipoFase)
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
                    // IFNULL turns the NULL that MAX returns on an empty table into 0, so the
                    // result is 1 for no rows and 8 when the highest ID is 7; the single row has
                    // one column named ID.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    // vAND is not touched here, so on a new instance the WHERE is just 1 = 1 and
                    // MAX runs over the whole table.
                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // No parameters are bound because this SQL cites none.
                    cmd = new MySqlCommand(this.QuerySelect);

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
        private void Gravar(entidadeTipoFase objTipoFase, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the INSERT sets ID; its trailing comma joins it to the DESCRICAO
                    // assignment that follows.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // The last assignment has no comma, so the list is valid after both INSERT ...
                    // SET and UPDATE ... SET.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO" , objTipoFase.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objTipoFase.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoFase.IDUSUARIOS);
                    // ?ID is bound in both cases: the INSERT uses it in SET and the UPDATE in its
                    // WHERE condition.
                    cmd.Parameters.AddWithValue("?ID"        , objTipoFase.ID);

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
