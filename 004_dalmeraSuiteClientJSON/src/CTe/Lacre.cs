/*
 * Holds one nLacre string; DetCont keeps a list of these.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Lacre
    {
        public String nLacre { get; set; }
    }
}
