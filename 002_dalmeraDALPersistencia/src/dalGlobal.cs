/*
 * Checks that the fat_BD MySQL database answers a trivial query.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;

namespace dalmera.DAL.Persistencia
{
    public class dalGlobal
    {
        /// <summary>
        /// Verifica se o banco de dados configurado responde
        /// </summary>
        public Boolean ConnectionGlobal()
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand("SELECT 1");
                    // Returns true when SELECT 1 yields 1. A null scalar converts to 0 and gives
                    // false, while connection or query failures are rethrown instead of returning
                    // false.
                    return Convert.ToInt32(gerenciador.ExecuteScalar(cmd)) == 1;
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
