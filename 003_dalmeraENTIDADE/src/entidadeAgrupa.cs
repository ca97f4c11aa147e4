/*
 * Simple pair of an integer code and a description string.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAgrupa
    {
        public int CODIGO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
