/*
 * Registers, writes off, lists and looks up Banco do Brasil boletos over HTTP. Each method builds
 * a path under the caller's base url and appends the gw-dev-app-key query parameter. It sends the
 * caller's token as a Bearer header through RequisicaoHttp.Enviar and returns the raw response
 * text. The HTTP status is captured but not returned, so a bank error reply comes back as its body
 * just like a success. Only failures with no response at all reach the caller as exceptions.
 */
using System;
using System.Linq;
using System.Net;
using dalmera.ENTIDADE;
using Newtonsoft.Json;

namespace dalmera.Bancos.BancoDoBrasil
{
    /// <summary>
    /// Boletos da API de cobrança v2 do Banco do Brasil: o url é a base da API (…/cobrancas/v2), as respostas voltam como o banco as dá (JSON)
    /// </summary>
    public class BoletoBancoDoBrasil
    {
        /// <summary>
        /// The property names of the anonymous object below become the JSON field names, so
        /// renaming a parameter such as numeroConvenio also renames the field sent to the bank.
        /// </summary>
        public string IncluirBoleto(string url, string token, string gwDevAppKey, int numeroConvenio, int numeroCarteira, int numeroVariacaoCarteira, int codigoModalidade, string codigoAceite, int codigoTipoTitulo, string indicadorPermissaoRecebimentoParcial, string numeroTituloBeneficiario, string numeroTituloCliente, string indicadorPix, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // Keeps only the digits of the payer document: "123.456.789-01" becomes
                // "12345678901", which has 11 digits and gives tipoInscricao 1 below. A 14-digit
                // CNPJ, or a string of any other length, gives 2.
                string inscricao = new string(entidadeBoletoHibrido.CPF_CNPJ.Where(char.IsDigit).ToArray());

                // Both dates are written as two-digit day, two-digit month and four-digit year,
                // separated by dots. The amount is serialized as whatever numeric type VALOR has.
                string corpo = JsonConvert.SerializeObject(new
                {
                    numeroConvenio,
                    numeroCarteira,
                    numeroVariacaoCarteira,
                    codigoModalidade,
                    dataEmissao = entidadeBoletoHibrido.DATAEMISSAO.ToString("dd.MM.yyyy"),
                    dataVencimento = entidadeBoletoHibrido.DATAVENC.ToString("dd.MM.yyyy"),
                    valorOriginal = entidadeBoletoHibrido.VALOR,
                    codigoAceite,
                    codigoTipoTitulo,
                    indicadorPermissaoRecebimentoParcial,
                    numeroTituloBeneficiario,
                    numeroTituloCliente,
                    pagador = new
                    {
                        tipoInscricao = inscricao.Length == 11 ? 1 : 2,
                        numeroInscricao = inscricao,
                        nome = entidadeBoletoHibrido.NOME,
                        endereco = entidadeBoletoHibrido.END,
                        cep = entidadeBoletoHibrido.CEP,
                        cidade = entidadeBoletoHibrido.CIDADE,
                        bairro = entidadeBoletoHibrido.BAIRRO,
                        uf = entidadeBoletoHibrido.UF
                    },
                    indicadorPix
                });

                // The app key is escaped so characters such as '&' or '+' cannot break the query
                // string. status is filled but ignored.
                json = RequisicaoHttp.Enviar("POST", $"{url}/boletos?gw-dev-app-key={Uri.EscapeDataString(gwDevAppKey)}", RequisicaoHttp.Bearer(token), corpo, "application/json", null, out status);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; nothing is logged or wrapped here.
                throw;
            }

            return json;
        }

        /// <summary>
        /// Write-off: posts the body {"numeroConvenio": n} to
        /// /boletos/{numeroTituloCliente}/baixar, with the title number escaped into the path.
        /// </summary>
        public string BaixarBoleto(string url, string token, string gwDevAppKey, string numeroTituloCliente, int numeroConvenio)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = RequisicaoHttp.Enviar("POST", $"{url}/boletos/{Uri.EscapeDataString(numeroTituloCliente)}/baixar?gw-dev-app-key={Uri.EscapeDataString(gwDevAppKey)}",
                    RequisicaoHttp.Bearer(token), JsonConvert.SerializeObject(new { numeroConvenio }), "application/json", null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        /// <summary>
        /// Lists boletos with a GET and no body, so Enviar sets no content type. Agency and account
        /// are integers placed into the query as they are; only the situation filter and the app
        /// key are escaped.
        /// </summary>
        public string ListarBoletos(string url, string token, string gwDevAppKey, string indicadorSituacao, int agenciaBeneficiario, int contaBeneficiario)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = RequisicaoHttp.Enviar("GET", $"{url}/boletos?gw-dev-app-key={Uri.EscapeDataString(gwDevAppKey)}&indicadorSituacao={Uri.EscapeDataString(indicadorSituacao)}&agenciaBeneficiario={agenciaBeneficiario}&contaBeneficiario={contaBeneficiario}",
                    RequisicaoHttp.Bearer(token), null, null, null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        /// <summary>
        /// The parameter order differs from the other methods: token, then title number, then app
        /// key. Callers passing arguments by position must follow this order.
        /// </summary>
        public string ListarBoletoPorTituloDeCobranca(string url, string token, string numeroTituloCobranca, string gwDevAppKey, int numeroConvenio)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = RequisicaoHttp.Enviar("GET", $"{url}/boletos/{Uri.EscapeDataString(numeroTituloCobranca)}?gw-dev-app-key={Uri.EscapeDataString(gwDevAppKey)}&numeroConvenio={numeroConvenio}",
                    RequisicaoHttp.Bearer(token), null, null, null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }
    }
}
