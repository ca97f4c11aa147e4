/*
 * Pairs an Int32 equipment code and its name with a double CARGA value, with no logic.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCargaEquipamento
    {
        public Int32 COD_EQUIPAMENTO { get; set; }
        public string EQUIPAMENTO { get; set; }
        public double CARGA { get; set; }
    }
}
