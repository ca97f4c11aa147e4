/*
 * Returns a numeric STATUS, 0 until set, and a text MENSAGEM.
 */
using System.Reflection.Emit;

namespace dalmera.ENTIDADE
{
    public class entidadeBaixarBoletosSicoob
    {
        public int STATUS { get; set; }
        public string MENSAGEM { get; set; }
    }
}
