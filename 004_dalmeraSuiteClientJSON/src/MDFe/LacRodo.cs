/*
 * Holds one nLacre string; the Rodo in this namespace keeps a list of these.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class LacRodo
    {
        public String nLacre { get; set; }
    }
}
