using System.Collections.Generic;

namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Resposta da consulta de uma solicitação de movimentação no Sicoob: os arquivos gerados, ou as mensagens
    /// </summary>
    public class ConsultarSituacaoSolicitacaoMovimentacaoResult
    {
        public List<MensagemSicoob> mensagens { get; set; }
        public Resultado resultado { get; set; }

        public class Resultado
        {
            public string quantidadeTotalRegistros { get; set; }
            public int quantidadeRegistrosArquivo { get; set; }
            public int quantidadeArquivo { get; set; }
            public List<int> idArquivos { get; set; }
        }
    }
}
