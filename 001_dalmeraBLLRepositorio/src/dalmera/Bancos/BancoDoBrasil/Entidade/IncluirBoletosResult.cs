namespace dalmera.Bancos.BancoDoBrasil.Entidade
{
    /// <summary>
    /// Resposta do registro de um boleto no Banco do Brasil (os campos que a regra de negócio lê)
    /// </summary>
    public class IncluirBoletosResult
    {
        public string codigoBarraNumerico { get; set; }
        public string linhaDigitavel { get; set; }
        public QrCode qrCode { get; set; }

        public class QrCode
        {
            public string emv { get; set; }
        }
    }
}
