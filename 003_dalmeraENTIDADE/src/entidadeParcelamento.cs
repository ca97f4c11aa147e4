/*
 * One installment row: account keys and ids, a code, a double VALOR, reference date, installment
 * id and number, text reference, registration date, ANOMES_FAT and FLG.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeParcelamento
    {
        public int ID { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public string CODIGO { get; set; }
        /// <summary>
        /// A double, not a decimal, so sums of amounts can carry binary rounding.
        /// </summary>
        public Double VALOR { get; set; }
        public DateTime DATA_REFERENCIA { get; set; }
        /// <summary>
        /// ID_PARCELA is a string while NUMERO_PARCELA is an int.
        /// </summary>
        public string ID_PARCELA { get; set; }
        public int NUMERO_PARCELA { get; set; }
        public string REFERENCIA { get; set; }
        public DateTime DT_CADASTRO { get; set; }
        public int ANOMES_FAT { get; set; }
        public string FLG { get; set; }
    }
}
