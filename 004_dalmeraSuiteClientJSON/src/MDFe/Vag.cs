/*
 * Holds seven string properties, pesoBC through TU. The weights and the sequence number stay text,
 * so this class does no parsing or validation.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class Vag
    {
        public String pesoBC { get; set; }

        public String pesoR { get; set; }

        public String tpVag { get; set; }

        public String serie { get; set; }

        public String nVag { get; set; }

        public String nSeq { get; set; }

        public String TU { get; set; }
    }
}
