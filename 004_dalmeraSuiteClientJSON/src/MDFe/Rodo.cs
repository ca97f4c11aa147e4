/*
 * Gathers infANTT, veicTracao and codAgPorto with two lists, of VeicReboque and LacRodo entries;
 * the lists stay null until assigned, so readers must check before iterating.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class Rodo
    {
        public InfANTT infANTT { get; set; }

        public VeicTracao veicTracao { get; set; }

        public IList<VeicReboque> veicReboque { get; set; }

        public String codAgPorto { get; set; }

        public IList<LacRodo> lacRodo { get; set; }
    }
}
