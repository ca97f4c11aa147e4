/*
 * Flat record of id, description, integer value, situation string and user id, with no rules.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAlimentador
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public int VALOR { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
