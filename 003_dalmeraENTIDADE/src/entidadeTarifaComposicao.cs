/*
 * Plain data holder whose amount properties are decimal rather than the doubles used in
 * entidadeTarifa, so adding them avoids binary rounding. REFERENCIA reads as DateTime.MinValue
 * until set.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeTarifaComposicao
    {
        public DateTime REFERENCIA { get; set; }
        public string DESCRICAO { get; set; }
        public decimal ENERGIA_REAL { get; set; }
        public decimal ENERGIA { get; set; }
        public decimal TRANSMISSAO { get; set; }
        public decimal DISTRIBUICAO { get; set; }
        public decimal ENC_SETORIAIS { get; set; }
        public decimal PERDAS { get; set; }
        public decimal TRIBUTOS_ICMS { get; set; }
        public decimal TRIBUTOS_PIS_COFINS { get; set; }
    }
}
