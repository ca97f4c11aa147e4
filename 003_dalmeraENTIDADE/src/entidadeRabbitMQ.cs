/*
 * Stored message row with id, JSON payload, NOME_FILA and a FILA_LIDA flag that defaults to false.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeRabbitMQ
    {
        public int ID { get; set; }
        public string JSON { get; set; }
        public string NOME_FILA { get; set; }
        public bool FILA_LIDA { get; set; }
    }
}
