/*
 * Holds one InfNF entry, with IList properties of InfUnidCarga and InfUnidTransp beside its scalar
 * fields. Every scalar is a String, so fields such as vNF, nPeso and dEmi carry text, and no
 * parsing or format check happens here.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfNF
    {
        public String nRoma { get; set; }

        public String nPed { get; set; }

        public String mod { get; set; }

        public String serie { get; set; }

        public String nDoc { get; set; }

        public String dEmi { get; set; }

        public String vBC { get; set; }

        public String vICMS { get; set; }

        public String vBCST { get; set; }

        public String vST { get; set; }

        public String vProd { get; set; }

        public String vNF { get; set; }

        public String nCFOP { get; set; }

        public String nPeso { get; set; }

        public String PIN { get; set; }

        public String dPrev { get; set; }

        /// <summary>
        /// Both lists start null until assigned.
        /// </summary>
        public IList<InfUnidCarga> infUnidCarga { get; set; }

        public IList<InfUnidTransp> infUnidTransp { get; set; }
    }
}
