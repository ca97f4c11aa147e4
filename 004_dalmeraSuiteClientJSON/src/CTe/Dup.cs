/*
 * Holds nDup, dVenc and vDup, all as strings, so no parsing happens here.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Dup
    {
        public String nDup { get; set; }

        public String dVenc { get; set; }

        public String vDup { get; set; }
    }
}
