/*
 * Holds one record keyed by ZONA, LIVRO and CONTA, with NUMNF, MESANO, VALOR, DATA and further
 * codes.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeArrecadacaoAutomatica
    {
        public double NUMNF { get; set; }
        public string MESANO { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        /// <summary>
        /// VALOR is decimal, unlike the double amounts in the other records, so it holds base-10
        /// money values exactly.
        /// </summary>
        public decimal VALOR { get; set; }
        public DateTime DATA { get; set; }
        public string TIPO { get; set; }
        public int BANARREC { get; set; }
        public string BANIDENT { get; set; }
        public string UF { get; set; }
        public string EXECUTADO_SISTEMA { get; set; }
        public string REF { get; set; }
        public long   ID_SERVICO { get; set; }
    }
}
