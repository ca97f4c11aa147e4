/*
 * Wraps a list of InfCTeMultimodal entries, each carrying one chCTeMultimodal string.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfServVinc
    {
        public IList<InfCTeMultimodal> infCTeMultimodal { get; set; }

    }
}
