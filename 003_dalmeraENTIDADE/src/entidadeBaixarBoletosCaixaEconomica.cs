/*
 * Returns an int STATUS that starts at 0 and a MENSAGEM that starts null.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeBaixarBoletosCaixaEconomica
    {
        public int STATUS { get; set; }
        public string MENSAGEM { get; set; }
    }
}
