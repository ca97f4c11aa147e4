/*
 * Flat row tying system, detail and permission ids to a name, text and parent id and name; nothing
 * here checks that the parent exists.
 */
namespace dalmera.ENTIDADE
{
    public class entidadePermissaoMenuDet
    {
        public int ID_SISTEMA { get; set; }
        public int ID_DETALHE { get; set; }
        public int ID_PERMISSAO { get; set; }
        public string NAME { get; set; }
        public string TEXT { get; set; }
        public int PARENT_ID { get; set; }
        public string PARENT_NAME { get; set; }
        /// <summary>
        /// An int rather than a bool, so any integer is accepted; it is 0 when unset.
        /// </summary>
        public int HABILITADO { get; set; }
    }
}
