/*
 * Holds two strings, idUnidCargaVazia and tpUnidCargaVazia, without validation.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfUnidCargaVazia
    {

        public String idUnidCargaVazia { get; set; }

        public String tpUnidCargaVazia { get; set; }

    }
}
