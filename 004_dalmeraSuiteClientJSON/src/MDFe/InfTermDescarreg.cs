/*
 * Pairs cTermDescarreg with xTermDescarreg, mirroring the shape of InfTermCarreg.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfTermDescarreg
    {
        public String cTermDescarreg { get; set; }

        public String xTermDescarreg { get; set; }

    }
}
