/*
 * Pairs an xNome string with a vComp string; vComp stays text, not a number.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Comp
    {
        public String xNome { get; set; }

        public String vComp { get; set; }
    }
}
