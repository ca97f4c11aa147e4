/*
 * Holds an integer situation code plus start and end DateTime values.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeRetornoSicoob
    {
        public int CODIGOSITUACAO { get; set; }
        public DateTime DATAINICIO { get; set; }
        public DateTime DATAFIM { get; set; }
    }

}
