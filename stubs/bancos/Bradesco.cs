// Part of the banks' stand-in (stubs/bancos): Bradesco's token for a signed JWT assertion (/bradesco/auth/token) and the
// registration of a hybrid boleto (/bradesco/v1/boleto-hibrido/registrar-boleto), both checked against the client's registered
// public certificate (the assertion's RS256 signature, the request's X-Brad-Signature). Not the real API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json.Linq;

namespace dalmera.Stubs.Bancos
{
    internal class Bradesco
    {
        private readonly ServidorBancos servidor;
        private readonly HashSet<string> titulos = new HashSet<string>();

        internal Bradesco(ServidorBancos servidor)
        {
            this.servidor = servidor;
        }

        internal Resposta Atender(Pedido pedido)
        {
            if (pedido.Casa("POST auth/token"))
            {
                Dictionary<string, string> formulario = pedido.Formulario();
                string grantType, assertion;
                string[] partes = formulario.TryGetValue("assertion", out assertion) ? assertion.Split('.') : new string[0];

                if (!formulario.TryGetValue("grant_type", out grantType) || grantType != "urn:ietf:params:oauth:grant-type:jwt-bearer" || partes.Length != 3
                    || (string)JObject.Parse(Encoding.UTF8.GetString(ServidorBancos.DeBase64Url(partes[0])))["alg"] != "RS256"
                    || !Verificar(partes[0] + "." + partes[1], partes[2], "SHA256"))
                {
                    return Resposta.Json(401, new { error = "invalid_grant" });
                }

                JObject conteudo = JObject.Parse(Encoding.UTF8.GetString(ServidorBancos.DeBase64Url(partes[1])));

                if ((string)conteudo["aud"] != servidor.Url + pedido.Path || (long)conteudo["exp"] <= DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                {
                    return Resposta.Json(401, new { error = "invalid_grant", error_description = "aud ou exp inválidos" });
                }

                return Resposta.Json(200, new { access_token = servidor.EmitirToken("bradesco", (string)conteudo["sub"], (string)conteudo["jti"]), token_type = "Bearer", expires_in = 3600 });
            }

            if (pedido.Casa("POST v1/boleto-hibrido/registrar-boleto"))
            {
                // A token from auth/token never expires in this stub, despite its expires_in of
                // 3600, unlike a real token.
                string cliente = servidor.ClienteDoToken("bradesco", pedido);
                string algoritmo = pedido.Cabecalhos["X-Brad-Algorithm"] ?? string.Empty;

                // the signed request: method, path, query, body, the Bearer token, nonce, timestamp and algorithm
                if (cliente == null || cliente != pedido.Cabecalhos["access-token"] || algoritmo != "SHA256"
                    || !Verificar(string.Join("\n", "POST", pedido.Path, string.Empty, pedido.Corpo, pedido.Cabecalhos["Authorization"].Substring(7), pedido.Cabecalhos["X-Brad-Nonce"],
                        pedido.Cabecalhos["X-Brad-Timestamp"], algoritmo), pedido.Cabecalhos["X-Brad-Signature"] ?? string.Empty, algoritmo))
                {
                    return Resposta.Json(401, new { statusHttp = 401, mensagem = "Requisição não autorizada: token, access-token ou X-Brad-Signature inválidos" });
                }

                return Registrar(pedido.Json());
            }

            return Resposta.Json(404, new { statusHttp = 404, mensagem = "Recurso não encontrado" });
        }

        private Resposta Registrar(JObject corpo)
        {
            string titulo = (string)corpo["tituloCobranca"] ?? string.Empty;
            decimal valor = (decimal?)corpo["valorNominalTitulo"] ?? 0;
            DateTime vencimento;

            if (titulo.Length == 0 || valor <= 0 || !DateTime.TryParseExact((string)corpo["dataVencimentoTitulo"], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento))
            {
                return Resposta.Json(400, new { statusHttp = 400, mensagem = "tituloCobranca, valorNominalTitulo e dataVencimentoTitulo são obrigatórios" });
            }

            if (!titulos.Add((string)corpo["numeroContratoAgenciaConta"] + "/" + titulo))
            {
                return Resposta.Json(400, new { statusHttp = 400, mensagem = "Título " + titulo + " já registrado" });
            }

            // campo livre: carteira, nosso número (the title) and agency/account of the contract
            string codigoBarras = Cobranca.CodigoBarras("237", vencimento, valor, Cobranca.CampoLivre((string)corpo["indicadorProdutoCobrancaCarteira"], titulo.PadLeft(11, '0'), (string)corpo["numeroContratoAgenciaConta"]));

            return Resposta.Json(200, new
            {
                statusHttp = 200,
                mensagem = "Título registrado",
                ctitloCobrCdent = titulo,
                codBarras10 = Intercalado2de5(codigoBarras),
                linhaDig10 = Cobranca.LinhaDigitavel(codigoBarras),
                wqrcdPdraoMercd = Cobranca.BrCode("qrpix.bradesco.com.br/qr/v2/" + titulo, valor, "CONTRATO " + corpo["numeroContrato"], "OSASCO")
            });
        }

        private bool Verificar(string texto, string assinatura, string algoritmo)
        {
            using (RSA rsa = servidor.CertificadoCliente.GetRSAPublicKey())
            {
                return rsa.VerifyData(Encoding.UTF8.GetBytes(texto), ServidorBancos.DeBase64Url(assinatura), new HashAlgorithmName(algoritmo), RSASignaturePadding.Pkcs1);
            }
        }

        /// <summary>The bar code as the bars of an interleaved 2 of 5 code, pair by pair: the letter is the width of the first digit's bar
        /// (n narrow, w wide), upper case when the second digit's space is wide</summary>
        private static string Intercalado2de5(string digitos)
        {
            string[] larguras = { "nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn" };
            StringBuilder barras = new StringBuilder("<");

            for (int i = 0; i < digitos.Length; i += 2)
            {
                string barra = larguras[digitos[i] - '0'];
                string espaco = larguras[digitos[i + 1] - '0'];

                for (int j = 0; j < 5; j++)
                {
                    barras.Append(espaco[j] == 'w' ? char.ToUpper(barra[j]) : barra[j]);
                }
            }

            return barras.Append(">").ToString();
        }
    }
}
