/*
 * Holds serie, nOcc and dEmi, all unparsed strings that start null.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Occ
    {
        public String serie { get; set; }

        public String nOcc { get; set; }

        public String dEmi { get; set; }
    }
}
