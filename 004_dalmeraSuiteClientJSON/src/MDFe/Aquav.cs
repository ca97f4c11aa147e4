/*
 * Groups five lists with no logic: infTermCarreg, infTermDescarreg, infEmbComb, infUnidCargaVazia
 * and infUnidTranspVazia. Each list is null until assigned, so a reader must check before
 * enumerating it.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class Aquav
    {
        public IList<InfTermCarreg> infTermCarreg { get; set; }

        public IList<InfTermDescarreg> infTermDescarreg { get; set; }

        public IList<InfEmbComb> infEmbComb { get; set; }

        public IList<InfUnidCargaVazia> infUnidCargaVazia { get; set; }

        public IList<InfUnidTranspVazia> infUnidTranspVazia { get; set; }
    }
}
