/*
 * Sends every bank request made in this folder and reads back the reply. Enviar writes an optional
 * UTF-8 body, attaches an optional client certificate, and returns the response text and status
 * even for error responses. LerAccessToken pulls the token out of OAuth2 replies, and Bearer
 * starts the header set that callers then extend.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json.Linq;

namespace dalmera.Bancos
{
    /// <summary>
    /// Chamada HTTP comum aos clientes dos bancos: devolve o corpo da resposta (e o status), também quando o banco responde com erro
    /// </summary>
    internal static class RequisicaoHttp
    {
        /// <summary>
        /// cabecalhos must not be null, since it is iterated. When corpo is null, no body or
        /// content type is sent. validarServidor, when given, replaces the server certificate check
        /// for this request only.
        /// </summary>
        internal static string Enviar(string metodo, string url, Dictionary<string, string> cabecalhos, string corpo, string tipoConteudo, X509Certificate2 certificado, out HttpStatusCode status, RemoteCertificateValidationCallback validarServidor = null)
        {
            HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse resposta = null;

            requisicao.Method = metodo;
            requisicao.Accept = "application/json";

            foreach (KeyValuePair<string, string> cabecalho in cabecalhos)
            {
                // The indexer overwrites, so a key given twice keeps its last value.
                requisicao.Headers[cabecalho.Key] = cabecalho.Value;
            }

            if (certificado != null)
            {
                requisicao.ClientCertificates.Add(certificado);
            }

            if (validarServidor != null)
            {
                requisicao.ServerCertificateValidationCallback = validarServidor;
            }

            // An empty string still opens the request stream and sends a zero-length body with the
            // content type, which differs from null.
            if (corpo != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(corpo);

                requisicao.ContentType = tipoConteudo;

                using (Stream stream = requisicao.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            try
            {
                // A 4xx or 5xx reply raises WebException. The response carried by that exception
                // is read the same way as a success, so callers get the bank's error body and
                // status.
                resposta = (HttpWebResponse)requisicao.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                resposta = (HttpWebResponse)ex.Response;
            }

            // The response is disposed after reading, whether it came from success or from the
            // exception.
            using (resposta)
            using (StreamReader leitor = new StreamReader(resposta.GetResponseStream(), Encoding.UTF8))
            {
                status = resposta.StatusCode;

                return leitor.ReadToEnd();
            }
        }

        /// <summary>
        /// O access_token da resposta OAuth2 do banco, ou vazio quando o banco recusou as credenciais
        /// </summary>
        internal static string LerAccessToken(string json)
        {
            // A blank reply gives an empty string, and so does a JSON object without access_token,
            // through the ?? fallback. Text that is not a JSON object makes the parse throw.
            return string.IsNullOrWhiteSpace(json) ? string.Empty : (string)JObject.Parse(json)["access_token"] ?? string.Empty;
        }

        /// <summary>
        /// Returns a new dictionary on each call, so callers can Add headers without affecting
        /// other requests. A null token gives "Bearer " with nothing after it.
        /// </summary>
        internal static Dictionary<string, string> Bearer(string token)
        {
            return new Dictionary<string, string> { { "Authorization", "Bearer " + token } };
        }
    }
}
