/*
 * Pairs two byte arrays with two strings, plus a double, GRUPO and NOMEMAQUINA; the arrays default
 * to null and are stored by reference, not copied.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTempFaturaAImagePixBarras
    {

        public double NUMNF { get; set; }
        public string GRUPO { get; set; }
        public byte[] IMAGEBARRAS { get; set; }
        public string BARRAS { get; set; }
        public byte[] IMAGEPIX { get; set; }
        public string PIX { get; set; }
        public string NOMEMAQUINA { get; set; }
    }
}
