/*
 * Holds an nCont string, a list of Lacre entries and one InfDoc, which nests further document
 * lists.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class DetCont
    {
        public String nCont { get; set; }

        public IList<Lacre> lacre { get; set; }

        public InfDoc infDoc { get; set; }

    }
}
