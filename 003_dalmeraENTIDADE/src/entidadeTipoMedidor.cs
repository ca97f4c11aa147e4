/*
 * Plain data holder with int ID and IDUSUARIOS plus two unvalidated strings.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTipoMedidor
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
