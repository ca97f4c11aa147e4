/*
 * Reached through InfModal.aereo; holds a NatCarga and an IList of Peri.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Aereo
    {
        public NatCarga natCarga { get; set; }

        public IList<Peri> peri { get; set; }
    }
}
