/*
 * Holds an integer id plus string code, name and observation fields, without behavior.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeLeiturista
    {
        public int IdLeiturista { get; set; }
        public string CodigoLeiturista { get; set; }
        public string NomeLeiturista { get; set; }
        public string ObservacaoLeiturista { get; set; }
    }
}
