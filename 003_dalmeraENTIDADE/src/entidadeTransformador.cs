/*
 * Plain data holder that refers to other records only through int IDs such as IDALIMENTADOR and
 * IDPROPRIETARIO, not object references, so any unset ID reads as 0.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTransformador
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public int IDTRANSFORMADOR_TIPO_UNIDADE { get; set; }
        public int IDTRANSFORMADOR_TIPO_POSTO { get; set; }
        public int IDPROPRIETARIO { get; set; }
        public int IDSITUACAO { get; set; }
        public int IDALIMENTADOR { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
