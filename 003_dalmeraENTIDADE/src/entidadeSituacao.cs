/*
 * Plain data holder with int ID and IDUSUARIOS and three unchecked strings, each starting at its
 * default.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeSituacao
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string REGRA_RAMAL { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
