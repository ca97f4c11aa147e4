/*
 * Wraps only a list of EmiDocAnt entries, null until a caller assigns one.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class DocAnt
    {

        public IList<EmiDocAnt> emiDocAnt { get; set; }
    }
}
