/*
 * Holds a current and an older decimal value and derives the amount by which the older one exceeds
 * the current one, never below zero.
 */
namespace dalmera.ENTIDADE
{
    public class Tarifas_kVAr
    {
        public decimal aplicacao { get; set; }
        public decimal aplicacao_antiga { get; set; }
        public decimal aplicacao_subvencao
        {
            get
            {
                // An older value of 0 returns 0; otherwise older 0.50 with current 0.30 gives
                // 0.20, and older 0.30 with current 0.50 gives 0.
                if (aplicacao_antiga != 0)
                {
                    if (aplicacao_antiga > aplicacao)
                        return (aplicacao_antiga - aplicacao);
                    else
                        return 0;
                }
                else
                    return 0;

            }
        }
    }
}
