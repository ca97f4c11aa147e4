/*
 * Plain data holder with no logic: chave, PIN and dPrev as strings, plus lists of InfUnidCarga and
 * InfUnidTransp, each null until assigned.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfNFe
    {
        public String chave { get; set; }

        public String PIN { get; set; }

        public String dPrev { get; set; }

        public IList<InfUnidCarga> infUnidCarga { get; set; }

        public IList<InfUnidTransp> infUnidTransp { get; set; }
    }
}
