/*
 * Class record with description, control code, ORD_CTA ordering number, a linked subclass id,
 * situation, extras string, user id and inclusion timestamp.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeClasses
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public string CONTROLE { get; set; }
        public int ORD_CTA { get; set; }
        public int IDPRODIST_MOD06_TCLA_SUBCLA { get; set; }
        public string SITUACAO { get; set; }
        public string EXTRAS { get; set; }
        public int IDUSUARIO { get; set; }
        public DateTime DATAINCLUSAO { get; set; }
    }
}
