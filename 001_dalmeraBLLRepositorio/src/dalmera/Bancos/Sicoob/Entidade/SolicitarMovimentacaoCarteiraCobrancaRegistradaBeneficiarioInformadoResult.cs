namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Resposta da solicitação de movimentação da carteira de cobrança no Sicoob
    /// </summary>
    public class SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoResult
    {
        public Resultado resultado { get; set; }

        public class Resultado
        {
            public string mensagem { get; set; }
            public int codigoSolicitacao { get; set; }
        }
    }
}
