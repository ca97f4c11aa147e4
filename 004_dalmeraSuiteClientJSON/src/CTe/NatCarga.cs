/*
 * Holds two independent strings, xDime and cInfManu, with no validation.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class NatCarga
    {
        public String xDime { get; set; }
        public String cInfManu { get; set; }

    }
}
