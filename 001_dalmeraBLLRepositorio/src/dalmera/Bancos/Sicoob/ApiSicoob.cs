using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace dalmera.Bancos.Sicoob
{
    /// <summary>
    /// Chamada às APIs do Sicoob: o certificado do cliente (arquivo e senha) na conexão, o token como Bearer e o client_id no cabeçalho
    /// </summary>
    internal static class ApiSicoob
    {
        internal static string Chamar(string metodo, string url, string token, string clientId, string path, string certificadoSenha, string corpo, out HttpStatusCode status)
        {
            Dictionary<string, string> cabecalhos = RequisicaoHttp.Bearer(token);

            cabecalhos.Add("client_id", clientId);

            return RequisicaoHttp.Enviar(metodo, url, cabecalhos, corpo, "application/json", new X509Certificate2(path, certificadoSenha), out status);
        }
    }
}
