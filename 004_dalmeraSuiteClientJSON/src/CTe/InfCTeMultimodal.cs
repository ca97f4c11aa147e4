/*
 * Holds one string, chCTeMultimodal; InfServVinc keeps a list of these.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfCTeMultimodal
    {
        public String chCTeMultimodal { get; set; }

    }
}
