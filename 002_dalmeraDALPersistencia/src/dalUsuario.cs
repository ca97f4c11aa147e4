/*
 * Reads and writes USUARIOS rows with parameterized MySqlCommand objects whose SQL text is built
 * from four string fields. Each public method appends its pieces to vFILTER and vAND, and sets
 * vINNERJOIN and vORDERBY, before it reads one of the Query properties, so the text is fixed at
 * the moment the property is read. Insert and Update both go through Gravar. Select and Select_1
 * bind their own conditions and parameters, then hand the command to Consultar, which adds the
 * column list and runs it. Every database call goes through an IGerenciadorTransacao from
 * FabricaGerenciadorTransacao, disposed by using, after a ConexaoBD is set to fat_BD.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela USUARIOS (usuários do sistema)
    /// </summary>
    public class dalUsuario
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// These fields start null and are only appended to or overwritten, and nothing clears
        /// them. The SQL a method builds therefore also holds whatever earlier calls on the same
        /// instance appended to vFILTER and vAND. A null field concatenates as empty text, so an
        /// unset vINNERJOIN simply drops out of the query.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM USUARIOS " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO USUARIOS SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE USUARIOS SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM USUARIOS WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui um usuário (o ID é gerado pelo banco)
        /// </summary>
        public void Insert(entidadeUsuario objUsuario)
        {
            // Passing true makes Gravar include ULTIMO_ACESSO in the SET list and build INSERT
            // INTO USUARIOS SET with no ID condition.
            Gravar(objUsuario, true);
        }

        /// <summary>
        /// Altera o cadastro do usuário pelo ID
        /// </summary>
        public void Update(entidadeUsuario objUsuario)
        {
            // With false, Gravar leaves ULTIMO_ACESSO out of the SET list and limits the UPDATE to
            // the row whose ID equals objUsuario.ID.
            Gravar(objUsuario, false);
        }

        /// <summary>
        /// Registra o último acesso do usuário pelo ID
        /// </summary>
        public void Update_1(entidadeUsuario objUsuario)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The connection object is set to fat_BD before the manager is obtained; it is not
                // used again in this method.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager even when Execute throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only ULTIMO_ACESSO is assigned, so every other column of the row keeps its
                    // stored value.
                    vFILTER += "ULTIMO_ACESSO = ?ULTIMO_ACESSO   ";

                    vAND += "AND ID = ?ID ";

                    // QueryUpdate is read only after vFILTER and vAND were appended; reading it
                    // earlier would freeze text without the SET and WHERE pieces.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ULTIMO_ACESSO", objUsuario.ULTIMO_ACESSO);
                    cmd.Parameters.AddWithValue("?ID", objUsuario.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // throw; rethrows the original exception with its stack trace, and the finally
                // block still runs.
                throw;
            }
            finally
            {
                // cmd is still null when the failure happened before the command was created,
                // hence the check.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui o usuário pelo ID
        /// </summary>
        public void Delete(entidadeUsuario objUsuario)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The ID condition is always added, even for ID 0, so the DELETE only reaches
                    // rows whose ID equals objUsuario.ID.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objUsuario.ID);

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
        /// Consulta os usuários pelos campos informados na entidade (ID, LOGIN e SENHA para o acesso)
        /// </summary>
        public DataTable Select(entidadeUsuario objUsuario)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Each condition starts with AND because the templates end in WHERE 1 = 1, so any
            // number of conditions, including none, still gives valid SQL. ID and PERFIL_MENU are
            // skipped at 0, so a value of 0 cannot be searched for.
            if (objUsuario.ID != 0) { vAND += "AND ID = ?ID "; }
            if (!string.IsNullOrEmpty(objUsuario.LOGIN)) { vAND += "AND LOGIN = ?LOGIN "; }
            // SENHA is tested for null, not for empty, so an empty string still adds SENHA =
            // ?SENHA with an empty value.
            if (objUsuario.SENHA != null) { vAND += "AND SENHA = ?SENHA "; }
            if (objUsuario.PERFIL_MENU != 0) { vAND += "AND PERFIL_MENU = ?PERFIL_MENU "; }

            // All four parameters are bound, whichever conditions were appended above.
            cmd.Parameters.AddWithValue("?ID", objUsuario.ID);
            cmd.Parameters.AddWithValue("?LOGIN", objUsuario.LOGIN);
            cmd.Parameters.AddWithValue("?SENHA", objUsuario.SENHA);
            cmd.Parameters.AddWithValue("?PERFIL_MENU", objUsuario.PERFIL_MENU);

            // Consultar reads vAND when it builds the text, so the conditions must be appended
            // before this call. On a fresh instance, ID 0, LOGIN "admin", SENHA "x" and
            // PERFIL_MENU 0 give WHERE 1 = 1 AND LOGIN = ?LOGIN AND SENHA = ?SENHA followed by
            // ORDER BY NOME.
            return Consultar(cmd);
        }

        /// <summary>
        /// Consulta os usuários cujo nome contém o nome informado
        /// </summary>
        public DataTable Select_1(entidadeUsuario objUsuario)
        {
            MySqlCommand cmd = new MySqlCommand();

            // With NOME null or empty, no condition is added and every user is returned, ordered
            // by NOME.
            if (!string.IsNullOrEmpty(objUsuario.NOME)) { vAND += "AND NOME LIKE ?NOME "; }

            // The value is wrapped in % on both sides for LIKE: NOME "ar" becomes "%ar%" and
            // matches any name containing ar. A null NOME gives "%%".
            cmd.Parameters.AddWithValue("?NOME", "%" + objUsuario.NOME + "%");

            return Consultar(cmd);
        }

        /// <summary>
        /// Quantidade de usuários com o login informado (devolvida na coluna ID)
        /// </summary>
        public DataTable SelectCount(entidadeUsuario objUsuario)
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
                    // vINNERJOIN and vORDERBY are set to a space below, so on a fresh instance the
                    // text is SELECT COUNT(*) AS ID FROM USUARIOS WHERE 1 = 1 plus the optional
                    // LOGIN condition.
                    vFILTER += "COUNT(*) AS ID ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // With LOGIN empty, no condition is added, and the single COUNT row covers the
                    // whole table.
                    if (!string.IsNullOrEmpty(objUsuario.LOGIN)) { vAND += "AND LOGIN = ?LOGIN "; }

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?LOGIN", objUsuario.LOGIN);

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
        /// Usuários (ID, NOME, LOGIN, SENHA, ADMINISTRADOR, ULTIMO_ACESSO, PERFIL_MENU) por NOME, com as condições
        /// montadas em vAND e os valores delas já passados ao comando
        /// </summary>
        private DataTable Consultar(MySqlCommand cmd)
        {
            DataTable dt = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The column list is appended, not assigned, so it follows anything already in
                    // vFILTER. PERFIL_MENU has no trailing comma, so the list ends cleanly before
                    // FROM.
                    vFILTER += "ID, ";
                    vFILTER += "NOME, ";
                    vFILTER += "LOGIN, ";
                    vFILTER += "SENHA, ";
                    vFILTER += "ADMINISTRADOR, ";
                    vFILTER += "ULTIMO_ACESSO, ";
                    vFILTER += "PERFIL_MENU ";

                    vINNERJOIN = " ";

                    vORDERBY = "ORDER BY NOME";

                    // Only the text is set here; the caller bound the parameters before passing
                    // cmd in.
                    cmd.CommandText = QuerySelect;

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
                // The command is disposed without a null check because it arrives already created,
                // so a caller cannot use cmd after this method returns.
                cmd.Dispose();
            }
        }

        /// <summary>
        /// INSERT (com o último acesso) ou UPDATE pelo ID do cadastro do usuário
        /// </summary>
        private void Gravar(entidadeUsuario objUsuario, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // One assignment list serves both MySQL's INSERT ... SET form and the UPDATE
                    // ... SET form.
                    vFILTER += "NOME          = ?NOME          , ";
                    vFILTER += "LOGIN         = ?LOGIN         , ";
                    vFILTER += "SENHA         = ?SENHA         , ";
                    vFILTER += "ADMINISTRADOR = ?ADMINISTRADOR , ";
                    // ULTIMO_ACESSO is in the list only on insert. Its trailing comma is valid
                    // because PERFIL_MENU always follows as the last item without one.
                    if (blnInsert) { vFILTER += "ULTIMO_ACESSO = ?ULTIMO_ACESSO , "; }
                    vFILTER += "PERFIL_MENU   = ?PERFIL_MENU     ";

                    // Only an update gets a WHERE on ID; QueryInsert never reads vAND.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    // All seven parameters are bound in both modes. On insert, ?ID is bound but
                    // not referenced by the text, and on update ?ULTIMO_ACESSO is bound but not
                    // referenced.
                    cmd.Parameters.AddWithValue("?NOME", objUsuario.NOME);
                    cmd.Parameters.AddWithValue("?LOGIN", objUsuario.LOGIN);
                    cmd.Parameters.AddWithValue("?SENHA", objUsuario.SENHA);
                    cmd.Parameters.AddWithValue("?ADMINISTRADOR", objUsuario.ADMINISTRADOR);
                    cmd.Parameters.AddWithValue("?ULTIMO_ACESSO", objUsuario.ULTIMO_ACESSO);
                    cmd.Parameters.AddWithValue("?PERFIL_MENU", objUsuario.PERFIL_MENU);
                    cmd.Parameters.AddWithValue("?ID", objUsuario.ID);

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
