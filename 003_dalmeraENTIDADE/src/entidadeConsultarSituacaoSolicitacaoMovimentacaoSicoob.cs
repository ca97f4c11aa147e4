/*
 * Reports QUANTIDADETOTALREGISTROS as a string beside two int counts, with an IDARQUIVOS list of
 * ints and a MENSAGEM.
 */
using System.Collections.Generic;

namespace dalmera.ENTIDADE
{
    public class entidadeConsultarSituacaoSolicitacaoMovimentacaoSicoob
    {
        public string QUANTIDADETOTALREGISTROS { get; set; }
        public int QUANTIDADEREGISTROSARQUIVO { get; set; }
        public int QUANTIDADEARQUIVO { get; set; }
        public List<int> IDARQUIVOS { get; set; }
        public string MENSAGEM { get; set; }
    }
}
