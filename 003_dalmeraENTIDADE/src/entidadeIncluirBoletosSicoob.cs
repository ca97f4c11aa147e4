namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Representa um registro de Boleto do Sicoob.
    /// </summary>
    public class entidadeIncluirBoletosSicoob
    {
        /// <summary>
        /// Código de barras do boleto
        /// </summary>
        public string CODIGOBARRAS { get; set; }

        /// <summary>
        /// Linha digitável do boleto
        /// </summary>
        public string LINHADIGITAVEL { get; set; }

        /// <summary>
        /// QRCode do boleto
        /// </summary>
        public string QRCODE { get; set; }

        /// <summary>
        /// Nosso número do boleto
        /// </summary>
        public string NOSSONUMERO { get; set; }

        /// <summary>
        /// Status do boleto
        /// </summary>
        public int STATUS { get; set; }

        /// <summary>
        /// Mensagem do status do boleto
        /// </summary>
        public string MENSAGEM { get; set; }
    }
}
