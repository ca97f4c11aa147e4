/*
 * Carries two strings, tpHor and hProg, kept as raw text without parsing.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class ComHora
    {
        public String tpHor { get; set; }

        public String hProg { get; set; }

    }
}
