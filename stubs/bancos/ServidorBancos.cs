// Stand-in of the banks' HTTP APIs (Banco do Brasil, Caixa, Bradesco, Sicoob) for the tests of the dalmera.Bancos clients:
// an HttpListener on 127.0.0.1 that answers each request from what it was sent (tokens derived from the credentials,
// boletos registered in memory, code lines and QR codes computed from the boleto). Not the banks' real services.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace dalmera.Stubs.Bancos
{
    public class ServidorBancos : IDisposable
    {
        private HttpListener listener;
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private BancoDoBrasil bancoDoBrasil;
        private Caixa caixa;
        private Bradesco bradesco;
        private Sicoob sicoob;

        /// <summary>Base url of the stand-in (http://127.0.0.1:port); each bank answers under /bb, /caixa, /bradesco, /sicoob</summary>
        public string Url { get; private set; }

        /// <summary>The client's public certificate, as registered with Bradesco: it verifies the JWT assertion and X-Brad-Signature</summary>
        public X509Certificate2 CertificadoCliente { get; set; }

        /// <summary>Starts listening on 127.0.0.1:porta (0 = a free port) and returns the base url</summary>
        public string Iniciar(int porta)
        {
            if (porta == 0)
            {
                TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
                livre.Start();
                porta = ((IPEndPoint)livre.LocalEndpoint).Port;
                livre.Stop();
            }

            bancoDoBrasil = new BancoDoBrasil(this);
            caixa = new Caixa(this);
            bradesco = new Bradesco(this);
            sicoob = new Sicoob(this);
            Url = $"http://127.0.0.1:{porta}";
            listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();

            return Url;
        }

        /// <summary>Stands in for the payer paying a Banco do Brasil boleto at the bank (no API call of the clients does that)</summary>
        public void PagarBoletoBancoDoBrasil(string numeroTituloCliente, DateTime data)
        {
            lock (this)
            {
                bancoDoBrasil.Pagar(numeroTituloCliente, data);
            }
        }

        public void Dispose()
        {
            listener?.Close();
        }

        private void Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;

                try
                {
                    contexto = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                Resposta resposta;

                try
                {
                    Pedido pedido = new Pedido(contexto.Request);

                    lock (this)
                    {
                        switch (pedido.Caminho.FirstOrDefault())
                        {
                            case "bb": resposta = bancoDoBrasil.Atender(pedido); break;
                            case "caixa": resposta = caixa.Atender(pedido); break;
                            case "bradesco": resposta = bradesco.Atender(pedido); break;
                            case "sicoob": resposta = sicoob.Atender(pedido); break;
                            default: resposta = new Resposta(404, string.Empty); break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    resposta = new Resposta(500, JsonConvert.SerializeObject(new { erro = ex.Message }));
                }

                byte[] bytes = Encoding.UTF8.GetBytes(resposta.Corpo);

                contexto.Response.StatusCode = resposta.Status;
                contexto.Response.ContentType = "application/json";
                contexto.Response.ContentLength64 = bytes.Length;
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                contexto.Response.Close();
            }
        }

        /// <summary>Issues a token derived from the client's credentials and remembers whose it is</summary>
        internal string EmitirToken(string banco, string cliente, string credenciais)
        {
            string token;

            using (SHA256 sha = SHA256.Create())
            {
                token = banco + "." + Base64Url(sha.ComputeHash(Encoding.UTF8.GetBytes(banco + "|" + cliente + "|" + credenciais)));
            }

            tokens[token] = banco + "|" + cliente;

            return token;
        }

        /// <summary>The client a Bearer token of this bank was issued to, or null when the request carries none</summary>
        internal string ClienteDoToken(string banco, Pedido pedido)
        {
            string autorizacao = pedido.Cabecalhos["Authorization"] ?? string.Empty;
            string dono;

            if (!autorizacao.StartsWith("Bearer ") || !tokens.TryGetValue(autorizacao.Substring(7), out dono) || !dono.StartsWith(banco + "|"))
            {
                return null;
            }

            return dono.Substring(banco.Length + 1);
        }

        internal static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        internal static byte[] DeBase64Url(string texto)
        {
            string base64 = texto.Replace('-', '+').Replace('_', '/');

            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }
    }

    internal class Pedido
    {
        internal string Metodo;
        internal string[] Caminho;
        internal string Rota;
        internal NameValueCollection Query;
        internal NameValueCollection Cabecalhos;
        internal string Corpo;
        internal string Path;

        internal Pedido(HttpListenerRequest requisicao)
        {
            Metodo = requisicao.HttpMethod;
            Path = requisicao.Url.AbsolutePath;
            Caminho = Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            Rota = Metodo + " " + string.Join("/", Caminho.Skip(1));
            Query = requisicao.QueryString;
            Cabecalhos = requisicao.Headers;

            using (StreamReader leitor = new StreamReader(requisicao.InputStream, Encoding.UTF8))
            {
                Corpo = leitor.ReadToEnd();
            }
        }

        internal JObject Json()
        {
            return string.IsNullOrWhiteSpace(Corpo) ? new JObject() : JObject.Parse(Corpo);
        }

        /// <summary>The fields of an application/x-www-form-urlencoded body</summary>
        internal Dictionary<string, string> Formulario()
        {
            return Corpo.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(par => par.Split(new[] { '=' }, 2))
                .ToDictionary(par => Uri.UnescapeDataString(par[0].Replace('+', ' ')), par => par.Length > 1 ? Uri.UnescapeDataString(par[1].Replace('+', ' ')) : string.Empty);
        }

        /// <summary>Whether the request is METHOD path/after/the/bank, a * standing for any one segment</summary>
        internal bool Casa(string modelo)
        {
            string[] partesModelo = modelo.Split(' ', '/');
            string[] partesRota = Rota.Split(' ', '/');

            return partesModelo.Length == partesRota.Length && partesModelo.Zip(partesRota, (m, r) => m == "*" || m == r).All(igual => igual);
        }

        /// <summary>The i-th path segment after the bank's prefix</summary>
        internal string Segmento(int i)
        {
            return Caminho[i + 1];
        }
    }

    internal class Resposta
    {
        internal int Status;
        internal string Corpo;

        internal Resposta(int status, string corpo)
        {
            Status = status;
            Corpo = corpo;
        }

        internal static Resposta Json(int status, object objeto)
        {
            return new Resposta(status, JsonConvert.SerializeObject(objeto));
        }
    }
}
