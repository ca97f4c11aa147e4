/*
 * Plain data holder with two settable strings, CNPJ and CPF, and no validation.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class AutXML
    {
        public String CNPJ { get; set; }

        public String CPF { get; set; }
    }
}
