/*
 * Holds one nLacre string; InfUnidCarga keeps a list of these.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class LacUnidCarga
    {
        public String nLacre { get; set; }
    }
}
