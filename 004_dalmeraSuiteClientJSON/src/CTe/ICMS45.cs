/*
 * Holds only a CST string, with no other fields beside it.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class ICMS45
    {
        public String CST { get; set; }
    }
}
