/*
 * Passes a queue message entity straight to dalRabbitMQ.Insert for storage; exceptions from the
 * data layer reach the caller unchanged.
 */
using System;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioRabbitMQ
    {
        /// <summary>
        /// Grava a mensagem recebida da fila
        /// </summary>
        public void Insert(entidadeRabbitMQ objRabbitMQ)
        {
            dalRabbitMQ objDalRabbitMQ = null;

            try
            {
                objDalRabbitMQ = new dalRabbitMQ();
                objDalRabbitMQ.Insert(objRabbitMQ);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
