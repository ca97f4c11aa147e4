/*
 * Maintains the TIPO_GRANDEZA_MEDIDA table by composing MySQL statements from string fields and
 * running them through a transaction manager obtained per call. Every method first calls
 * SetarConexaoBanco with fat_BD, then opens a manager in a using block and builds a MySqlCommand
 * from QuerySelect, QueryInsert, QueryUpdate or QueryDelete. Those properties read vFILTER,
 * vINNERJOIN, vAND and vORDERBY when accessed, so each method fills the fields before reading its
 * property. Insert and Update route through Gravar with a flag, and SelectMax returns the next ID
 * for Insert to use. vFILTER and vAND are only appended to, so their contents accumulate across
 * calls on one instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTipoGrandezaMedida
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Join text for QuerySelect; set to a single space by Select and SelectMax, and read by no
        /// other query.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Accumulates AND-prefixed conditions that follow WHERE 1 = 1; an empty value leaves the
        /// statement over all rows.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Assigned, not appended, by each select method; QuerySelect places it after vAND with a
        /// separating space.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM TIPO_GRANDEZA_MEDIDA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TIPO_GRANDEZA_MEDIDA SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TIPO_GRANDEZA_MEDIDA SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TIPO_GRANDEZA_MEDIDA WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui um tipo de grandeza medida (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            // Passing true adds ID to the SET list and selects QueryInsert in Gravar.
            Gravar(objTipoGrandezaMedida, true);
        }

        /// <summary>
        /// Altera a descrição e a situação do tipo de grandeza medida
        /// </summary>
        public void Update(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            // Passing false keeps ID out of SET and makes it the WHERE key, so the ID itself is
            // never changed.
            Gravar(objTipoGrandezaMedida, false);
        }

        /// <summary>
        /// Altera só a situação do tipo de grandeza medida ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is disposed when this block ends, before finally disposes cmd.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only SITUACAO and the user ID are assigned; DESCRICAO is not in the SET list
                    // and stays unchanged.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // This key condition limits the UPDATE to one ID; without it WHERE 1 = 1 would
                    // match the whole table.
                    vAND += "AND ID = ?ID ";

                    // The property is read after vFILTER and vAND are filled, since it builds the
                    // string on each access.
                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objTipoGrandezaMedida.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoGrandezaMedida.IDUSUARIOS);
                    // Named parameters bind by name, so ?ID being added last does not matter.
                    cmd.Parameters.AddWithValue("?ID"        , objTipoGrandezaMedida.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // The exception is passed on unchanged; cleanup happens in finally.
                throw;
            }
            finally
            {
                // Guards the case where the exception came before cmd was assigned.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui um tipo de grandeza medida pelo ID
        /// </summary>
        public void Delete(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Produces DELETE FROM TIPO_GRANDEZA_MEDIDA WHERE 1 = 1 AND ID = ?ID, removing
                    // at most the rows with that ID.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objTipoGrandezaMedida.ID);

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
        /// Seleciona os tipos de grandeza medida pelos campos preenchidos (ID, DESCRICAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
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
                    // Parameters are attached while conditions are chosen, so the command exists
                    // before its text; CommandText is assigned after vAND is final.
                    cmd = new MySqlCommand();

                    // Four columns are read: ID, DESCRICAO, SITUACAO and IDUSUARIOS.
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // Each filled field adds its condition and its parameter together, so the SQL
                    // never cites an unbound name. For example, SITUACAO 'V' with ID 0 and an
                    // empty DESCRICAO gives WHERE 1 = 1 AND SITUACAO = ?SITUACAO.
                    if (objTipoGrandezaMedida.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objTipoGrandezaMedida.ID);
                    }
                    if (!string.IsNullOrEmpty(objTipoGrandezaMedida.DESCRICAO))
                    {
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objTipoGrandezaMedida.DESCRICAO);
                    }
                    if (!string.IsNullOrEmpty(objTipoGrandezaMedida.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objTipoGrandezaMedida.SITUACAO);
                    }

                    // The result is ordered by description text.
                    vORDERBY = "ORDER BY DESCRICAO ";

                    cmd.CommandText = this.QuerySelect;

                    // GetDataTable returns the rows of the SELECT; with no matches the table has
                    // no rows.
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
        public DataTable SelectMax(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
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
                    // MAX(ID) is NULL on an empty table, IFNULL makes it 0, and + 1 yields the
                    // next ID: 1 when empty, 13 when the top ID is 12.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // The command has no parameters; the SQL is SELECT IFNULL(MAX(ID), 0) + 1 AS
                    // ID FROM TIPO_GRANDEZA_MEDIDA WHERE 1 = 1 on a new instance.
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
        private void Gravar(entidadeTipoGrandezaMedida objTipoGrandezaMedida, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID is assigned only when inserting; on update it is the lookup key instead.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // No comma after the last assignment keeps the SET list well-formed in both
                    // statements.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // For the update, this condition is the only one, so exactly the row with that
                    // ID is changed.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The chosen property is read here, after vFILTER and vAND have their final
                    // text.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO" , objTipoGrandezaMedida.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objTipoGrandezaMedida.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoGrandezaMedida.IDUSUARIOS);
                    // ?ID is bound in both modes, since either the SET list or the WHERE clause
                    // cites it.
                    cmd.Parameters.AddWithValue("?ID"        , objTipoGrandezaMedida.ID);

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
