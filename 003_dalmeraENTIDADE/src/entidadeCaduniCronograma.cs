/*
 * Schedule row for one ANO that pairs a process and a group, each stored as an id plus a
 * description, with three dates and an ATIVO flag.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCaduniCronograma
    {
        public int ID { get; set; }
        public int ANO { get; set; }
        public int ID_CADUNI_PROCESSOS { get; set; }
        public string DESCRICAO_CADUNI_PROCESSOS { get; set; }
        public int ID_CADUNI_GRUPOS { get; set; }
        public string DESCRICAO_CADUNI_GRUPOS { get; set; }
        /// <summary>
        /// Unset dates stay DateTime.MinValue, not null.
        /// </summary>
        public DateTime DT_ANOMES_INICIO_MENSAGEM { get; set; }
        public DateTime DT_LIMITE_ATUALIZACAO { get; set; }
        public DateTime DT_ANOMES_CANCELAMENTO { get; set; }
        public bool ATIVO { get; set; }  
    }
}
