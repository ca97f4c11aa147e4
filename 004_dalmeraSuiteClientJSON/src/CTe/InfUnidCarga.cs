/*
 * Holds tpUnidCarga and idUnidCarga strings, a list of LacUnidCarga entries and a qtdRat string;
 * InfUnidTransp nests a list of these.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfUnidCarga
    {
        public String tpUnidCarga { get; set; }

        public String idUnidCarga { get; set; }

        public IList<LacUnidCarga> lacUnidCarga { get; set; }

        public String qtdRat { get; set; }
    }
}
