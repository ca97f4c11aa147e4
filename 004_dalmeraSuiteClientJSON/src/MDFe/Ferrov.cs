/*
 * Pairs one Trem object with a list of Vag entries.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class Ferrov
    {
        public Trem trem { get; set; }

        public IList<Vag> vag { get; set; }

    }
}
