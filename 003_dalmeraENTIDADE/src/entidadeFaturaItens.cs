/*
 * Describes one item with a code, a name, a Double VALOR and a group, tagged with ZONA and with
 * the user id and date of inclusion. It has no logic.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeFaturaItens
    {
        public string CODIGO { get; set; }
        public string NOME { get; set; }
        public Double VALOR { get; set; }
        public string GRUPO { get; set; }
        public string ZONA { get; set; }
        public int IDUSUARIO { get; set; }
        public DateTime DATAINCLUSAO { get; set; }
    }
}
