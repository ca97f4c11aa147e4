/*
 * Publishes text messages to a durable RabbitMQ queue and consumes them into the database through
 * repositorioRabbitMQ, with the queue named by nameFile on both sides. The broker host, user and
 * password come from the server_rabbitmq, u_rabbitmq and p_rabbitmq app settings.
 */
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioRabbitMQ
    {
        /// <summary>
        /// Opens a connection for each call, declares the queue if it is absent and publishes
        /// through the default exchange, where the routing key is the queue name. The durable queue
        /// and persistent message let it survive a broker restart.
        /// </summary>
        public void Send(string message, string nameFile)
        {
            var factory = new ConnectionFactory
            {
                HostName = ConfigurationManager.AppSettings["server_rabbitmq"],
                UserName = ConfigurationManager.AppSettings["u_rabbitmq"],
                Password = ConfigurationManager.AppSettings["p_rabbitmq"]
            };

            using (var connection = factory.CreateConnection())
            using (var channel = connection.CreateModel())
            {
                channel.QueueDeclare(queue: nameFile, durable: true, exclusive: false, autoDelete: false, arguments: null);

                var body = Encoding.UTF8.GetBytes(message);

                var properties = channel.CreateBasicProperties();
                properties.Persistent = true;

                channel.BasicPublish(exchange: "", routingKey: nameFile, basicProperties: properties, body: body);
            }
        }

        /// <summary>
        /// Starts a consumer and returns at once; the connection and channel stay open, so
        /// deliveries keep arriving after the method ends.
        /// </summary>
        public void Receive(string nameFile)
        {
            var objRabbitMQ = new entidadeRabbitMQ();
            var repositorioRabbitMQ = new repositorioRabbitMQ();
            var factory = new ConnectionFactory
            {
                HostName = ConfigurationManager.AppSettings["server_rabbitmq"],
                UserName = ConfigurationManager.AppSettings["u_rabbitmq"],
                Password = ConfigurationManager.AppSettings["p_rabbitmq"]
            };

            var connection = factory.CreateConnection();
            var channel = connection.CreateModel();

            channel.QueueDeclare(queue: nameFile, durable: true, exclusive: false, autoDelete: false, arguments: null);

            var consumer = new EventingBasicConsumer(channel);

            // The same entity instance is refilled for each delivery and inserted as unread.
            consumer.Received += (model, ea) =>
            {
                try
                {
                    var body = ea.Body.ToArray();
                    string mensagem = Encoding.UTF8.GetString(body);

                    objRabbitMQ.JSON = mensagem;
                    objRabbitMQ.NOME_FILA = nameFile;
                    objRabbitMQ.FILA_LIDA = false;
                    repositorioRabbitMQ.Insert(objRabbitMQ);

                    // Acknowledgement is manual (autoAck false) and is sent only after the insert
                    // succeeds. On any error the message is rejected without requeue, so the
                    // broker drops it, or dead-letters it if the queue is configured to.
                    channel.BasicAck(ea.DeliveryTag, false);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                    channel.BasicNack(ea.DeliveryTag, false, false);
                }
            };

            channel.BasicConsume(queue: nameFile, autoAck: false, consumer: consumer);            
        }
    }
}
