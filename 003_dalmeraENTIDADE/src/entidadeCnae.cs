/*
 * Code record holding CODIGO and DESCRICAO plus its SECAO, DIVISAO, GRUPO, CLASSE and SUBCLASSE as
 * strings, along with control, IDCLASSES, situation and user id.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeCnae
    {
        public int ID { get; set; }
        public string CODIGO { get; set; }
        public string DESCRICAO { get; set; }
        public string SECAO { get; set; }
        public string DIVISAO { get; set; }
        public string GRUPO { get; set; }
        public string CLASSE { get; set; }
        public string SUBCLASSE { get; set; }
        public string CONTROLE { get; set; }
        /// <summary>
        /// Matches entidadeClasses.ID by name only; this type enforces no reference.
        /// </summary>
        public int IDCLASSES { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
