/*
 * Minimal pair of id and description, with no behavior.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeCondutor
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
    }
}
