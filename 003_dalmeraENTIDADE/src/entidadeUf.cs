/*
 * Plain data holder; COD is a string and CODNUM an int, set separately and never kept in sync.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeUf
    {
        public string COD { get; set; }
        public string UF { get; set; }
        public string DESCR { get; set; }
        public int CODNUM { get; set; }
    }
}
