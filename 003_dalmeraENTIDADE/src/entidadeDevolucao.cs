/*
 * Holds one record whose four dates, VALOR, BANARREC and NF are nullable, so an absent value reads
 * as null rather than 0 or DateTime.MinValue. REGNUM and TIPO_PGTO are not nullable and default to
 * 0.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDevolucao
    {
        public int REGNUM { get; set; }
        public double? NF { get; set; }
        public string MESANO { get; set; }
        public DateTime? DATAEMIS { get; set; }
        public DateTime? DATADEVOL { get; set; }
        public double? VALOR { get; set; }
        public string ESTADO { get; set; }
        public string IMPRESSAO { get; set; }
        public int? BANARREC { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public DateTime? VECTO { get; set; }
        public DateTime? PAGTO { get; set; }
        public string TA { get; set; }
        public int TIPO_PGTO { get; set; }
    }
}
