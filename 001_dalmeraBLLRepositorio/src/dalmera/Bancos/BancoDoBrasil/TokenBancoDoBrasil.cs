/*
 * Obtains a client-credentials OAuth2 token for the Banco do Brasil charge API. It posts a form
 * body with the caller's already-encoded Basic credentials and returns only the access_token taken
 * from the reply.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace dalmera.Bancos.BancoDoBrasil
{
    /// <summary>
    /// Token OAuth2 (client credentials) da API de cobrança do Banco do Brasil
    /// </summary>
    public class TokenBancoDoBrasil
    {
        public string GerarToken(string url, string basic)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // Both scopes go in one space-separated value, escaped so the space is sent as
                // %20.
                json = RequisicaoHttp.Enviar("POST", url, new Dictionary<string, string> { { "Authorization", "Basic " + basic } },
                    "grant_type=client_credentials&scope=" + Uri.EscapeDataString("cobrancas.boletos-info cobrancas.boletos-requisicao"),
                    "application/x-www-form-urlencoded", null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            // Returns an empty string when the reply is blank or carries no access_token. A
            // non-JSON reply makes the parse throw.
            return RequisicaoHttp.LerAccessToken(json);
        }
    }
}
