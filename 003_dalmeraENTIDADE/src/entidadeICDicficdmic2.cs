/*
 * Holds one row of doubles for an ID_CODIGO: DIC and FIC at ANUAL, TRIMESTRAL and MENSAL levels,
 * plus DMIC_MENSAL and DICRI_MENSAL, each 0 until set.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeICDicficdmic2
    {
        public int ID { get; set; }
        public int ID_CODIGO { get; set; }
        public double DIC_ANUAL { get; set; }
        public double DIC_TRIMESTRAL { get; set; }
        public double DIC_MENSAL { get; set; }
        public double FIC_ANUAL { get; set; }
        public double FIC_TRIMESTRAL { get; set; }
        public double FIC_MENSAL { get; set; }
        public double DMIC_MENSAL { get; set; }
        public double DICRI_MENSAL { get; set; }
    }
}
