using System;
using dalmera.ENTIDADE.API.FaturaInstantanea.Util;
using dalmera.ENTIDADE.API.Util;

namespace dalmera.ENTIDADE.API.FaturaInstantanea.Response
{
    public class entidadeAPIFaturaInstantaneaBaseResponse
    {
        public bool Sucesso { get; set; }
        public string Mensagem { get; set; }

        //sempre será considerado verdadeiros
        public entidadeAPIFaturaInstantaneaBaseResponse()
        {
            // A response that never calls MensagemErro reports Sucesso true, with Mensagem left
            // null.
            this.Sucesso = true;
        }

        //Altera a mensagem para uma mensagem de sucesso
        public void MensagemSucesso(string mensagem)
        {
            this.Sucesso = true;
            this.Mensagem = mensagem;
        }

        //Altera a mensagem para uma mensagem de erro
        public void MensagemErro(string mensagem)
        {
            this.Sucesso = false;
            this.Mensagem = mensagem;
        }

        //Altera a mensagem para uma mensagem de erro
        public void MensagemErro(entidadeAPIFaturaInstantaneaMensagemAPIUtil mensagem)
        {
            // Both enum overloads go through the string overloads, so Sucesso is set the same way.
            // A member without a Description attribute yields its name.
            this.MensagemErro(((Enum)mensagem).GetDescription());
        }

        //Altera a mensagem para uma mensagem de sucesso
        public void MensagemSucesso(entidadeAPIFaturaInstantaneaMensagemAPIUtil mensagem)
        {
            this.MensagemSucesso(((Enum)mensagem).GetDescription());
        }
    }
}
