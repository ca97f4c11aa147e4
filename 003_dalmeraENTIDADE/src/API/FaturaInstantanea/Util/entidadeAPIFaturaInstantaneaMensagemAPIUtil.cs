using System.ComponentModel;

namespace dalmera.ENTIDADE.API.FaturaInstantanea.Util
{
    //Mensagens padrão da API de fatura instantânea
    public enum entidadeAPIFaturaInstantaneaMensagemAPIUtil
    {
        [Description("Operação realizada com sucesso.")]
        Sucesso,
        [Description("Fatura não encontrada.")]
        FaturaNaoEncontrada
    }
}
