/*
 * Holds tpDoc, serie, subser, nDoc and dEmi, all as strings, so dEmi is unparsed text.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class IdDocAntPap
    {
        public String tpDoc { get; set; }

        public String serie { get; set; }

        public String subser { get; set; }

        public String nDoc { get; set; }

        public String dEmi { get; set; }
    }
}
