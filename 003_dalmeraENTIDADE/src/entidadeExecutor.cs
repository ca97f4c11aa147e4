/*
 * Three-property record: Int32 COD and MATRICULA plus a DESCRICAO string.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeExecutor
    {
        public Int32 COD { get; set; }
        public Int32 MATRICULA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
