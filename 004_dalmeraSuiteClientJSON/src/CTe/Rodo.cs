/*
 * Holds xmlns and RNTRC strings plus a list of Occ entries; it is a separate type from the Rodo in
 * the MDFe namespace.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Rodo
    {
        public String xmlns { get; set; }

        public String RNTRC { get; set; }

        public IList<Occ> occ { get; set; }

    }
}
