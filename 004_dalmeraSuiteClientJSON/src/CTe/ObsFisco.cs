/*
 * Same two-string shape as ObsCont: xCampo with xTexto.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class ObsFisco
    {
        public String xCampo { get; set; }

        public String xTexto { get; set; }
    }
}
