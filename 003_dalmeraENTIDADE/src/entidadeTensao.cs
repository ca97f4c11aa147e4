/*
 * Plain data holder with int ID, VALOR, KEI, KEI1 and KEI2 plus two strings; all the ints default
 * to 0.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTensao
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string SIGLA { get; set; }
        public int VALOR { get; set; }
        public int KEI { get; set; }
        public int KEI1 { get; set; }
        public int KEI2 { get; set; }
    }
}
