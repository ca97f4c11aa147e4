/*
 * Flat row combining period data (year, start, end and DATA_REV_CAN dates, MESANO) with account
 * keys, consumer and unit ids, the consumer name and two status strings.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCadrevDados
    {
        public int ID { get; set; }
        /// <summary>
        /// IDGRUPOS is a string although the other ids here are ints, so it can hold any text,
        /// including a list.
        /// </summary>
        public string IDGRUPOS { get; set; }
        public int IDAGENTE { get; set; }
        public int ANO { get; set; }
        public DateTime DATA_INICIAL { get; set; }
        public DateTime DATA_FINAL { get; set; }
        public DateTime DATA_REV_CAN { get; set; }
        public string OBSERVACAO { get; set; }
        public string MESANO { get; set; }
        public int CLASSE { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONSID { get; set; }
        public int UNIDID { get; set; }
        public string CONSUMIDOR { get; set; }
        /// <summary>
        /// CANCELADO and REVISADO are strings, not bools, and this type does not restrict the
        /// values they take.
        /// </summary>
        public string CANCELADO { get; set; }
        public string REVISADO { get; set; }
    }
}
