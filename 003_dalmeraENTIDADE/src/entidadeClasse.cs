/*
 * Holds six string properties with no logic; even CODIGO is text, and the class neither parses nor
 * validates any of them.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeClasse
    {
        public string CODIGO { get; set; }
        public string DESCRICAO { get; set; }
        public string GRUPOTAR { get; set; }
        public string TCLA_SUBCLA { get; set; }
        public string CONTA_FATURAMENTO { get; set; }
        public string CONTA_FATURAMENTO_PARC { get; set; }
    }
}
