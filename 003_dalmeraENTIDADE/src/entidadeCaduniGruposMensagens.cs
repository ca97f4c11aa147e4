/*
 * For one ANO, links a group, a message, a message type and a process, each as an id plus a
 * description, together with an ATIVO flag.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeCaduniGruposMensagens
    {
        public int ID { get; set; }
        public int ANO { get; set; }
        public int ID_CADUNI_GRUPOS { get; set; }
        /// <summary>
        /// Each description is stored beside its id, so it can drift from its source row if that
        /// row changes.
        /// </summary>
        public string DESCRICAO_CADUNI_GRUPOS { get; set; }
        public int ID_CADUNI_MENSAGENS { get; set; }
        public string DESCRICAO_CADUNI_MENSAGENS { get; set; }
        public int ID_CADUNI_TIPOS_MENSAGENS { get; set; }
        public string DESCRICAO_CADUNI_TIPOS_MENSAGENS { get; set; }
        public int ID_CADUNI_PROCESSOS { get; set; }
        public string DESCRICAO_CADUNI_PROCESSOS { get; set; }
        public bool ATIVO { get; set; }
    }
}
