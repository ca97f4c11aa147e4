/*
 * Carries one temporary invoice as settable properties with no logic or validation. The properties
 * cover identification, total and due date, consumer data, an address with a parallel delivery
 * address, dates, barcode fields, tax figures, and meter and consumption values. Value-type
 * properties start at their defaults (0, DateTime.MinValue) and strings start null, so an unset
 * field cannot be told apart from a zero one. entidadeTempFaturaNF3EB extends it with ANOMES_FAT.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Fatura temporária do grupo B (baixa tensão) usada pelas funções externas
    /// </summary>
    public class entidadeTempFatura
    {
        /// <summary>
        /// NUMNF and CFOP are double, so they hold numbers rather than formatted text, and leading
        /// zeros are not kept.
        /// </summary>
        public double NUMNF { get; set; }
        public double CFOP { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string ROTA { get; set; }
        public string AGENC { get; set; }
        public string CC { get; set; }
        /// <summary>
        /// VALORTOT is decimal while the tax fields below are double, so arithmetic that mixes them
        /// needs an explicit conversion.
        /// </summary>
        public decimal VALORTOT { get; set; }
        public string CODCLAS { get; set; }
        public string DESCLASSE { get; set; }
        public System.DateTime DATAVENC { get; set; }
        public string BANCO_FATUR { get; set; }
        public string MESANO { get; set; }
        public string NOMECONS { get; set; }
        public string REFCONS { get; set; }
        public string CGC { get; set; }
        public string INSC { get; set; }
        public string RG { get; set; }
        public string CIDADE { get; set; }
        public string DISTRITO { get; set; }
        public string BAIRRO { get; set; }
        public string END { get; set; }
        public string NUMERO { get; set; }
        public string COMPLEMENT { get; set; }
        public string QUADRA { get; set; }
        public string LOTE { get; set; }
        public string CEP { get; set; }
        public string UF { get; set; }
        /// <summary>
        /// The _ENTREGA properties mirror CIDADE through UF one for one, in the same order, as a
        /// second address.
        /// </summary>
        public string CID_ENTREGA { get; set; }
        public string DIS_ENTREGA { get; set; }
        public string BAI_ENTREGA { get; set; }
        public string END_ENTREGA { get; set; }
        public string NUM_ENTREGA { get; set; }
        public string COMPL_ENTREGA { get; set; }
        public string QUA_ENTREGA { get; set; }
        public string LOT_ENTREGA { get; set; }
        public string CEP_ENTREGA { get; set; }
        public string UF_ENTREGA { get; set; }
        public System.DateTime DATAAPR { get; set; }
        public System.DateTime DATAEMISSAO { get; set; }
        public System.DateTime DATAPROXLEIT { get; set; }
        public System.DateTime DATALEIT { get; set; }
        public System.DateTime DATALEITANT { get; set; }
        public string FASE { get; set; }
        public string TA { get; set; }
        public string TENSAO { get; set; }
        public string GRUPO { get; set; }
        public string CODHASH { get; set; }
        public string CODBARRA { get; set; }
        public string DVCODBARRA { get; set; }
        public string MENSAGEM { get; set; }
        /// <summary>
        /// ICMS lists BASE_ICMS, ALIQ_ICMS, VLR_ICMS, while PIS and COFINS put the ALIQ field
        /// first; keep the names in mind when mapping by position.
        /// </summary>
        public double BASE_ICMS { get; set; }
        public double ALIQ_ICMS { get; set; }
        public double VLR_ICMS { get; set; }
        public double ALIQPIS { get; set; }
        public double BASEPIS { get; set; }
        public double VLRPIS { get; set; }
        public double ALIQCOFINS { get; set; }
        public double BASECOFINS { get; set; }
        public double VLRCOFINS { get; set; }
        /// <summary>
        /// FAT_PENDENTES, CONS_ID, UNID_ID and MATRICULA are int, so an unset one reads as 0.
        /// </summary>
        public int FAT_PENDENTES { get; set; }
        public string CONJUNTO { get; set; }
        public string MESREF { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public int MATRICULA { get; set; }
        public string NUM_MED { get; set; }
        public double CONST_MED { get; set; }
        public double LEIT_ATUAL { get; set; }
        public double LEIT_ANT { get; set; }
        public double CONSUMO_MEDIDO { get; set; }
        public double CONSUMO_FATURADO { get; set; }
        public double MEDIA_CONSUMO { get; set; }
    }
}
