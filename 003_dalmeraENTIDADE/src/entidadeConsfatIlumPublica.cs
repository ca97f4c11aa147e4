/*
 * Holds one ZONA, LIVRO and CONTA key with four int counts named for 28, 29, 30 and 31 days. Each
 * count is 0 until set.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeConsfatIlumPublica
    {
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int VINTE_OITO_DIAS { get; set; }
        public int VINTE_NOVE_DIAS { get; set; }
        public int TRINTA_DIAS { get; set; }
        public int TRINTA_UM_DIAS { get; set; }
    }
}
