/*
 * Pairs a cTermCarreg string with an xTermCarreg string.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfTermCarreg
    {
        public String cTermCarreg { get; set; }

        public String xTermCarreg { get; set; }

    }
}
