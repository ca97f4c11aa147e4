/*
 * Group record whose ID lines up by name with IDATEND_COM_CLA_GRU on entidadeAtendComClaDet.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAtendComClaGru
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
