/*
 * Requests an OAuth2 token from Sicoob by posting a client-credentials form, with the client
 * certificate from path and certificadoSenha on the connection, then reads the token from the JSON
 * reply with RequisicaoHttp.LerAccessToken. The TLS callback accepts the server when there are no
 * policy errors, or when the only error is a chain error and CadeiaChegaAoConfiavel finds the
 * certificate from trustedServerCertPath in the server's chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace dalmera.Bancos.Sicoob
{
    /// <summary>
    /// Token OAuth2 (client credentials) do Sicoob, pedido com o certificado do cliente; o servidor é aceito quando sua cadeia chega ao certificado confiável informado
    /// </summary>
    public class TokenSicoob
    {
        public string GerarToken(string url, string clientId, string path, string certificadoSenha, string trustedServerCertPath, string typeScope)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // Loaded before the request so the callback can compare against it; a missing or
                // unreadable file throws here, before any network call.
                X509Certificate2 confiavel = new X509Certificate2(trustedServerCertPath);

                json = RequisicaoHttp.Enviar("POST", url, new Dictionary<string, string>(),
                    $"grant_type=client_credentials&client_id={Uri.EscapeDataString(clientId)}&scope={Uri.EscapeDataString(typeScope)}",
                    "application/x-www-form-urlencoded", new X509Certificate2(path, certificadoSenha), out status,
                    (remetente, certificado, cadeia, erros) => erros == SslPolicyErrors.None
                        || (erros == SslPolicyErrors.RemoteCertificateChainErrors && CadeiaChegaAoConfiavel(certificado, confiavel)));
            }
            catch (Exception)
            {
                throw;
            }

            return RequisicaoHttp.LerAccessToken(json);
        }

        private static bool CadeiaChegaAoConfiavel(X509Certificate certificado, X509Certificate2 confiavel)
        {
            X509Chain cadeia = new X509Chain();
            // Revocation is not checked and an unknown root is allowed, so Build can succeed for a
            // root supplied only through ExtraStore.
            cadeia.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            cadeia.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            cadeia.ChainPolicy.ExtraStore.Add(confiavel);
            if (!cadeia.Build(new X509Certificate2(certificado)))
                return false;
            // Build succeeding is not enough, because AllowUnknownCertificateAuthority lets
            // unrelated chains pass; the loaded certificate's thumbprint must appear among the
            // chain elements.
            return cadeia.ChainElements.Cast<X509ChainElement>().Any(elemento => elemento.Certificate.Thumbprint == confiavel.Thumbprint);
        }
    }
}
