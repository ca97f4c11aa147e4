/*
 * Wraps a single string, xBalsa, with no validation or conversion.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Balsa
    {
        public String xBalsa { get; set; }

    }
}
