/*
 * Returns only a text MENSAGEM, which is null until a caller sets it.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAlterarPixSicoob
    {
        public string MENSAGEM { get; set; }
    }
}
