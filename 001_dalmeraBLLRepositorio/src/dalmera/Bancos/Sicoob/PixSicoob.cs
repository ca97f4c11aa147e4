/*
 * Drives due-date Pix charges through the Sicoob API, each one addressed at url/cobv/ plus the
 * entity's TXID. IncluirPix creates the charge with PUT. AlterarPix and BaixarPix each build a
 * JSON body and hand it to Revisar, which sends a PATCH and reduces an HTTP 200 to the string OK.
 * ConsultarPixPorData lists charges for a period with GET. Creation and listing return the raw
 * response body.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using dalmera.ENTIDADE;
using Newtonsoft.Json;

namespace dalmera.Bancos.Sicoob
{
    /// <summary>
    /// Cobranças Pix com vencimento (cobv) da API Pix do Sicoob: o url é a base da API (…/pix/api/v2), o txid identifica a cobrança
    /// </summary>
    public class PixSicoob
    {
        public string IncluirPix(string token, string clientId, string path, string certificadoSenha, string url, entidadePix entidadePix)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // Keeps only the digits of the CPF or CNPJ, so a masked value such as
                // ###.###.###-## becomes its 11 bare digits; a null CPFCNPJ throws here.
                string documento = new string(entidadePix.CPFCNPJ.Where(char.IsDigit).ToArray());

                // Exactly 11 digits make the debtor a cpf, and any other length, 14 or even zero,
                // makes it a cnpj; the cast to object gives the two anonymous types a common type
                // for the conditional. VALOR is written with two decimals and a dot whatever the
                // thread culture, so 1234.5 goes out as 1234.50, with no thousands separator.
                string corpo = JsonConvert.SerializeObject(new
                {
                    calendario = new { dataDeVencimento = entidadePix.DATAVENCIMENTO.ToString("yyyy-MM-dd") },
                    devedor = documento.Length == 11 ? (object)new { cpf = documento, nome = entidadePix.NOME } : new { cnpj = documento, nome = entidadePix.NOME },
                    valor = new { original = entidadePix.VALOR.ToString("0.00", CultureInfo.InvariantCulture) },
                    chave = entidadePix.CHAVEPIX
                });

                json = ApiSicoob.Chamar("PUT", $"{url}/cobv/{entidadePix.TXID}", token, clientId, path, certificadoSenha, corpo, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        /// <summary>"OK" quando o Sicoob aceitou o novo valor e vencimento; senão, a resposta dele</summary>
        public string AlterarPix(string token, string clientId, string path, string certificadoSenha, string url, entidadePix entidadePix)
        {
            // Only the due date and amount go in the body, in the same formats IncluirPix uses.
            string corpo = JsonConvert.SerializeObject(new
            {
                calendario = new { dataDeVencimento = entidadePix.DATAVENCIMENTO.ToString("yyyy-MM-dd") },
                valor = new { original = entidadePix.VALOR.ToString("0.00", CultureInfo.InvariantCulture) }
            });

            return Revisar(token, clientId, path, certificadoSenha, url, entidadePix, corpo);
        }

        /// <summary>"OK" quando o Sicoob aceitou o novo status (REMOVIDA_PELO_USUARIO_RECEBEDOR); senão, a resposta dele</summary>
        public string BaixarPix(string token, string clientId, string path, string certificadoSenha, string url, string status, entidadePix entidadePix)
        {
            // The anonymous type takes its property name from the parameter, so the body is
            // {"status": value}.
            return Revisar(token, clientId, path, certificadoSenha, url, entidadePix, JsonConvert.SerializeObject(new { status }));
        }

        public string ConsultarPixPorData(string token, string clientId, string path, string certificadoSenha, string url, DateTime dataInicio, DateTime dataFim, string status, int paginacao)
        {
            string json = string.Empty;
            HttpStatusCode statusHttp;

            try
            {
                // Both dates are converted to UTC, with an unspecified-kind DateTime treated as
                // local, and written in ISO form ending in Z, then escaped. On a machine at UTC-3,
                // 08:00 local becomes T11:00:00Z and is sent as T11%3A00%3A00Z. paginaAtual
                // selects the page, and a null status throws in EscapeDataString.
                json = ApiSicoob.Chamar("GET", $"{url}/cobv?inicio={Uri.EscapeDataString(dataInicio.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"))}"
                    + $"&fim={Uri.EscapeDataString(dataFim.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"))}&status={Uri.EscapeDataString(status)}&paginacao.paginaAtual={paginacao}",
                    token, clientId, path, certificadoSenha, null, out statusHttp);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        private string Revisar(string token, string clientId, string path, string certificadoSenha, string url, entidadePix entidadePix, string corpo)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = ApiSicoob.Chamar("PATCH", $"{url}/cobv/{entidadePix.TXID}", token, clientId, path, certificadoSenha, corpo, out status);
            }
            catch (Exception)
            {
                throw;
            }

            // Only status 200 yields OK; any other status, other 2xx codes included, returns the
            // body so the caller can read the message.
            return status == HttpStatusCode.OK ? "OK" : json;
        }
    }
}
