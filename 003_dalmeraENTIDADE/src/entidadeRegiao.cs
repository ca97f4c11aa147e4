/*
 * Plain data holder pairing an int ID with two strings, DESCRICAO and SIGLA.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeRegiao
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string SIGLA { get; set; }
    }
}
