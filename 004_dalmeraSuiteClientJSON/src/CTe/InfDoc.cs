/*
 * Groups three independent lists, of InfNF, InfNFe and InfOutro entries, any of which may be null.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfDoc
    {
        public IList<InfNF> infNF { get; set; }

        public IList<InfNFe> infNFe { get; set; }

        public IList<InfOutro> infOutros { get; set; }
    }
}
