/*
 * Two strings: a message and a receipt date kept as text.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil
    {
        public string MENSAGEM { get; set; }
        public string DATARECEBIMENTOTITULO { get; set; }
    }
}
