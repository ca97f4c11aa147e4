// Part of the banks' stand-in (stubs/bancos): Banco do Brasil's OAuth token (/bb/oauth/token) and Cobrança v2 boletos
// (/bb/boletos...). Boletos are kept in memory as registered; errors come back as BB's {"erros":[...]}. Not the real API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace dalmera.Stubs.Bancos
{
    internal class BancoDoBrasil
    {
        private readonly ServidorBancos servidor;
        private readonly Dictionary<string, JObject> boletos = new Dictionary<string, JObject>();

        internal BancoDoBrasil(ServidorBancos servidor)
        {
            this.servidor = servidor;
        }

        internal Resposta Atender(Pedido pedido)
        {
            if (pedido.Casa("POST oauth/token"))
            {
                string autorizacao = pedido.Cabecalhos["Authorization"] ?? string.Empty;
                string credenciais = autorizacao.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(autorizacao.Substring(6))) : string.Empty;
                string grantType;

                // Any client id and secret are accepted here, as long as the decoded Basic
                // credentials contain a colon; the bank's real OAuth server checks them against
                // the registered application.
                if (!credenciais.Contains(":") || !pedido.Formulario().TryGetValue("grant_type", out grantType) || grantType != "client_credentials")
                {
                    return Resposta.Json(401, new { error = "invalid_client" });
                }

                string clientId = credenciais.Split(':')[0];

                return Resposta.Json(200, new { access_token = servidor.EmitirToken("bb", clientId, credenciais), token_type = "Bearer", expires_in = 600 });
            }

            // Tokens sit in the server's dictionary and are never dropped, so a token stays valid
            // here after its expires_in runs out, unlike a real token.
            if (servidor.ClienteDoToken("bb", pedido) == null)
            {
                return Erro(401, "Token de acesso inválido ou expirado");
            }

            if (string.IsNullOrEmpty(pedido.Query["gw-dev-app-key"]))
            {
                return Erro(401, "gw-dev-app-key não informada");
            }

            if (pedido.Casa("POST boletos"))
            {
                return Incluir(pedido.Json());
            }

            if (pedido.Casa("POST boletos/*/baixar"))
            {
                JObject boleto;

                if (!boletos.TryGetValue(pedido.Segmento(1), out boleto) || (int)boleto["numeroConvenio"] != (int)pedido.Json()["numeroConvenio"] || (string)boleto["situacao"] != "A")
                {
                    return Erro(400, "Título não encontrado ou já baixado");
                }

                boleto["situacao"] = "B";

                return Resposta.Json(200, new { numeroContratoCobranca = boleto["numeroContratoCobranca"], dataBaixa = DateTime.Now.ToString("dd.MM.yyyy"), horarioBaixa = DateTime.Now.ToString("HH:mm:ss") });
            }

            if (pedido.Casa("GET boletos"))
            {
                string situacao = pedido.Query["indicadorSituacao"];

                // The agency and account only need to be positive. The list holds every boleto in
                // the requested situation, whatever its beneficiary, in a single page with
                // indicadorContinuidade fixed at N; the real listing filters by agency and account
                // and can span several pages.
                if ((situacao != "A" && situacao != "B") || Convert.ToInt32(pedido.Query["agenciaBeneficiario"]) <= 0 || Convert.ToInt32(pedido.Query["contaBeneficiario"]) <= 0)
                {
                    return Erro(400, "indicadorSituacao, agenciaBeneficiario e contaBeneficiario são obrigatórios");
                }

                var lista = boletos.Values.Where(b => (string)b["situacao"] == situacao).Select(b => new
                {
                    numeroBoletoBB = b["numero"],
                    estadoTituloCobranca = situacao == "A" ? "Normal" : "Baixado",
                    dataRegistro = b["dataRegistro"],
                    dataVencimento = b["dataVencimento"],
                    valorOriginal = b["valorOriginal"]
                }).ToList();

                return Resposta.Json(200, new { indicadorContinuidade = "N", quantidadeRegistros = lista.Count, proximoIndice = 0, boletos = lista });
            }

            if (pedido.Casa("GET boletos/*"))
            {
                JObject boleto;

                if (!boletos.TryGetValue(pedido.Segmento(1), out boleto) || (string)boleto["numeroConvenio"] != pedido.Query["numeroConvenio"])
                {
                    return Erro(404, "Título não encontrado");
                }

                return Resposta.Json(200, new
                {
                    numeroContratoCobranca = boleto["numeroContratoCobranca"],
                    codigoEstadoTituloCobranca = (string)boleto["situacao"] == "A" ? 1 : 7,
                    dataRegistroTituloCobranca = boleto["dataRegistro"],
                    dataVencimentoTituloCobranca = boleto["dataVencimento"],
                    valorOriginalTituloCobranca = boleto["valorOriginal"],
                    dataRecebimentoTitulo = boleto["dataRecebimentoTitulo"]
                });
            }

            return Erro(404, "Recurso não encontrado");
        }

        private Resposta Incluir(JObject corpo)
        {
            string numero = (string)corpo["numeroTituloCliente"] ?? string.Empty;
            int convenio = (int?)corpo["numeroConvenio"] ?? 0;
            decimal valor = (decimal?)corpo["valorOriginal"] ?? 0;
            DateTime vencimento;

            // numeroTituloCliente: "000" + the 7-digit convênio + a 10-digit sequence
            if (numero.Length != 20 || !numero.StartsWith("000" + convenio.ToString("0000000")) || !numero.All(char.IsDigit))
            {
                return Erro(400, "numeroTituloCliente inválido para o convênio informado");
            }

            if (valor <= 0 || !DateTime.TryParseExact((string)corpo["dataVencimento"], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento) || string.IsNullOrEmpty((string)corpo["pagador"]?["numeroInscricao"]))
            {
                return Erro(400, "valorOriginal, dataVencimento e pagador são obrigatórios");
            }

            if (boletos.ContainsKey(numero))
            {
                return Erro(400, "Título já incluído");
            }

            string codigoBarras = Cobranca.CodigoBarras("001", vencimento, valor, Cobranca.CampoLivre("000000", numero.Substring(3), ((int?)corpo["numeroCarteira"] ?? 0).ToString("00")));

            boletos[numero] = new JObject
            {
                ["numero"] = numero,
                ["numeroConvenio"] = convenio,
                ["numeroContratoCobranca"] = convenio.ToString(),
                ["situacao"] = "A",
                ["dataRegistro"] = DateTime.Now.ToString("dd.MM.yyyy"),
                ["dataVencimento"] = (string)corpo["dataVencimento"],
                ["valorOriginal"] = valor,
                ["dataRecebimentoTitulo"] = string.Empty
            };

            JObject resposta = new JObject
            {
                ["numero"] = numero,
                ["numeroCarteira"] = corpo["numeroCarteira"],
                ["numeroVariacaoCarteira"] = corpo["numeroVariacaoCarteira"],
                ["codigoCliente"] = convenio,
                ["linhaDigitavel"] = Cobranca.LinhaDigitavel(codigoBarras).Replace(".", "").Replace(" ", ""),
                ["codigoBarraNumerico"] = codigoBarras,
                ["numeroContratoCobranca"] = convenio.ToString()
            };

            // the QR Code of a hybrid boleto only when it was asked for
            if ((string)corpo["indicadorPix"] == "S")
            {
                string txId = "BB" + numero;

                resposta["qrCode"] = new JObject
                {
                    ["url"] = "qrcodepix.bb.com.br/pix/v2/" + txId,
                    ["txId"] = txId,
                    ["emv"] = Cobranca.BrCode("qrcodepix.bb.com.br/pix/v2/" + txId, valor, "CONVENIO " + convenio, "BRASILIA")
                };
            }

            return new Resposta(201, resposta.ToString());
        }

        internal void Pagar(string numeroTituloCliente, DateTime data)
        {
            boletos[numeroTituloCliente]["dataRecebimentoTitulo"] = data.ToString("dd.MM.yyyy");
        }

        private static Resposta Erro(int status, string mensagem)
        {
            return Resposta.Json(status, new { erros = new[] { new { codigo = status.ToString(), versao = "1", mensagem, ocorrencia = Guid.NewGuid().ToString("N") } } });
        }
    }
}
