/*
 * Name and value setting record; TIPO, VALOR and VALOR_PADRAO are all strings, so any conversion
 * by type happens in callers.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeConfiguracoes
    {
        public string NOME { get; set; }
        public string TIPO { get; set; }
        public string VALOR { get; set; }
        public string VALOR_PADRAO { get; set; }
        public string DESCRICAO { get; set; }
        public Int32 ACESSO { get; set; }
    }
}
