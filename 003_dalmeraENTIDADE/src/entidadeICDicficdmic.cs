/*
 * Row of seven double values keyed by the Int32 fields ID and ID_CODIGO. It holds no
 * entidadeCodigo object, and unset values read 0.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeICDicficdmic
    {
        public Int32 ID { get; set; }
        public Int32 ID_CODIGO { get; set; }
        public double DIC_ANUAL { get; set; }
        public double DIC_TRIMESTRAL { get; set; }
        public double DIC_MENSAL { get; set; }
        public double FIC_ANUAL { get; set; }
        public double FIC_TRIMESTRAL { get; set; }
        public double FIC_MENSAL { get; set; }
        public double DMIC_MENSAL { get; set; }
    }
}
