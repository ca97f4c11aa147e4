/*
 * Plain data holder that mixes types: NUM, LIMITKWH and DATANOVA are strings, and the VALOR
 * properties are doubles. Only REFERENCIA is a DateTime, reading as DateTime.MinValue until set,
 * and no conversion links it to DATANOVA.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeTarifa
    {
        public string NUM { get; set; }
        public string DESCRI { get; set; }
        public string UN { get; set; }
        public string LIMITKWH { get; set; }
        public double VALOR { get; set; }
        public string DATANOVA { get; set; }
        public string FLGCASC { get; set; }
        public double VALOR_AMARELA { get; set; }
        public double VALOR_VERMELHA { get; set; }
        public double VALOR_BASE_ECONOMICA { get; set; }
        public double VALOR_SEM_SUBSIDIO { get; set; }
        public double VALOR_TUSD_FIO_B { get; set; }
        public DateTime REFERENCIA { get; set; }
        public string NUM_OITO { get; set; }
    }
}
