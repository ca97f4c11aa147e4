/*
 * Wide row for one bill: the ZONA/LIVRO/CONTA keys, route and name, bill number, milestone dates,
 * consumer and unit ids, barcode parts, print-ordering fields, value and reading.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeConcorte
    {
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string ROTA { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// NUMNF and FAT_NUMNF are doubles, so whole numbers above 2^53 lose precision.
        /// </summary>
        public double NUMNF { get; set; }
        public string MESANO { get; set; }
        /// <summary>
        /// Every date here is a non-nullable DateTime, so an unset one reads as DateTime.MinValue.
        /// </summary>
        public DateTime DATAREAV { get; set; }
        public string SIT { get; set; }
        public DateTime PRAZOREAV { get; set; }
        public DateTime DATAENTREGA { get; set; }
        public DateTime DATACORTE { get; set; }
        public DateTime DATAPAG { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public string TA { get; set; }
        public int REGNUM { get; set; }
        /// <summary>
        /// The barcode and its DVCODBARRA check digit are separate strings, and nothing here keeps
        /// them in step.
        /// </summary>
        public string CODBARRA { get; set; }
        public string DVCODBARRA { get; set; }
        public int ORDIMP { get; set; }
        public int AUXIMP { get; set; }
        public string SITUACAO { get; set; }
        public string ENDERECO { get; set; }
        public DateTime DATAVENC { get; set; }
        public string MEDIDOR { get; set; }
        /// <summary>
        /// VALOR is a decimal while LEITURA is a double, so the money value keeps exact cents.
        /// </summary>
        public decimal VALOR { get; set; }
        public DateTime DATAPRAZO { get; set; }
        public string CODCLAS { get; set; }
        public int GRAFICA { get; set; }
        public int IMPRESSAO { get; set; }
        public int AP_SAUDE { get; set; }
        public double LEITURA { get; set; }
        public double FAT_NUMNF { get; set; }
        /// <summary>
        /// FAT_ANOMES_FAT is an int whereas MESANO is a string.
        /// </summary>
        public int FAT_ANOMES_FAT { get; set; }
    }
}
