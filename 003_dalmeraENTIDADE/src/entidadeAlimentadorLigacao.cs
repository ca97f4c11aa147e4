/*
 * Links two integer ids in one row and holds nothing else.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAlimentadorLigacao
    {
        public int IDROTA { get; set; }
        public int IDALIMENTADOR { get; set; }
    }
}
