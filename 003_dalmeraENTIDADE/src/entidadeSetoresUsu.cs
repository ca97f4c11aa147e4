/*
 * Holds four int and two string properties, all settable, with no logic; an unset int reads 0 and
 * an unset string reads null.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeSetoresUsu
    {

        public int ID { get; set; }
        public int IDSETORES_DET { get; set; }
        public int IDUSUARIOS_SET { get; set; }
        public string DESCRICAO { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }

    }
}
