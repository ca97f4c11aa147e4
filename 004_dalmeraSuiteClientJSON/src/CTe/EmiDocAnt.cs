/*
 * Holds CNPJ, CPF, IE, UF and xNome as strings plus an IList of IdDocAnt. Nothing here checks
 * which identifier is filled.
 */
using System;
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class EmiDocAnt
    {
        public String CNPJ { get; set; }

        public String CPF { get; set; }

        public String IE { get; set; }

        public String UF { get; set; }

        public String xNome { get; set; }

        public IList<IdDocAnt> idDocAnt { get; set; }
    }
}
