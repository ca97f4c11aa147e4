/*
 * Holds one row of amounts: NUMNF as a Double, MESANO and ANO as ints, and VALOR as a decimal,
 * plus the same key fields as entidadeDeclaracaoDebito.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDeclaracaoDebitoFaturas
    {
        public Double NUMNF { get; set; }
        public int MESANO { get; set; }
        public int ANO { get; set; }
        public DateTime DATAVENC { get; set; }
        /// <summary>
        /// DATAPAG is a plain DateTime, so an unset one reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DATAPAG { get; set; }
        public decimal VALOR { get; set; }
        public int CONS_ID { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
    }
}
