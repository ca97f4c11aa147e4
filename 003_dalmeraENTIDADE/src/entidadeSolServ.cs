/*
 * Carries one record's fields as auto-properties with no validation or behavior, so any mix of
 * values can be set, including null strings and unassigned dates.
 */
using System;
namespace dalmera.ENTIDADE
{
    public class entidadeSolServ
    {

        public int COD { get; set; }
        public string PROTOCOLO { get; set; }
        /// <summary>
        /// Date and time sit in two separate DateTime properties that nothing joins, and each reads
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime DATA_SOLI { get; set; }
        public DateTime HORA_SOLI { get; set; }
        public string ZLC { get; set; }
        public string NOMESOL { get; set; }
        public string DOCSOL { get; set; }
        public string DDDTELSOL { get; set; }
        public string TELSOL { get; set; }
        public string DDDCELSOL { get; set; }
        public string CELSOL { get; set; }
        public string ITENSSERV { get; set; }
        /// <summary>
        /// Same split as DATA_SOLI and HORA_SOLI: two independent DateTime values that default to
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime DATASOLU { get; set; }
        public DateTime HORASOLU { get; set; }
        public string PARCELAS { get; set; }
        public string PONTO_REFER { get; set; }
        public string ATENDENTE { get; set; }
        public string EXECUTADO { get; set; }
        public string DESCR_SERV { get; set; }
        public string PRIORIDADE { get; set; }
        public string SOLICIT_MEIO { get; set; }
        public string ZONA_SOLIC { get; set; }
        public int UNID_ID { get; set; }
        public string UNID { get; set; }

        public string SIT { get; set; }

        public string CPF { get; set; }

        public int COD_EXECUTOR { get; set; }
        public string PADRAO { get; set; }
        public string SGDENVIO { get; set; }
        public string TP_LIGACAO { get; set; }

        /// <summary>
        /// An int that defaults to 0, so a reader cannot tell an explicit zero from a value that
        /// was never assigned.
        /// </summary>
        public int COD_OS_ORIGEM { get; set; }

        public string TXT_MOTIVO { get; set; }

    }
}
