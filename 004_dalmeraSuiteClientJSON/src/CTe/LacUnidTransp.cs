/*
 * Holds one nLacre string; InfUnidTransp keeps a list of these.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class LacUnidTransp
    {
        public String nLacre { get; set; }
    }
}
