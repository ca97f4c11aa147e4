/*
 * Stores one record in the RABBITMQ table with its JSON text, queue name and read flag, through a
 * parameterized INSERT run on the fat_BD connection inside a MySql transaction manager.
 */
using System;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalRabbitMQ
    {
        public void Insert(entidadeRabbitMQ objRabbitMQ)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The statement text is fixed and no instance state is kept, so repeated calls
                    // on one object run the same insert, with values passed only as parameters.
                    cmd = new MySqlCommand("INSERT INTO RABBITMQ (JSON, NOME_FILA, FILA_LIDA) VALUES (?JSON, ?NOME_FILA, ?FILA_LIDA)");
                    cmd.Parameters.AddWithValue("?JSON", objRabbitMQ.JSON);
                    cmd.Parameters.AddWithValue("?NOME_FILA", objRabbitMQ.NOME_FILA);
                    cmd.Parameters.AddWithValue("?FILA_LIDA", objRabbitMQ.FILA_LIDA);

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
