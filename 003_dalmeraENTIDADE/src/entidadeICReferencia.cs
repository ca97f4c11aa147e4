/*
 * Row keyed by ANO and five Int32 IDs, plus four double values. IDs such as ID_IC_DICFICDMIC are
 * stored only as numbers, not as linked objects.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeICReferencia
    {
        public Int32 ANO { get; set; }
        public Int32 ID_TENSAO { get; set; }
        public Int32 ID_REGIAO { get; set; }
        public Int32 ID_IC_DICFICDMIC { get; set; }
        public Int32 ID_DEC { get; set; }
        public Int32 ID_FEC { get; set; }
        public double DEC_TRIMESTRAL { get; set; }
        public double DEC_MENSAL { get; set; }
        public double FEC_TRIMESTRAL { get; set; }
        public double FEC_MENSAL { get; set; }
    }
}
