/*
 * Carries one row as settable properties with no logic: string and int identifiers, a double
 * VALOR, a DT_INI/DT_FIM pair and further DateTime stamps, plus text fields.
 */
using System;
namespace dalmera.ENTIDADE
{
    public class entidadeTaxas
    {

        public int ID { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public string CODIGO { get; set; }
        public double VALOR { get; set; }
        public DateTime DT_INI { get; set; }
        public DateTime DT_FIM { get; set; }
        public string REF { get; set; }
        public string SIT { get; set; }
        /// <summary>
        /// DateTime is a non-nullable value type, so each of these four stamps reads
        /// DateTime.MinValue until it is set, not null.
        /// </summary>
        public DateTime DT_CADASTRO { get; set; }
        public DateTime DT_ALTERACAO { get; set; }
        public DateTime DT_CANCELADO { get; set; }
        public DateTime DT_REMOVIDO { get; set; }
        public string MOTIVO { get; set; }
        public string DESCRICAO { get; set; }

    }
}
