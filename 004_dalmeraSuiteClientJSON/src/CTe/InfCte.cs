/*
 * Ties the other CTe classes together: ide, compl, vPrest, imp and infCTeNorm, one infCteAnu, and
 * lists of infCteComp and autXML.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfCte
    {
        public Ide ide { get; set; }

        public Compl compl { get; set; }

        public VPrest vPrest { get; set; }

        public Imp imp { get; set; }

        public InfCTeNorm infCTeNorm { get; set; }

        public IList<InfCteComp> infCteComp { get; set; }

        public InfCteAnu infCteAnu { get; set; }

        public IList<AutXML> autXML { get; set; }
    }
}
