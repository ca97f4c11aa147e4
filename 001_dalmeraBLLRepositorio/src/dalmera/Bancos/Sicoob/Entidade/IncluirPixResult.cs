namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Resposta da criação de uma cobrança Pix com vencimento no Sicoob
    /// </summary>
    public class IncluirPixResult
    {
        public string txid { get; set; }
        public string brcode { get; set; }
    }
}
