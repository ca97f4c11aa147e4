/*
 * Carries two strings, tpPer and dProg, kept as raw text without parsing.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class ComData
    {
        public String tpPer { get; set; }

        public String dProg { get; set; }
    }
}
