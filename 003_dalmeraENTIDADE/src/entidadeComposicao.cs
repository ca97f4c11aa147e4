/*
 * Splits one MESANO and CODIGO entry into five double components (ENERGIA, TRANSMISSAO,
 * DISTRIBUICAO, ENC_SETORIAIS, PERDAS) and computes no total.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeComposicao
    {
        public string MESANO { get; set; }
        public string TA { get; set; }
	    public string CODIGO { get; set; }
	    public string DESCR { get; set; }
        public double ENERGIA { get; set; }
	    public double TRANSMISSAO { get; set; }
	    public double DISTRIBUICAO { get; set; }
	    public double ENC_SETORIAIS { get; set; }
        public double PERDAS { get; set; }
	    /// <summary>
	    /// REFERENCIA is an int while MESANO is a string, so the two cannot be compared without
	    /// conversion.
	    /// </summary>
	    public int REFERENCIA { get; set; }
    }
}
