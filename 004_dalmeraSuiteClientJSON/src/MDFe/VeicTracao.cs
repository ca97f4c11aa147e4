/*
 * Holds nine string properties, cInt through UF. tara, capKG and capM3 stay text, so this class
 * neither parses nor checks them, and each property starts null.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class VeicTracao
    {
        public String cInt { get; set; }

        public String placa { get; set; }

        public String RENAVAM { get; set; }

        public String tara { get; set; }

        public String capKG { get; set; }

        public String capM3 { get; set; }

        public String tpRod { get; set; }

        public String tpCar { get; set; }

        public String UF { get; set; }
    }
}
