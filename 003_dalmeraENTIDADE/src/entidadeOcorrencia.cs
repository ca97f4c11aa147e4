/*
 * Plain data holder for one record, with three string values and an int, MEDIA.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeOcorrencia
    {
        public string COD_OLD { get; set; }
        public string COD { get; set; }
        public string DESCRICAO { get; set; }
        public int MEDIA { get; set; }
    }
}
