/*
 * Pairs a message string with an integer request code.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeSolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoSicoob
    {
        public string MENSAGEM { get; set; }
        public int CODIGOSOLICITACAO { get; set; }
    }
}
