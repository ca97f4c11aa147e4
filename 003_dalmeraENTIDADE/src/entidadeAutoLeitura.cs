/*
 * Holds one reading: consumer and unit ids, the GRUPO, ZONA, LIVRO and CONTA strings, a date and a
 * double value.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeAutoLeitura
    {
        public int ID { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public string GRUPO { get; set; } 
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        /// <summary>
        /// This is non-nullable, so a missing date shows up as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DT_LEITURA { get; set; }
        public double VL_LEITURA { get; set; }
    }
}
