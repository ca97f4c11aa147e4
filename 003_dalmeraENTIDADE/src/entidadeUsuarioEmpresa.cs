/*
 * Data-only link of ID_USUARIO to an EMPRESA, a system and a permission.
 */
namespace dalmera.ENTIDADE
{
	public class entidadeUsuarioEmpresa
	{
		public int ID_USUARIO { get; set; }
		public string EMPRESA { get; set; }
		public int ID_SISTEMA { get; set; }
		public int ID_PERMISSAO { get; set; }
	}
}
