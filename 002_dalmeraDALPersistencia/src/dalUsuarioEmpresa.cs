/*
 * Grants, revokes and lists USUARIOS_EMPRESA rows, each tying ID_USUARIO to an EMPRESA, ID_SISTEMA
 * and ID_PERMISSAO. Every method appends its SQL pieces to the string fields, then reads the
 * matching Query property to build a parameterized MySqlCommand. It runs that command through an
 * IGerenciadorTransacao from FabricaGerenciadorTransacao inside a using block, after a ConexaoBD
 * is set to fat_BD. Each method disposes the command in finally and rethrows exceptions unchanged.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela USUARIOS_EMPRESA (empresas e sistemas que cada usuário acessa, com a permissão)
    /// </summary>
    public class dalUsuarioEmpresa
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// These fields are only appended to or overwritten and never cleared, so each method's
        /// text also carries pieces left by earlier calls on the same instance.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM USUARIOS_EMPRESA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO USUARIOS_EMPRESA SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM USUARIOS_EMPRESA WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Dá ao usuário acesso à empresa e ao sistema, com a permissão
        /// </summary>
        public void Insert(entidadeUsuarioEmpresa objUsuarioEmpresa)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The connection object is set to fat_BD before the manager is obtained and is not
                // used afterwards.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // All four columns are written as given in INSERT ... SET form; nothing here
                    // checks whether the same access already exists.
                    vFILTER += "ID_USUARIO   = ?ID_USUARIO   , ";
                    vFILTER += "EMPRESA      = ?EMPRESA      , ";
                    vFILTER += "ID_SISTEMA   = ?ID_SISTEMA   , ";
                    vFILTER += "ID_PERMISSAO = ?ID_PERMISSAO   ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ID_USUARIO", objUsuarioEmpresa.ID_USUARIO);
                    cmd.Parameters.AddWithValue("?EMPRESA", objUsuarioEmpresa.EMPRESA);
                    cmd.Parameters.AddWithValue("?ID_SISTEMA", objUsuarioEmpresa.ID_SISTEMA);
                    cmd.Parameters.AddWithValue("?ID_PERMISSAO", objUsuarioEmpresa.ID_PERMISSAO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is null when the failure came before the command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Retira os acessos do usuário; só os da empresa e do sistema, quando informados
        /// </summary>
        public void Delete(entidadeUsuarioEmpresa objUsuarioEmpresa)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID_USUARIO is always a condition, so a delete stays within one user; EMPRESA
                    // and ID_SISTEMA narrow it only when set. ID_USUARIO 5, EMPRESA empty and
                    // ID_SISTEMA 3 remove user 5's rows for system 3 in every company.
                    vAND += "AND ID_USUARIO = ?ID_USUARIO ";
                    if (!string.IsNullOrEmpty(objUsuarioEmpresa.EMPRESA)) { vAND += "AND EMPRESA = ?EMPRESA "; }
                    if (objUsuarioEmpresa.ID_SISTEMA != 0) { vAND += "AND ID_SISTEMA = ?ID_SISTEMA "; }

                    cmd = new MySqlCommand(QueryDelete);
                    // All three parameters are bound even when their condition was skipped.
                    cmd.Parameters.AddWithValue("?ID_USUARIO", objUsuarioEmpresa.ID_USUARIO);
                    cmd.Parameters.AddWithValue("?EMPRESA", objUsuarioEmpresa.EMPRESA);
                    cmd.Parameters.AddWithValue("?ID_SISTEMA", objUsuarioEmpresa.ID_SISTEMA);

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
        /// Empresas e permissões do usuário pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeUsuarioEmpresa objUsuarioEmpresa)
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
                    // Only EMPRESA and ID_PERMISSAO come back, ordered by EMPRESA.
                    vFILTER += "EMPRESA, ";
                    vFILTER += "ID_PERMISSAO ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY EMPRESA";

                    // Each condition is skipped at 0 or empty, so with all three unset the query
                    // returns every row of the table.
                    if (objUsuarioEmpresa.ID_USUARIO != 0) { vAND += "AND ID_USUARIO = ?ID_USUARIO "; }
                    if (!string.IsNullOrEmpty(objUsuarioEmpresa.EMPRESA)) { vAND += "AND EMPRESA = ?EMPRESA "; }
                    if (objUsuarioEmpresa.ID_SISTEMA != 0) { vAND += "AND ID_SISTEMA = ?ID_SISTEMA "; }

                    // QuerySelect is read after the conditions are appended, which puts them in
                    // the text.
                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ID_USUARIO", objUsuarioEmpresa.ID_USUARIO);
                    cmd.Parameters.AddWithValue("?EMPRESA", objUsuarioEmpresa.EMPRESA);
                    cmd.Parameters.AddWithValue("?ID_SISTEMA", objUsuarioEmpresa.ID_SISTEMA);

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
    }
}
