/*
 * Holds one record made of protocol numbers, a unit and a collaborator each given by id and name,
 * a date range, measured Double values and free text. It has no behaviour.
 */
using System;


namespace dalmera.ENTIDADE
{
    public  class entidadeLaudoTensao
    {
        public int ID { get; set;  }
        /// <summary>
        /// PROTOCOLO and PROTOCOLO_SUB are separate ints, and nothing here combines or validates
        /// them.
        /// </summary>
        public int PROTOCOLO { get; set; }
        public int PROTOCOLO_SUB { get; set; }
        public DateTime DATA_SOLICITACAO { get; set; }
        public string DESCRICAO_MOTIVO { get; set; }
        public int ID_UC { get; set; }
        public string NOME_UC { get; set; }
        public string TI { get; set; }
        public string HISTORICO { get; set; }
        public string NOME_SOLICITANTE { get; set; }
        public DateTime DATA { get; set; }
        public int ID_COLABORADOR { get; set; }
        public string NOME_COLABORADOR { get; set; }
        /// <summary>
        /// ID_CLASS_COMERCIAL is a string, while ID, ID_UC and ID_COLABORADOR are ints.
        /// </summary>
        public string ID_CLASS_COMERCIAL { get; set; }
        public string DESCRICAO_CLASS_COMERCIAL { get; set; }
        /// <summary>
        /// DATA_INICIAL and DATA_FINAL are independent values, and nothing checks their order.
        /// </summary>
        public DateTime DATA_INICIAL { get; set; }
        public DateTime DATA_FINAL { get; set; }
        public Double LEITURA { get; set; }
        public Double INTERVALO { get; set; }
        public string OBSERVACAO { get; set; }
        /// <summary>
        /// PROCEDENTE is an int rather than a bool, so it can hold any value, not only 0 and 1.
        /// </summary>
        public int PROCEDENTE { get; set; }
        public string TIPO { get; set; }
        public Double DRP { get; set; }
        public Double DRPM { get; set; }
        public Double DRC { get; set; }
        public Double DRCM { get; set; }
        
    }
}
