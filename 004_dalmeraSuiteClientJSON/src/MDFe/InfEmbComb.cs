/*
 * Holds two strings, cEmbComb and xBalsa, stored without validation.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfEmbComb
    {
        public String cEmbComb { get; set; }

        public String xBalsa { get; set; }
    }
}
