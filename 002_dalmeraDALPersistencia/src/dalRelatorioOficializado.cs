/*
 * Marks a month as oficializado by inserting its ANOMES value into RELATORIO_OFICIALIZADO with one
 * parameterized INSERT ... SET command. The command runs through a transaction manager taken from
 * the factory and is disposed in finally.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela RELATORIO_OFICIALIZADO (meses com relatórios oficializados)
    /// </summary>
    public class dalRelatorioOficializado
    {
        private string vFILTER;
        private string vAND;

        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO RELATORIO_OFICIALIZADO SET " + vFILTER; } }

        /// <summary>
        /// Grava o mês ANOMES como oficializado
        /// </summary>
        public void Insert(entidadeRelatorioOficializado objRelatorioOficializado)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // This uses a plain assignment rather than +=, so the column list is rebuilt
                    // on every call. The SQL is INSERT INTO RELATORIO_OFICIALIZADO SET ANOMES =
                    // ?ANOMES.
                    vFILTER = "ANOMES = ?ANOMES ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ANOMES", objRelatorioOficializado.ANOMES);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its stack trace, and the finally block
                // still disposes the command.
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
