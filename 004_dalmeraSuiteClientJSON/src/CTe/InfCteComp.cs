/*
 * Holds a single string, chCTe, and nothing else.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfCteComp
    {
        public String chCTe { get; set; }
    }
}
