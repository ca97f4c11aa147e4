/*
 * Holds one row of decimal amounts alongside an int, two strings and a TABLE string. It only
 * stores values, so TOTAL is not derived from the other amounts here and can disagree with them.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTempEmAberto
    {

        public int TIPO { get; set; }
        public string CLASSE { get; set; }
        public string TA { get; set; }
        /// <summary>
        /// Decimal stores base-10 digits exactly, so sums of these properties avoid the rounding
        /// error double adds to values like 0.1.
        /// </summary>
        public decimal KWH_FAT { get; set; }
        public decimal CONSUMO { get; set; }
        public decimal BANDEIRA { get; set; }
        public decimal ICMS { get; set; }
        public decimal REATIVO { get; set; }
        public decimal TIP { get; set; }
        public decimal DIF_ELTRBR { get; set; }
        public decimal ECE { get; set; }
        public decimal ICMS_ECE { get; set; }
        public decimal MULTA_ECE { get; set; }
        public decimal PIS { get; set; }
        public decimal COFINS { get; set; }
        public decimal ICMSPISCOF { get; set; }
        public decimal TAXADOS { get; set; }
        public decimal DIVERSOS { get; set; }
        public decimal CONVENIOS { get; set; }
        public decimal DESCONTOS_1 { get; set; }
        public decimal RETENCAO { get; set; }
        public decimal VKWH_DEV_P { get; set; }
        public decimal VKWH_DEV_FP { get; set; }
        public decimal VKWH_UTR_P { get; set; }
        public decimal VKWH_UTR_FP { get; set; }
        public decimal REVERSO { get; set; }
        public decimal REVERSOIMPORTE { get; set; }
        public decimal ICMTST { get; set; }
        public decimal DIF_DEMANDA { get; set; }
        public decimal TOTAL { get; set; }
        /// <summary>
        /// A plain string carried beside the amounts, holding whatever the caller assigns.
        /// </summary>
        public string TABLE { get; set; }

    }
}
