/*
 * Returns QRCODE and NOSSONUMERO as text, with an int STATUS that is 0 by default and a MENSAGEM.
 */
using System.Reflection.Emit;

namespace dalmera.ENTIDADE
{
    public class entidadeIncluirPixSicoob
    {
        public string QRCODE { get; set; }
        public string NOSSONUMERO { get; set; }
        public int STATUS { get; set; }
        public string MENSAGEM { get; set; }
    }
}
