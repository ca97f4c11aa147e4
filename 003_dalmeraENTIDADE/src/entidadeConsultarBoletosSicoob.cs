/*
 * Returns a text SITUACAOBOLETO and a MENSAGEM, both null until set.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeConsultarBoletosSicoob
    {
        public string SITUACAOBOLETO { get; set; }
        public string MENSAGEM { get; set; }
    }
}
