/*
 * Reached through InfCte.compl; holds a Fluxo, an Entrega, and lists of ObsCont and ObsFisco.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Compl
    {
        public Fluxo fluxo { get; set; }

        public Entrega Entrega { get; set; }

        public IList<ObsCont> ObsCont { get; set; }

        public IList<ObsFisco> ObsFisco { get; set; }
    }
}
