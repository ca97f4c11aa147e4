/*
 * Reads USUARIOS_API rows and returns ID, NOME and the USER_BD, PASSWORD_BD, TABLE_BD, SERVER_BD
 * and PORT_BD columns, ordered by NOME. Select appends the column list and its optional conditions
 * to the string fields, then reads QuerySelect to build a parameterized command. That command runs
 * through an IGerenciadorTransacao from FabricaGerenciadorTransacao inside a using block.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela USUARIOS_API (usuários das APIs e o banco de dados de cada um)
    /// </summary>
    public class dalUsuarioAPI
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// These fields are only appended to or overwritten, so the text Select builds reflects
        /// every earlier call on the same instance.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM USUARIOS_API " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// Consulta os usuários das APIs pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeUsuarioAPI objUsuarioAPI)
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
                    vFILTER += "NOME, ";
                    vFILTER += "USER_BD, ";
                    vFILTER += "PASSWORD_BD, ";
                    vFILTER += "TABLE_BD, ";
                    vFILTER += "SERVER_BD, ";
                    vFILTER += "PORT_BD ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY NOME";

                    // ID 0 and an empty NOME add no condition, and with both unset every row is
                    // returned. ID 0 with NOME set gives WHERE 1 = 1 AND NOME = ?NOME.
                    if (objUsuarioAPI.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (!string.IsNullOrEmpty(objUsuarioAPI.NOME)) { vAND += "AND NOME = ?NOME "; }

                    // QuerySelect is read after the conditions are appended, so they are part of
                    // the text; both parameters are bound either way.
                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ID", objUsuarioAPI.ID);
                    cmd.Parameters.AddWithValue("?NOME", objUsuarioAPI.NOME);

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
