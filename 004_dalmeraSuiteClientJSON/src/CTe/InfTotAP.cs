/*
 * Pairs qTotProd with uniAP, both strings, so quantities are not parsed here.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfTotAP
    {
        public String qTotProd { get; set; }

        public String uniAP { get; set; }

    }
}
