/*
 * Keeps two separate lists, idDocAntPap and idDocAntEle, either of which may be null.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class IdDocAnt
    {
        public IList<IdDocAntPap> idDocAntPap { get; set; }

        public IList<IdDocAntEle> idDocAntEle { get; set; }
    }
}
