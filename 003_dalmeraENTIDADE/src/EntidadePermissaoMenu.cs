/*
 * Pairs an integer permission id with a description string, with no logic.
 */
namespace dalmera.ENTIDADE
{
    public class entidadePermissaoMenu
    {
        public int ID_PERMISSAO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
