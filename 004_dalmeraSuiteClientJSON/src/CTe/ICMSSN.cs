/*
 * Holds a CST string alongside indSN, both stored as unparsed text.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class ICMSSN
    {
        public String CST { get; set; }

        public String indSN { get; set; }
    }
}
