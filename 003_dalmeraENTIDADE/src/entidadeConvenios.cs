/*
 * Holds one record keyed by ID. It pairs the ZONA/LIVRO/CONTA string trio with the numeric CONS_ID
 * and UNID_ID, and adds amounts, dates and status text. Nothing here checks that these values
 * agree with one another.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeConvenios
    {
        public int ID { set; get; }
        public string ZONA { set; get; }
        public string LIVRO { set; get; }
        public string CONTA { set; get; }
        public int CONS_ID { set; get; }
        public int UNID_ID { set; get; }
        public string CONVENIO { set; get; }
        /// <summary>
        /// VALOR is a Double while VLRPAGO is a decimal, so comparing or subtracting them needs an
        /// explicit conversion.
        /// </summary>
        public Double VALOR { set; get; }
        /// <summary>
        /// None of the dates is nullable, so an unset one such as DT_CANCELADO or DT_REMOVIDO reads
        /// as DateTime.MinValue, and that value is the only sign that it was not set.
        /// </summary>
        public DateTime DT_INI { set; get; }
        public DateTime DT_FIM { set; get; }
        public string REF { set; get; }
        public string SIT { set; get; }
        public DateTime DT_CADASTRO { set; get; }
        public DateTime DT_ALTERACAO { set; get; }
        public DateTime DT_CANCELADO { set; get; }
        public DateTime DT_REMOVIDO { set; get; }
        public string MOTIVO { set; get; }
        public string NUMNF { set; get; }
        public string ANOMES_FAT { set; get; }
        public int BANARREC { set; get; }
        public string BANIDENT { set; get; }
        public string USUARIO_CADASTRO { set; get; }
        public string DESCRICAO { set; get; }
        /// <summary>
        /// PAGO and VLRPAGO are set separately, and no code keeps them consistent.
        /// </summary>
        public bool PAGO { set; get; }
        public decimal VLRPAGO { set; get; }
        public int ID_ANTIGO { set; get; }
    }
}
