/*
 * Returns a numeric STATUS, 0 by default, and a text MENSAGEM.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeBaixarBoletosBancoDoBrasil
    {
        public int STATUS { get; set; }
        public string MENSAGEM { get; set; }
    }
}
