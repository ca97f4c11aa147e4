/*
 * Holds nFat, vOrig, vDesc and vLiq as strings; no arithmetic links them here.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Fat
    {
        public String nFat { get; set; }

        public String vOrig { get; set; }

        public String vDesc { get; set; }

        public String vLiq { get; set; }
    }
}
