/*
 * Row with MESANO_OLD beside MESANO as a separate DateTime that is never derived from it.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeIndiceCM
    {
        public Int32 CODIGO { get; set; }
        public string INDICE { get; set; }
        public double VLRINDICE { get; set; }
        public DateTime MESANO { get; set; }
        public DateTime MESANO_OLD { get; set; }
    }
}
