namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Resposta do download de um arquivo de movimentação do Sicoob (o arquivo em base64)
    /// </summary>
    public class DownloadArquivoMovimentacaoResult
    {
        public Resultado resultado { get; set; }

        public class Resultado
        {
            public string arquivo { get; set; }
            public string nomeArquivo { get; set; }
        }
    }
}
