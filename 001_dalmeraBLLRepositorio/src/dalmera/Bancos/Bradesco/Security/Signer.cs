/*
 * Produces RS256 signatures with the RSA private key of a client certificate. CreateAssertion
 * builds a JWT whose header and claims are JSON encoded as base64url and signs "header.claims"
 * through Assinar. Assinar is also called by BoletoBradesco to sign request descriptions.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;

namespace dalmera.Bancos.Bradesco.Security
{
    /// <summary>
    /// Assinaturas RS256 com a chave privada do certificado do cliente: a asserção JWT do token e o X-Brad-Signature das requisições
    /// </summary>
    public class Signer
    {
        /// <summary>
        /// Claims come from one UtcNow reading. If iat is 1,000 seconds, exp is 4,600 (one hour
        /// later) and jti is the same instant in milliseconds, e.g. 1,000,000 when the millisecond
        /// part is zero.
        /// </summary>
        public SignedAssertion CreateAssertion(string audience, string clientId, X509Certificate2 certificate)
        {
            SignedAssertion signedAssertion = null;

            try
            {
                DateTimeOffset agora = DateTimeOffset.UtcNow;

                signedAssertion = new SignedAssertion
                {
                    Iat = agora.ToUnixTimeSeconds(),
                    Exp = agora.AddHours(1).ToUnixTimeSeconds(),
                    Jti = agora.ToUnixTimeMilliseconds(),
                    Timestamp = agora.ToString("yyyy-MM-dd'T'HH:mm:ss") + "-00:00"
                };

                string cabecalho = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "RS256", typ = "JWT" })));
                string conteudo = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
                {
                    aud = audience,
                    sub = clientId,
                    iat = signedAssertion.Iat,
                    exp = signedAssertion.Exp,
                    jti = signedAssertion.Jti,
                    ver = "1.1"
                })));

                // The JWT is three base64url parts joined by dots: header, claims, and the
                // signature over the first two exactly as written.
                signedAssertion.Assertion = cabecalho + "." + conteudo + "." + Assinar(cabecalho + "." + conteudo, "SHA256", certificate);
            }
            catch (Exception)
            {
                throw;
            }

            return signedAssertion;
        }

        /// <summary>
        /// Signs the UTF-8 bytes of texto with PKCS#1 v1.5 padding using the named hash. It fails
        /// if the certificate carries no RSA private key.
        /// </summary>
        internal static string Assinar(string texto, string algoritmo, X509Certificate2 certificate)
        {
            using (RSA rsa = certificate.GetRSAPrivateKey())
            {
                return Base64Url(rsa.SignData(Encoding.UTF8.GetBytes(texto), new HashAlgorithmName(algoritmo), RSASignaturePadding.Pkcs1));
            }
        }

        private static string Base64Url(byte[] bytes)
        {
            // Turns standard base64 into base64url: padding is dropped, '+' becomes '-' and '/'
            // becomes '_'. For example, "ab+/cd==" becomes "ab-_cd".
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
