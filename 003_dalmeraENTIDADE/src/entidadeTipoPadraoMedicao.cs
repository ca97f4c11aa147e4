/*
 * Plain data holder with the same four member names and types as entidadeTipoMedidor, with no
 * validation.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTipoPadraoMedicao
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
