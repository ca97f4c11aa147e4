/*
 * Holds cUnid, tpMed and qCarga as strings; qCarga is never parsed here.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfQ
    {
        public String cUnid { get; set; }

        public String tpMed { get; set; }

        public String qCarga { get; set; }
    }
}
