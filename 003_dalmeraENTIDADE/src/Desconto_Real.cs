/*
 * Carries a quantity, two decimal percentages and a reference, and derives the percentage applied
 * instead of storing it.
 */
namespace dalmera.ENTIDADE
{
    public class Desconto_Real
    {
        public double qtd { get; set; }
        public decimal percentual_anterior { get; set; }
        public decimal percentual_atual { get; set; }
        /// <summary>
        /// Computed as previous minus current, e.g. 12 - 9 = 3; it goes negative when the current
        /// value exceeds the previous one.
        /// </summary>
        public decimal percentual_aplicacao
        {
            get
            {
                return percentual_anterior - percentual_atual;
            }
        }
        public string referencia { get; set; }


    }

}
