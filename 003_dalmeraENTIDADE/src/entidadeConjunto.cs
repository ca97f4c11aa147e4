/*
 * Named set holding ten double indicators in two parallel groups with A and B suffixes, each
 * covering the same five names: DEC, FEC, DIC, FIC and DMIC.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeConjunto
    {
        public int ID_CONJUNTO { get; set; }
        public string NOME { get; set; }
        public double DECA { get; set; }
        public double FECA { get; set; }
        public double DICA { get; set; }
        public double FICA { get; set; }
        public double DMICA { get; set; }
        public double DECB { get; set; }
        public double FECB { get; set; }
        public double DICB { get; set; }
        public double FICB { get; set; }
        public double DMICB { get; set; }
    }
}
