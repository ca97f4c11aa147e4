/*
 * Holds tpUnidTransp and idUnidTransp strings, a list of LacUnidTransp entries, a list of
 * InfUnidCarga entries and a qtdRat string, forming the outer level of a two-level nesting.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfUnidTransp
    {
        public String tpUnidTransp { get; set; }

        public String idUnidTransp { get; set; }

        public IList<LacUnidTransp> lacUnidTransp { get; set; }

        public IList<InfUnidCarga> infUnidCarga { get; set; }

        public String qtdRat { get; set; }

    }
}
