namespace dalmera.Bancos.Caixa.Entidade
{
    /// <summary>
    /// Resposta do registro de um boleto na Caixa Econômica Federal (os campos que a regra de negócio lê)
    /// </summary>
    public class IncluirBoletosResult
    {
        public DadosComplementares dados_complementares { get; set; }

        public class DadosComplementares
        {
            public string codigo_barras { get; set; }
            public string linha_digitavel { get; set; }
            public string qrcode { get; set; }
            public long nosso_numero { get; set; }
        }
    }
}
