/*
 * Reads and writes rows of the BOBINA_TENSAO table in the fat_BD MySQL base, using parameterized
 * commands run by a transaction manager from FabricaGerenciadorTransacao. Every public method
 * appends SQL fragments to the vFILTER, vAND, vORDERBY and vINNERJOIN fields, reads a Query
 * property to join them, binds values from the entity, and then executes the statement or returns
 * its rows as a DataTable. Insert and Update go through Gravar, and SelectMax supplies the next ID
 * for Insert. The fields start null, which concatenation treats as empty, and nothing here clears
 * vFILTER or vAND.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalBobinaTensao
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Join clause for QuerySelect; only Select and SelectMax assign it, and each assigns a
        /// single space.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions that follow WHERE 1 = 1, each opening with AND, so zero or more of them
        /// always form valid SQL.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM BOBINA_TENSAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO BOBINA_TENSAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE BOBINA_TENSAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM BOBINA_TENSAO WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui uma bobina de tensão (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeBobinaTensao objBobinaTensao)
        {
            // With true, Gravar puts ID in the SET list and the row is stored under the ID already
            // in the entity.
            Gravar(objBobinaTensao, true);
        }

        /// <summary>
        /// Altera a descrição e a situação da bobina de tensão
        /// </summary>
        public void Update(entidadeBobinaTensao objBobinaTensao)
        {
            // With false, ID moves to the WHERE clause and the matching row receives DESCRICAO,
            // SITUACAO and IDUSUARIOS from the entity.
            Gravar(objBobinaTensao, false);
        }

        /// <summary>
        /// Altera só a situação da bobina de tensão ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeBobinaTensao objBobinaTensao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Picks the fat_BD connection before the manager is obtained, as each method of
                // this class does first.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is disposed by the using block on both success and exception.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only SITUACAO and IDUSUARIOS are written; DESCRICAO keeps its stored value.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    vAND += "AND ID = ?ID ";

                    // On a new instance the text is UPDATE BOBINA_TENSAO SET SITUACAO = ?SITUACAO
                    // , IDUSUARIOS = ?IDUSUARIOS WHERE 1 = 1 AND ID = ?ID.
                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objBobinaTensao.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBobinaTensao.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID"        , objBobinaTensao.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace, and finally still disposes the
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
        /// Exclui uma bobina de tensão pelo ID
        /// </summary>
        public void Delete(entidadeBobinaTensao objBobinaTensao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // QueryDelete has only WHERE 1 = 1 of its own, so this condition is what
                    // limits the delete to a single ID.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objBobinaTensao.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs after success or failure; cmd remains null if the exception came before the
                // command was built.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona as bobinas de tensão pelos campos preenchidos (ID, DESCRICAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeBobinaTensao objBobinaTensao)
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
                    // Created without text so each parameter can be added next to its condition;
                    // CommandText is set once vAND is complete.
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // A zero ID, or a null or empty DESCRICAO or SITUACAO, leaves that column
                    // unfiltered; with nothing filled, all rows come back.
                    if (objBobinaTensao.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objBobinaTensao.ID);
                    }
                    if (!string.IsNullOrEmpty(objBobinaTensao.DESCRICAO))
                    {
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objBobinaTensao.DESCRICAO);
                    }
                    if (!string.IsNullOrEmpty(objBobinaTensao.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objBobinaTensao.SITUACAO);
                    }

                    vORDERBY = "ORDER BY DESCRICAO ";

                    // QuerySelect is read only after every fragment is set; with only ID 3 given
                    // it becomes SELECT ID, DESCRICAO, SITUACAO, IDUSUARIOS FROM BOBINA_TENSAO
                    // WHERE 1 = 1 AND ID = ?ID ORDER BY DESCRICAO.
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
        public DataTable SelectMax(entidadeBobinaTensao objBobinaTensao)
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
                    // IFNULL maps the MAX of an empty table to 0, giving 1 as the first ID; when
                    // the largest ID is 12 the row holds 13. The entity argument goes unused.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // The query has no placeholders, so nothing is bound; vAND is left untouched,
                    // so on a new instance the maximum spans the whole table.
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
        private void Gravar(entidadeBobinaTensao objBobinaTensao, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID is in the SET list only for an insert; each line keeps its trailing comma
                    // so that IDUSUARIOS, which has none, ends the list.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // For an update ID appears only in WHERE, where it selects the row instead of
                    // being rewritten.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The flag decides between QueryInsert and QueryUpdate, both built from the
                    // fragments above.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO" , objBobinaTensao.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objBobinaTensao.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBobinaTensao.IDUSUARIOS);
                    // ?ID is bound in either mode since both statements cite it, in SET for an
                    // insert and in WHERE for an update.
                    cmd.Parameters.AddWithValue("?ID"        , objBobinaTensao.ID);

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
