/*
 * Holds vCarga, proPred and vCargaAverb as strings plus a list of InfQ entries; amounts are text,
 * so any arithmetic needs parsing first.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfCarga
    {
        public String vCarga { get; set; }

        public String proPred { get; set; }

        public IList<InfQ> infQ { get; set; }

        public String vCargaAverb { get; set; }
    }
}
