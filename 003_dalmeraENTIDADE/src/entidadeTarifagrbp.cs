/*
 * Holds two strings, a double and a decimal; FAIXA and VALORTA need an explicit cast to meet in
 * arithmetic.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTarifagrbp
    {

        public string TIPO { get; set; }
        public string CODIGO { get; set; }
        public double FAIXA { get; set; }
        public decimal VALORTA { get; set; }
    }
}
