/*
 * Data-only record pairing an ID and NOME with database connection parts: user, password, table,
 * server and port, all strings.
 */
namespace dalmera.ENTIDADE
{
	public class entidadeUsuarioAPI
	{
	    public int ID { get; set; }
        public string NOME { get; set; }
        public string USER_BD { get; set; }
        public string PASSWORD_BD { get; set; }
        public string TABLE_BD { get; set; }
        public string SERVER_BD { get; set; }
        public string PORT_BD { get; set; }
	}
}
