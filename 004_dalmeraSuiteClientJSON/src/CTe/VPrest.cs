/*
 * Holds vTPrest and vRec as strings and a list of Comp entries; no totals are computed or checked
 * here.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class VPrest
    {
        public String vTPrest { get; set; }

        public String vRec { get; set; }

        public IList<Comp> Comp { get; set; }

    }
}
