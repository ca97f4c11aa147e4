using System;
using System.Collections.Generic;
using System.Net;

namespace dalmera.Bancos.Bradesco
{
    /// <summary>
    /// Token OAuth2 do Bradesco, obtido com a asserção JWT assinada pelo certificado do cliente (grant jwt-bearer)
    /// </summary>
    public class TokenBradesco
    {
        public string GerarToken(string url, string assertion)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = RequisicaoHttp.Enviar("POST", url, new Dictionary<string, string>(),
                    "grant_type=" + Uri.EscapeDataString("urn:ietf:params:oauth:grant-type:jwt-bearer") + "&assertion=" + Uri.EscapeDataString(assertion),
                    "application/x-www-form-urlencoded", null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return RequisicaoHttp.LerAccessToken(json);
        }
    }
}
