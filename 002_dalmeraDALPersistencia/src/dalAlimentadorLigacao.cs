/*
 * Reads route-to-feeder links from ALIMENTADOR_LIGACAO in fat_BD and returns IDROTA and
 * IDALIMENTADOR pairs sorted by route. Each non-zero id in the entity adds an equality filter, and
 * with both ids zero every row comes back. The SQL text is built in instance fields and read
 * through QuerySelect.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalAlimentadorLigacao
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM ALIMENTADOR_LIGACAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Seleciona as ligações de rota a alimentador pela rota e/ou pelo alimentador
        /// </summary>
        public DataTable Select(entidadeAlimentadorLigacao objAlimentadorLigacao)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Must run before GetGerenciador, which opens the connection with the string
                // stored here for the current thread.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block closes the connection even when the query throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vFILTER += "IDROTA, ";
                    vFILTER += "IDALIMENTADOR ";

                    vINNERJOIN = " ";

                    // Zero stands for no filter, so a route or feeder with id 0 cannot be singled
                    // out.
                    if (objAlimentadorLigacao.IDROTA != 0)
                    {
                        vAND += "AND IDROTA = ?IDROTA ";
                        cmd.Parameters.AddWithValue("?IDROTA", objAlimentadorLigacao.IDROTA);
                    }
                    if (objAlimentadorLigacao.IDALIMENTADOR != 0)
                    {
                        vAND += "AND IDALIMENTADOR = ?IDALIMENTADOR ";
                        cmd.Parameters.AddWithValue("?IDALIMENTADOR", objAlimentadorLigacao.IDALIMENTADOR);
                    }

                    vORDERBY = "ORDER BY IDROTA ";

                    // With only IDROTA 7 set, the text is SELECT IDROTA, IDALIMENTADOR FROM
                    // ALIMENTADOR_LIGACAO WHERE 1 = 1 AND IDROTA = ?IDROTA ORDER BY IDROTA,
                    // spacing aside.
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
    }
}
