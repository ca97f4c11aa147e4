/*
 * Reached through Compl.fluxo; holds only an IList of Pass items.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Fluxo
    {
        public IList<Pass> pass { get; set; }
    }
}
