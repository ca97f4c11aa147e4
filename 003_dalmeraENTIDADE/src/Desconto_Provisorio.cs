/*
 * Holds a double quantity, a decimal percentage and a reference string, with no logic.
 */
namespace dalmera.ENTIDADE
{
    public class Desconto_Provisorio
    {
        public double qtd { get; set; }
        public decimal percentual { get; set; }
        public string referencia { get; set; }
    }

}
