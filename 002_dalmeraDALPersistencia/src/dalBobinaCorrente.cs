/*
 * Reads and writes rows of the BOBINA_CORRENTE table in the fat_BD MySQL base through
 * parameterized commands run by a transaction manager from FabricaGerenciadorTransacao. Each
 * public method appends SQL fragments to the vFILTER, vAND, vORDERBY and vINNERJOIN fields, reads
 * one of the Query properties to join them into a statement, binds values from the entity, and
 * then either executes the statement or returns its result as a DataTable. Insert and Update share
 * Gravar, and SelectMax gives the next ID for Insert to use. The fields start null, which string
 * concatenation treats as empty, and no method here clears vFILTER or vAND.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalBobinaCorrente
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Join clause for QuerySelect; only Select and SelectMax set it, and both set it to a
        /// single space.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions placed after WHERE 1 = 1, each starting with AND, so any number of them,
        /// including none, still forms valid SQL.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM BOBINA_CORRENTE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO BOBINA_CORRENTE SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE BOBINA_CORRENTE SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM BOBINA_CORRENTE WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui uma bobina de corrente (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeBobinaCorrente objBobinaCorrente)
        {
            // Passing true makes Gravar write ID in the SET list, so the new row keeps the ID the
            // caller put in the entity.
            Gravar(objBobinaCorrente, true);
        }

        /// <summary>
        /// Altera a descrição e a situação da bobina de corrente
        /// </summary>
        public void Update(entidadeBobinaCorrente objBobinaCorrente)
        {
            // Passing false moves ID from the SET list to the WHERE clause, so the row with that
            // ID gets DESCRICAO, SITUACAO and IDUSUARIOS from the entity.
            Gravar(objBobinaCorrente, false);
        }

        /// <summary>
        /// Altera só a situação da bobina de corrente ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeBobinaCorrente objBobinaCorrente)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Selects the fat_BD connection before the manager is obtained; every method in
                // this class opens with these same two steps.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the command finishes or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only SITUACAO and IDUSUARIOS change here; DESCRICAO keeps its stored value.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    vAND += "AND ID = ?ID ";

                    // On a new instance this gives UPDATE BOBINA_CORRENTE SET SITUACAO = ?SITUACAO
                    // , IDUSUARIOS = ?IDUSUARIOS WHERE 1 = 1 AND ID = ?ID.
                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objBobinaCorrente.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBobinaCorrente.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID"        , objBobinaCorrente.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, and the finally block still disposes
                // the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui uma bobina de corrente pelo ID
        /// </summary>
        public void Delete(entidadeBobinaCorrente objBobinaCorrente)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Without this condition QueryDelete would remove every row, because its WHERE
                    // clause is only 1 = 1.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objBobinaCorrente.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether the delete succeeded or threw; cmd is still null if the exception
                // came before it was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona as bobinas de corrente pelos campos preenchidos (ID, DESCRICAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeBobinaCorrente objBobinaCorrente)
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
                    // The command starts empty so each parameter can be added together with its
                    // condition; the text is set only after vAND is complete.
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // A zero ID, or a null or empty DESCRICAO or SITUACAO, means no filter on that
                    // column; when none is filled, every row is returned.
                    if (objBobinaCorrente.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objBobinaCorrente.ID);
                    }
                    if (!string.IsNullOrEmpty(objBobinaCorrente.DESCRICAO))
                    {
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objBobinaCorrente.DESCRICAO);
                    }
                    if (!string.IsNullOrEmpty(objBobinaCorrente.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objBobinaCorrente.SITUACAO);
                    }

                    vORDERBY = "ORDER BY DESCRICAO ";

                    // Reading QuerySelect only now, after all fragments are set, fixes the final
                    // text; with only SITUACAO filled it becomes SELECT ID, DESCRICAO, SITUACAO,
                    // IDUSUARIOS FROM BOBINA_CORRENTE WHERE 1 = 1 AND SITUACAO = ?SITUACAO ORDER
                    // BY DESCRICAO.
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
        public DataTable SelectMax(entidadeBobinaCorrente objBobinaCorrente)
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
                    // IFNULL turns the MAX of an empty table into 0, so the first ID is 1; with
                    // IDs up to 7 the single row holds 8. The entity argument is not read.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // No parameters are bound because the query cites none; vAND is not set here,
                    // so on a new instance it is empty and the maximum covers the whole table.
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
        private void Gravar(entidadeBobinaCorrente objBobinaCorrente, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID enters the SET list only for an insert; its trailing comma, like those
                    // below, must stay so that IDUSUARIOS, which has none, closes the list.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // For an update ID goes to the WHERE clause instead, so it picks the row
                    // rather than changing it.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The flag chooses QueryInsert or QueryUpdate, and both read the fragments
                    // just built.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO" , objBobinaCorrente.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objBobinaCorrente.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBobinaCorrente.IDUSUARIOS);
                    // ?ID is bound in both modes because each statement cites it, in SET for an
                    // insert and in WHERE for an update.
                    cmd.Parameters.AddWithValue("?ID"        , objBobinaCorrente.ID);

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
