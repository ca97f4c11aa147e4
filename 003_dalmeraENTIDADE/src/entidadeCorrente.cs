/*
 * Pairs an int ID with a text DESCRICAO and has no other members.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeCorrente
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
    }
}
