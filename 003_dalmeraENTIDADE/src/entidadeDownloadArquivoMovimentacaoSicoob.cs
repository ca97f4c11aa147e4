/*
 * Returns ARQUIVO content and NOMEARQUIVO as strings, together with a MENSAGEM.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeDownloadArquivoMovimentacaoSicoob
    {
        public string ARQUIVO { get; set; }
        public string NOMEARQUIVO { get; set; }
        public string MENSAGEM { get; set; }
    }
}
