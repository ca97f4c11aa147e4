/*
 * Pairs chCTe with dEmi, both plain strings with no date parsing.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfCteAnu
    {

        public String chCTe { get; set; }

        public String dEmi { get; set; }

    }
}
