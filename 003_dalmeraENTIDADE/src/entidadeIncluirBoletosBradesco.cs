/*
 * Returns the same four strings, CODIGOBARRANUMERICO, LINHADIGITAVEL, QRCODEURL and MENSAGEM, each
 * null until assigned.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeIncluirBoletosBradesco
    {
        public string CODIGOBARRANUMERICO { get; set; }
        public string LINHADIGITAVEL { get; set; }
        public string QRCODEURL { get; set; }
        public string MENSAGEM { get; set; }
    }
}
