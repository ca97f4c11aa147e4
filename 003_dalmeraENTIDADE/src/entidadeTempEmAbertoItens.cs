/*
 * One item: an int TIPO, a string CODIGO, a decimal VALOR and a TABLE name string.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTempEmAbertoItens
    {
        public int TIPO { get; set; }
        public string CODIGO { get; set; }
        public decimal VALOR { get; set; }
        public string TABLE { get; set; }
    }
}
