/*
 * Groups one Fat object with a list of Dup entries; the list is not created here, so it stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Cobr
    {
        public Fat fat { get; set; }


        public IList<Dup> dup { get; set; }

    }
}
