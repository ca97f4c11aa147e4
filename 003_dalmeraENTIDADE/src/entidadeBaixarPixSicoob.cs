/*
 * Returns only a text MENSAGEM, which stays null until assigned.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeBaixarPixSicoob
    {
        public string MENSAGEM { get; set; }
    }
}
