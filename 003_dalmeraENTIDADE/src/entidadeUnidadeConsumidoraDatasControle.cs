/*
 * Data-only record tying integer CONS_ID and UNID_ID keys to a type, a vigencia and a DT_MOVTO
 * date, together with grouping codes and class text.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeUnidadeConsumidoraDatasControle
    {
        public string GRUPO { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public int ID_TIPOS { get; set; }
        public string DS_TIPOS { get; set; }
        public int ID_VIGENCIA { get; set; }
        public string DS_VIGENCIA { get; set; }
        public DateTime DT_MOVTO { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string TA { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// ID_CLASSE is a string, while the other ID_ fields in this record are ints.
        /// </summary>
        public string ID_CLASSE { get; set; }
        public string DS_CLASSE { get; set; }
    }
}
