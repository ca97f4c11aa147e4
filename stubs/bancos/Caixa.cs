// Part of the banks' stand-in (stubs/bancos): Caixa Econômica Federal's OAuth token (/caixa/token) and boletos
// (/caixa/beneficiarios/{id}/boletos...), kept in memory as registered; errors come back as {"erros":[...]}. Not the real API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace dalmera.Stubs.Bancos
{
    internal class Caixa
    {
        private readonly ServidorBancos servidor;
        private readonly Dictionary<string, JObject> boletos = new Dictionary<string, JObject>();

        internal Caixa(ServidorBancos servidor)
        {
            this.servidor = servidor;
        }

        internal Resposta Atender(Pedido pedido)
        {
            if (pedido.Casa("POST token"))
            {
                Dictionary<string, string> formulario = pedido.Formulario();
                string clientId, clientSecret, grantType, scope;

                // Only the presence of client_id and client_secret is checked here; their values
                // are accepted as they are, unlike the bank's token service, which checks them.
                if (!formulario.TryGetValue("grant_type", out grantType) || grantType != "client_credentials" || !formulario.TryGetValue("client_id", out clientId) || string.IsNullOrEmpty(clientId)
                    || !formulario.TryGetValue("client_secret", out clientSecret) || string.IsNullOrEmpty(clientSecret))
                {
                    return Resposta.Json(401, new { error = "invalid_client" });
                }

                formulario.TryGetValue("scope", out scope);

                return Resposta.Json(200, new { access_token = servidor.EmitirToken("caixa", clientId, clientSecret + "|" + scope), token_type = "Bearer", expires_in = 300, scope });
            }

            // The apikey header only has to be non-empty, and the Bearer token stays valid here
            // past its expires_in of 300 seconds, unlike the real service.
            if (servidor.ClienteDoToken("caixa", pedido) == null || string.IsNullOrEmpty(pedido.Cabecalhos["apikey"]))
            {
                return Erro(401, "Token de acesso ou apikey inválidos");
            }

            if (pedido.Casa("POST beneficiarios/*/boletos"))
            {
                return Incluir(pedido.Segmento(1), (JObject)pedido.Json()["dados_cadastrais"] ?? new JObject());
            }

            JObject boleto;

            if (pedido.Casa("POST beneficiarios/*/boletos/*/baixa"))
            {
                if (!boletos.TryGetValue(pedido.Segmento(1) + "/" + pedido.Segmento(3), out boleto) || (string)boleto["situacao"] != "EM ABERTO")
                {
                    return Erro(400, "Título não encontrado ou já baixado");
                }

                boleto["situacao"] = "BAIXADO";

                return Resposta.Json(200, new { codigo_retorno = "0", mensagem_retorno = "BAIXA EFETUADA", nosso_numero = boleto["nosso_numero"] });
            }

            if (pedido.Casa("GET beneficiarios/*/boletos/*"))
            {
                if (!boletos.TryGetValue(pedido.Segmento(1) + "/" + pedido.Segmento(3), out boleto))
                {
                    return Erro(404, "Título não encontrado");
                }

                return Resposta.Json(200, new
                {
                    dados_cadastrais = boleto,
                    dados_complementares = new { nosso_numero = boleto["nosso_numero"], codigo_barras = boleto["codigo_barras"], linha_digitavel = boleto["linha_digitavel"], url = boleto["url"] }
                });
            }

            return Erro(404, "Recurso não encontrado");
        }

        private Resposta Incluir(string beneficiario, JObject dados)
        {
            string documento = new string(((string)dados["numero_documento"] ?? string.Empty).Where(char.IsDigit).ToArray());
            decimal valor = (decimal?)dados["valor"] ?? 0;
            DateTime vencimento;

            if (documento.Length == 0 || documento.Length > 15 || valor <= 0 || !DateTime.TryParseExact((string)dados["data_vencimento"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento)
                || string.IsNullOrEmpty((string)dados["pagador"]?["cpf_cnpj"]))
            {
                return Erro(400, "numero_documento, valor, data_vencimento e pagador são obrigatórios");
            }

            // nosso número: "14" (registered, issued by the beneficiary) + the document number in 15 digits
            long nossoNumero = long.Parse("14" + documento.PadLeft(15, '0'));

            if (boletos.ContainsKey(beneficiario + "/" + nossoNumero))
            {
                return Erro(400, "Título já registrado para o beneficiário");
            }

            string codigoBarras = Cobranca.CodigoBarras("104", vencimento, valor, Cobranca.CampoLivre(beneficiario.PadLeft(7, '0'), nossoNumero.ToString().Substring(2), "4"));
            string linhaDigitavel = Cobranca.LinhaDigitavel(codigoBarras).Replace(".", "").Replace(" ", "");
            string localizacao = $"pix.caixa.gov.br/qr/v2/{beneficiario}{nossoNumero}";

            boletos[beneficiario + "/" + nossoNumero] = new JObject
            {
                ["nosso_numero"] = nossoNumero,
                ["numero_documento"] = dados["numero_documento"],
                ["data_vencimento"] = dados["data_vencimento"],
                ["valor"] = valor,
                ["situacao"] = "EM ABERTO",
                ["pagador"] = new JObject
                {
                    ["pessoa_fisica"] = new JObject { ["cpf"] = long.Parse(new string(((string)dados["pagador"]["cpf_cnpj"]).Where(char.IsDigit).ToArray())), ["nome"] = dados["pagador"]["nome"] },
                    ["endereco"] = dados["pagador"]["endereco"]
                },
                ["codigo_barras"] = codigoBarras,
                ["linha_digitavel"] = linhaDigitavel,
                ["url"] = "https://" + localizacao
            };

            return Resposta.Json(200, new
            {
                codigo_retorno = "0",
                mensagem_retorno = "TITULO REGISTRADO",
                dados_complementares = new
                {
                    nosso_numero = nossoNumero,
                    codigo_barras = codigoBarras,
                    linha_digitavel = linhaDigitavel,
                    url = "https://" + localizacao,
                    qrcode = Cobranca.BrCode(localizacao, valor, "BENEFICIARIO " + beneficiario, "BRASILIA")
                }
            });
        }

        private static Resposta Erro(int status, string mensagem)
        {
            return Resposta.Json(status, new { erros = new[] { new { codigo = status.ToString(), mensagem } } });
        }
    }
}
