/*
 * Message row in which DIA is Int32 and MES is a string, so the class forms no date.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeMensagem
    {
        public Int32 ID { get; set; }
        public Int32 DIA { get; set; }
        public string MES { get; set; }
        public string TITULO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
