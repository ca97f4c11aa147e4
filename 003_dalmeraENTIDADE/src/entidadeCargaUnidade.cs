/*
 * One equipment count per unit: unit id, GRUPO, equipment code and integer quantity.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeCargaUnidade
    {
        public int UNID_ID { get; set; }
        public string GRUPO { get; set; }
        public int COD_EQUIPAMENTO { get; set; }
        public int QTD { get; set; }
    }
}
