/*
 * Carries the same eleven property names and types as entidadeTempItemFatura, but as an unrelated
 * type, so moving data between them means copying each property.
 */
namespace dalmera.ENTIDADE
{
	public class entidadeTempItemFaturaA_NF3e
	{
		public int COD { get; set; } 
		public int NUMNF { get; set; } 
		public string DESCR { get; set; } 
		public double VALOR_ITEM { get; set; } 
		public string CODITEM { get; set; } 
		public string TA { get; set; } 
		public string REF { get; set; } 
		public string MESANO { get; set; } 
		public string CLASSE { get; set; } 
		public string ANOMES_FAT { get; set; } 
		public string UN { get; set; } 
	}
}
