// Part of the banks' stand-in (stubs/bancos): Sicoob's token (/sicoob/auth/token), Cobrança Bancária v3 boletos and the movements
// of the wallet (/sicoob/cobranca-bancaria/v3/boletos...), and Pix charges with due date (/sicoob/pix/api/v2/cobv...), kept in
// memory as sent. Errors come back as Sicoob's {"mensagens":[...]} and, for Pix, as problem details with a "type". Plain HTTP:
// the client certificate of the real mutual TLS is not checked here. Not the real API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace dalmera.Stubs.Bancos
{
    /// <summary>
    /// Serves Sicoob requests from memory that lasts only as long as the instance. The token
    /// endpoint is answered first. Every other request needs a bearer token whose client equals the
    /// client_id header. It is then routed by method and path to a handler that reads or changes
    /// the stored boletos, movement requests or Pix charges.
    /// </summary>
    internal class Sicoob
    {
        private readonly ServidorBancos servidor;
        private readonly Dictionary<long, JObject> boletos = new Dictionary<long, JObject>();
        private readonly List<JObject> solicitacoes = new List<JObject>();
        private readonly Dictionary<string, JObject> cobrancasPix = new Dictionary<string, JObject>();

        internal Sicoob(ServidorBancos servidor)
        {
            this.servidor = servidor;
        }

        internal Resposta Atender(Pedido pedido)
        {
            if (pedido.Casa("POST auth/token"))
            {
                Dictionary<string, string> formulario = pedido.Formulario();
                string grantType, clientId, scope;

                if (!formulario.TryGetValue("grant_type", out grantType) || grantType != "client_credentials" || !formulario.TryGetValue("client_id", out clientId) || string.IsNullOrEmpty(clientId))
                {
                    return Resposta.Json(401, new { error = "invalid_client" });
                }

                formulario.TryGetValue("scope", out scope);

                return Resposta.Json(200, new { access_token = servidor.EmitirToken("sicoob", clientId, scope), token_type = "Bearer", expires_in = 300, scope });
            }

            string cliente = servidor.ClienteDoToken("sicoob", pedido);

            if (cliente == null || cliente != pedido.Cabecalhos["client_id"])
            {
                return Erro(401, "Token de acesso inválido ou expirado");
            }

            if (pedido.Casa("POST cobranca-bancaria/v3/boletos")) return IncluirBoleto(pedido.Json());
            if (pedido.Casa("GET cobranca-bancaria/v3/boletos")) return ConsultarBoleto(pedido);
            if (pedido.Casa("PATCH cobranca-bancaria/v3/boletos/*/baixar")) return BaixarBoleto(pedido.Segmento(3), pedido.Json());
            if (pedido.Casa("POST cobranca-bancaria/v3/boletos/movimentacoes")) return SolicitarMovimentacao(pedido.Json());
            if (pedido.Casa("GET cobranca-bancaria/v3/boletos/movimentacoes")) return ConsultarMovimentacao(pedido, false);
            if (pedido.Casa("GET cobranca-bancaria/v3/boletos/movimentacoes/download")) return ConsultarMovimentacao(pedido, true);
            if (pedido.Casa("PUT pix/api/v2/cobv/*")) return IncluirPix(pedido.Segmento(4), pedido.Json());
            if (pedido.Casa("PATCH pix/api/v2/cobv/*")) return RevisarPix(pedido.Segmento(4), pedido.Json());
            if (pedido.Casa("GET pix/api/v2/cobv")) return ConsultarPix(pedido);

            return Erro(404, "Recurso não encontrado");
        }

        private Resposta IncluirBoleto(JObject corpo)
        {
            decimal valor = (decimal?)corpo["valor"] ?? 0;
            long cliente = (long?)corpo["numeroCliente"] ?? 0;
            string seuNumero = (string)corpo["seuNumero"] ?? string.Empty;
            DateTime vencimento;

            if (cliente <= 0 || valor <= 0 || seuNumero.Length == 0 || !DateTime.TryParseExact((string)corpo["dataVencimento"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento)
                || string.IsNullOrEmpty((string)corpo["pagador"]?["numeroCpfCnpj"]))
            {
                return Erro(400, "numeroCliente, valor, seuNumero, dataVencimento e pagador são obrigatórios");
            }

            if (boletos.Values.Any(b => (long)b["numeroCliente"] == cliente && (string)b["seuNumero"] == seuNumero))
            {
                return Erro(400, "Já existe um boleto com o seuNumero " + seuNumero);
            }

            // the next nosso número of this stand-in; campo livre: carteira 1, modalidade, cliente, nosso número and parcela
            long nossoNumero = boletos.Count + 1;
            string codigoBarras = Cobranca.CodigoBarras("756", vencimento, valor, Cobranca.CampoLivre("1", ((int?)corpo["codigoModalidade"] ?? 0).ToString("00"),
                cliente.ToString("0000000"), nossoNumero.ToString("00000000"), ((int?)corpo["numeroParcela"] ?? 1).ToString("000")));
            JObject boleto = new JObject
            {
                ["numeroCliente"] = cliente,
                ["codigoModalidade"] = corpo["codigoModalidade"],
                ["nossoNumero"] = nossoNumero,
                ["seuNumero"] = seuNumero,
                ["codigoBarras"] = codigoBarras,
                ["linhaDigitavel"] = Cobranca.LinhaDigitavel(codigoBarras).Replace(".", "").Replace(" ", ""),
                ["valor"] = valor,
                ["dataVencimento"] = corpo["dataVencimento"],
                ["pagador"] = corpo["pagador"],
                ["qrCode"] = Cobranca.BrCode($"pix.sicoob.com.br/qr/v2/boleto/{cliente}/{nossoNumero}", valor, "CLIENTE " + cliente, "BRASILIA"),
                ["situacaoBoleto"] = "Em Aberto",
                ["dataRegistro"] = DateTime.Today.ToString("yyyy-MM-dd")
            };

            boletos[nossoNumero] = boleto;

            return Resposta.Json(200, new { resultado = boleto });
        }

        private Resposta ConsultarBoleto(Pedido pedido)
        {
            JObject boleto;

            if (!boletos.TryGetValue(Convert.ToInt64(pedido.Query["nossoNumero"]), out boleto) || (string)boleto["numeroCliente"] != pedido.Query["numeroCliente"])
            {
                return new Resposta(204, string.Empty);
            }

            return Resposta.Json(200, new { resultado = boleto });
        }

        private Resposta BaixarBoleto(string nossoNumero, JObject corpo)
        {
            JObject boleto;
            long numero;

            if (!long.TryParse(nossoNumero, out numero) || !boletos.TryGetValue(numero, out boleto) || (long)boleto["numeroCliente"] != ((long?)corpo["numeroCliente"] ?? 0)
                || (string)boleto["situacaoBoleto"] != "Em Aberto")
            {
                return Erro(400, "Boleto " + nossoNumero + " não encontrado ou não está em aberto");
            }

            boleto["situacaoBoleto"] = "Baixado";
            boleto["dataBaixa"] = DateTime.Today.ToString("yyyy-MM-dd");

            return new Resposta(204, string.Empty);
        }

        // tipoMovimento 1 (entradas) lists the boletos registered in the period and 6 (baixas) those written off in it; the stand-in has no
        // payments, protests or due-date changes, so the other types find none
        private Resposta SolicitarMovimentacao(JObject corpo)
        {
            int tipo = (int?)corpo["tipoMovimento"] ?? 0;
            DateTime inicio, fim;

            if (tipo < 1 || tipo > 8 || !DateTime.TryParse((string)corpo["dataInicial"], out inicio) || !DateTime.TryParse((string)corpo["dataFinal"], out fim) || fim < inicio)
            {
                return Erro(400, "tipoMovimento (1 a 8), dataInicial e dataFinal (não anterior à inicial) são obrigatórios");
            }

            string campo = tipo == 1 ? "dataRegistro" : tipo == 6 ? "dataBaixa" : null;
            JArray registros = new JArray(boletos.Values.Where(b => campo != null && b[campo] != null && (long)b["numeroCliente"] == (long)corpo["numeroCliente"]
                && DateTime.Parse((string)b[campo]) >= inicio && DateTime.Parse((string)b[campo]) <= fim).Select(b => new JObject
                {
                    ["siglaMovimento"] = tipo == 1 ? "ENTRADA" : "BAIXA",
                    ["dataInicioMovimento"] = corpo["dataInicial"],
                    ["dataFimMovimento"] = corpo["dataFinal"],
                    ["numeroCliente"] = b["numeroCliente"],
                    ["modalidade"] = (int?)b["codigoModalidade"] ?? 0,
                    ["numeroTitulo"] = b["nossoNumero"],
                    ["seuNumero"] = b["seuNumero"],
                    ["dataVencimentoTitulo"] = b["dataVencimento"],
                    ["valorTitulo"] = b["valor"],
                    ["codigoBarras"] = b["codigoBarras"],
                    ["qrCode"] = b["qrCode"],
                    [tipo == 1 ? "dataMovimentoEntrada" : "dataMovimentoLiquidacao"] = b[campo]
                }));

            solicitacoes.Add(new JObject { ["numeroCliente"] = corpo["numeroCliente"], ["registros"] = registros });

            return Resposta.Json(200, new { resultado = new { mensagem = "Solicitação recebida com sucesso", codigoSolicitacao = solicitacoes.Count } });
        }

        private Resposta ConsultarMovimentacao(Pedido pedido, bool download)
        {
            int codigo = Convert.ToInt32(pedido.Query["codigoSolicitacao"]);

            if (codigo < 1 || codigo > solicitacoes.Count || (string)solicitacoes[codigo - 1]["numeroCliente"] != pedido.Query["numeroCliente"])
            {
                return Erro(404, "Solicitação " + codigo + " não encontrada");
            }

            JArray registros = (JArray)solicitacoes[codigo - 1]["registros"];

            if (!download)
            {
                return Resposta.Json(200, new
                {
                    resultado = new
                    {
                        quantidadeTotalRegistros = registros.Count.ToString(),
                        quantidadeRegistrosArquivo = registros.Count,
                        quantidadeArquivo = registros.Count > 0 ? 1 : 0,
                        idArquivos = registros.Count > 0 ? new[] { 1 } : new int[0]
                    }
                });
            }

            if (registros.Count == 0 || pedido.Query["idArquivo"] != "1")
            {
                return Erro(404, "Arquivo não encontrado");
            }

            return Resposta.Json(200, new { resultado = new { arquivo = Convert.ToBase64String(Encoding.UTF8.GetBytes(registros.ToString())), nomeArquivo = $"movimentacao_{codigo}_1.json" } });
        }

        private Resposta IncluirPix(string txid, JObject corpo)
        {
            decimal valor;
            DateTime vencimento;

            if (!Regex.IsMatch(txid, "^[a-zA-Z0-9]{26,35}$") || cobrancasPix.ContainsKey(txid) || string.IsNullOrEmpty((string)corpo["chave"])
                || !decimal.TryParse((string)corpo["valor"]?["original"], NumberStyles.Number, CultureInfo.InvariantCulture, out valor) || valor <= 0
                || !DateTime.TryParseExact((string)corpo["calendario"]?["dataDeVencimento"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento))
            {
                return Problema(400, "CobVOperacaoInvalida", "txid (26 a 35 caracteres, novo), chave, valor.original e calendario.dataDeVencimento são obrigatórios");
            }

            corpo["txid"] = txid;
            corpo["revisao"] = 0;
            corpo["status"] = "ATIVA";
            corpo["calendario"]["criacao"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
            corpo["loc"] = new JObject { ["location"] = "pix.sicoob.com.br/qr/payload/v2/cobv/" + txid };
            corpo["brcode"] = Cobranca.BrCode("pix.sicoob.com.br/qr/payload/v2/cobv/" + txid, valor, (string)corpo["chave"], "BRASILIA");
            cobrancasPix[txid] = corpo;

            return new Resposta(201, corpo.ToString());
        }

        // a revision changes the amount and due date, or the status (removal by the receiver), of an active charge
        private Resposta RevisarPix(string txid, JObject corpo)
        {
            JObject cobranca;
            decimal valor = 0;

            if (!cobrancasPix.TryGetValue(txid, out cobranca) || (string)cobranca["status"] != "ATIVA")
            {
                return Problema(404, "CobVNaoEncontrado", "Cobrança " + txid + " não encontrada ou não está ativa");
            }

            if ((corpo["status"] != null && (string)corpo["status"] != "REMOVIDA_PELO_USUARIO_RECEBEDOR")
                || (corpo["valor"] != null && (!decimal.TryParse((string)corpo["valor"]["original"], NumberStyles.Number, CultureInfo.InvariantCulture, out valor) || valor <= 0)))
            {
                return Problema(400, "CobVOperacaoInvalida", "status ou valor.original inválidos");
            }

            // Only status, valor and calendario.dataDeVencimento are taken from the revision body.
            // Other fields that the Pix API standard lets a PATCH on cobv revise, such as devedor,
            // solicitacaoPagador or infoAdicionais, are ignored here and keep their first values.
            if (corpo["status"] != null)
            {
                cobranca["status"] = corpo["status"];
            }

            if (corpo["valor"] != null)
            {
                cobranca["valor"] = corpo["valor"];
                cobranca["brcode"] = Cobranca.BrCode((string)cobranca["loc"]["location"], valor, (string)cobranca["chave"], "BRASILIA");
            }

            if (corpo["calendario"]?["dataDeVencimento"] != null)
            {
                cobranca["calendario"]["dataDeVencimento"] = corpo["calendario"]["dataDeVencimento"];
            }

            cobranca["revisao"] = (int)cobranca["revisao"] + 1;

            return new Resposta(200, cobranca.ToString());
        }

        private Resposta ConsultarPix(Pedido pedido)
        {
            DateTime inicio, fim;
            string status = pedido.Query["status"];

            if (!DateTime.TryParse(pedido.Query["inicio"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out inicio)
                || !DateTime.TryParse(pedido.Query["fim"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out fim) || fim < inicio)
            {
                return Problema(400, "ConsultaParametroInvalido", "inicio e fim (não anterior ao inicio) são obrigatórios");
            }

            // The standard's cpf, cnpj and locationPresente query filters are ignored in this
            // stub. Only status and the creation time between inicio and fim select charges.
            List<JObject> lista = cobrancasPix.Values.Where(c => (string.IsNullOrEmpty(status) || (string)c["status"] == status)
                && DateTime.Parse((string)c["calendario"]["criacao"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) >= inicio
                && DateTime.Parse((string)c["calendario"]["criacao"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) <= fim).ToList();

            return Resposta.Json(200, new
            {
                parametros = new
                {
                    inicio = pedido.Query["inicio"],
                    fim = pedido.Query["fim"],
                    paginacao = new { paginaAtual = Convert.ToInt32(pedido.Query["paginacao.paginaAtual"]), itensPorPagina = 100, quantidadeDePaginas = 1, quantidadeTotalDeItens = lista.Count }
                },
                cobs = lista
            });
        }

        private static Resposta Erro(int status, string mensagem)
        {
            return Resposta.Json(status, new { mensagens = new[] { new { mensagem, codigo = status.ToString() } } });
        }

        private static Resposta Problema(int status, string nome, string detalhe)
        {
            return Resposta.Json(status, new { type = "https://pix.bcb.gov.br/api/v2/error/" + nome, title = nome, status, detail = detalhe });
        }
    }
}
