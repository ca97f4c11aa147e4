/*
 * Requests a client-credentials OAuth2 token from Caixa, sending client id, secret and scope in a
 * form body. It returns only the access_token taken from the reply.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace dalmera.Bancos.Caixa
{
    /// <summary>
    /// Token OAuth2 (client credentials) da API de cobrança da Caixa Econômica Federal
    /// </summary>
    public class TokenCaixaEconomica
    {
        public string GerarToken(string url, string clientId, string clientSecret, string scope)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // An empty dictionary is passed rather than null because Enviar iterates the
                // headers. Each form value is escaped so characters such as '&' or '=' in the
                // secret keep the body well formed.
                json = RequisicaoHttp.Enviar("POST", url, new Dictionary<string, string>(),
                    $"grant_type=client_credentials&client_id={Uri.EscapeDataString(clientId)}&client_secret={Uri.EscapeDataString(clientSecret)}&scope={Uri.EscapeDataString(scope)}",
                    "application/x-www-form-urlencoded", null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            // Returns an empty string when the bank sends no body or no access_token.
            return RequisicaoHttp.LerAccessToken(json);
        }
    }
}
