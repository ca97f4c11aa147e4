/*
 * Holds five strings and a double VALOR as settable properties with no logic; unset strings read
 * null and VALOR reads 0.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTempEstatisItens
    {

        public string CODIGO { get; set; }
        public string NOME { get; set; }
        public double VALOR { get; set; }
        public string GRUPO { get; set; }
        public string ZONA { get; set; }
        public string TABLE { get; set; }
    }
}
