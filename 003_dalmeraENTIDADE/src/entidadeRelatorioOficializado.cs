/*
 * Holds a single int ANOMES in a mutable property; it is zero until set.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeRelatorioOficializado
    {
        private int _anomes;
        public int ANOMES
        {
            get { return _anomes; }
            set { _anomes = value; }
        }
    }
}
