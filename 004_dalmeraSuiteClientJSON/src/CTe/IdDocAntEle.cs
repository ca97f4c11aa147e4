/*
 * Holds one string, chCTe, with no format check on assignment.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class IdDocAntEle
    {
        public String chCTe { get; set; }
    }
}
