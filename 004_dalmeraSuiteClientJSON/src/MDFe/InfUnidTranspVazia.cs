/*
 * Holds two strings, idUnidTranspVazia and tpUnidTranspVazia, without validation.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfUnidTranspVazia
    {
        public String idUnidTranspVazia { get; set; }

        public String tpUnidTranspVazia { get; set; }

    }
}
