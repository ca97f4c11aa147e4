/*
 * Plain data holder with no logic: six string properties, tpDoc through dPrev, and lists of
 * InfUnidCarga and InfUnidTransp. vDocFisc and dEmi stay text and are never parsed here, and every
 * property starts null.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfOutro
    {
        public String tpDoc { get; set; }

        public String descOutros { get; set; }

        public String nDoc { get; set; }

        public String dEmi { get; set; }

        public String vDocFisc { get; set; }

        public String dPrev { get; set; }

        public IList<InfUnidCarga> infUnidCarga { get; set; }

        public IList<InfUnidTransp> infUnidTransp { get; set; }
    }
}
