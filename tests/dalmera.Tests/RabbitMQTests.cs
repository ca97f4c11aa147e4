/*
 * Integration tests for the RabbitMQ wrapper, run against the broker and the MySQL database named
 * in the application settings. Each test uses a queue named with a fresh Guid and publishes
 * through Send. It then either inspects the queue directly or starts Receive and polls until the
 * consumer has written unread rows into the RABBITMQ table and the queue is empty.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Threading;
using dalmera.BLL.RegraNegocio;
using MySql.Data.MySqlClient;
using RabbitMQ.Client;
using Xunit;

namespace dalmera.Tests
{
    public class RabbitMQTests
    {
        private static IConnection Conectar()
        {
            // Each call opens a new broker connection from the app settings; callers dispose it
            // with using.
            return new ConnectionFactory
            {
                HostName = ConfigurationManager.AppSettings["server_rabbitmq"],
                UserName = ConfigurationManager.AppSettings["u_rabbitmq"],
                Password = ConfigurationManager.AppSettings["p_rabbitmq"]
            }.CreateConnection();
        }

        /// <summary>
        /// Counts only unread rows (FILA_LIDA = 0) of the given queue; ?F is the MySQL connector's
        /// parameter marker.
        /// </summary>
        private static long Gravadas(string fila)
        {
            using (var conexao = new MySqlConnection(ConfigurationManager.AppSettings["fat_BD"]))
            using (var cmd = new MySqlCommand("SELECT COUNT(*) FROM RABBITMQ WHERE NOME_FILA = ?F AND FILA_LIDA = 0", conexao))
            {
                conexao.Open();
                cmd.Parameters.AddWithValue("?F", fila);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        private static uint NaFila(string fila)
        {
            // A passive declare reads the count of ready messages without creating the queue, and
            // fails if the queue does not exist.
            using (var conexao = Conectar())
            using (var canal = conexao.CreateModel())
                return canal.QueueDeclarePassive(fila).MessageCount;
        }

        private static bool Aguardar(Func<bool> condicao)
        {
            // Polls every 200 ms for up to 20 seconds, since Receive is not awaited; a false
            // return makes the calling Assert.True fail instead of hanging.
            var relogio = Stopwatch.StartNew();
            while (relogio.Elapsed < TimeSpan.FromSeconds(20))
            {
                if (condicao()) return true;
                Thread.Sleep(200);
            }
            return false;
        }

        [Fact]
        public void Send_publishes_a_persistent_message_on_a_durable_queue()
        {
            string fila = "teste_send_" + Guid.NewGuid().ToString("N");
            new regraNegocioRabbitMQ().Send("{\"numnf\":1}", fila);

            using (var conexao = Conectar())
            using (var canal = conexao.CreateModel())
            {
                // With autoAck true the message is removed as it is read; delivery mode 2 is the
                // AMQP persistent mode.
                var lida = canal.BasicGet(fila, true);
                Assert.Equal("{\"numnf\":1}", Encoding.UTF8.GetString(lida.Body.ToArray()));
                Assert.Equal(2, lida.BasicProperties.DeliveryMode);
                canal.QueueDelete(fila);
            }
        }

        [Fact]
        public void Receive_stores_each_message_with_its_queue_and_acks_it()
        {
            string fila = "teste_receive_" + Guid.NewGuid().ToString("N");
            var regra = new regraNegocioRabbitMQ();
            regra.Send("{\"numnf\":2}", fila);
            regra.Send("{\"numnf\":3}", fila);

            regra.Receive(fila);

            // Both messages must end up stored and acked: two unread rows for the queue and none
            // left on it.
            Assert.True(Aguardar(() => Gravadas(fila) == 2));
            Assert.True(Aguardar(() => NaFila(fila) == 0));
        }

        [Fact]
        public void Receive_nacks_without_requeue_when_the_message_cannot_be_stored()
        {
            string fila = "teste_nack_" + Guid.NewGuid().ToString("N");
            var regra = new regraNegocioRabbitMQ();
            // longer than the JSON column holds: the insert fails
            regra.Send(new string('x', 70000), fila);

            regra.Receive(fila);

            // The queue must drain while no row is stored, so the failed message is rejected and
            // not put back.
            Assert.True(Aguardar(() => NaFila(fila) == 0));
            Assert.Equal(0, Gravadas(fila));
        }
    }
}
