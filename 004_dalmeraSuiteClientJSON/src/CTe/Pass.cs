/*
 * Holds one string, xPass, and nothing else.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Pass
    {
        public String xPass { get; set; }
    }
}
