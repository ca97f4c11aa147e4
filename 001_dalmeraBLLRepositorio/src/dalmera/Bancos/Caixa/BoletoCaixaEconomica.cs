/*
 * Registers, writes off and looks up boletos in the Caixa charge API. Every call goes to a path
 * under /beneficiarios/{idBeneficiario} with headers from Cabecalhos. The methods differ in what
 * they make of the HTTP status: registration hides error bodies, write-off turns success into
 * "OK", and lookup returns the body as is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using dalmera.ENTIDADE;
using Newtonsoft.Json;

namespace dalmera.Bancos.Caixa
{
    /// <summary>
    /// Boletos da API de cobrança da Caixa Econômica Federal: o url é a base da API, o token vai como Bearer e a chave no cabeçalho apikey
    /// </summary>
    public class BoletoCaixaEconomica
    {
        /// <summary>
        /// The payer and the registration data are nested under dados_cadastrais. Dates are
        /// year-month-day with dashes, and the payer document keeps only its digits.
        /// </summary>
        public string IncluirBoleto(string url, string token, string apiKey, int idBeneficiario, string cpfCnpjBeneficiario, string numeroDocumento, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                string corpo = JsonConvert.SerializeObject(new
                {
                    dados_cadastrais = new
                    {
                        cpf_cnpj_beneficiario = cpfCnpjBeneficiario,
                        numero_documento = numeroDocumento,
                        data_emissao = entidadeBoletoHibrido.DATAEMISSAO.ToString("yyyy-MM-dd"),
                        data_vencimento = entidadeBoletoHibrido.DATAVENC.ToString("yyyy-MM-dd"),
                        valor = entidadeBoletoHibrido.VALOR,
                        pagador = new
                        {
                            cpf_cnpj = new string(entidadeBoletoHibrido.CPF_CNPJ.Where(char.IsDigit).ToArray()),
                            nome = entidadeBoletoHibrido.NOME,
                            endereco = new
                            {
                                logradouro = entidadeBoletoHibrido.END,
                                bairro = entidadeBoletoHibrido.BAIRRO,
                                cidade = entidadeBoletoHibrido.CIDADE,
                                uf = entidadeBoletoHibrido.UF,
                                cep = entidadeBoletoHibrido.CEP
                            }
                        }
                    }
                });

                json = RequisicaoHttp.Enviar("POST", $"{url}/beneficiarios/{idBeneficiario}/boletos", Cabecalhos(token, apiKey), corpo, "application/json", null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            // Returns the body only for 2xx statuses. Any other status, e.g. 400 with an error
            // description, gives an empty string, so the reason for a refusal is not passed back.
            return (int)status >= 200 && (int)status < 300 ? json : string.Empty;
        }

        /// <summary>
        /// The write-off sends an empty string as the body, so Enviar still writes a zero-byte body
        /// with a JSON content type, unlike a null body.
        /// </summary>
        public string BaixarBoleto(string url, string token, string apiKey, int idBeneficiario, long nossoNumero)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = RequisicaoHttp.Enviar("POST", $"{url}/beneficiarios/{idBeneficiario}/boletos/{nossoNumero}/baixa", Cabecalhos(token, apiKey), string.Empty, "application/json", null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            // The result is the literal "OK" for any 2xx status. Otherwise it is the bank's error
            // body, so callers must compare against "OK" rather than parse.
            return (int)status >= 200 && (int)status < 300 ? "OK" : json;
        }

        /// <summary>
        /// The lookup returns the body whatever the status.
        /// </summary>
        public string ListarBoletos(string url, string token, string apiKey, int idBeneficiario, long nossoNumero)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = RequisicaoHttp.Enviar("GET", $"{url}/beneficiarios/{idBeneficiario}/boletos/{nossoNumero}", Cabecalhos(token, apiKey), null, null, null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        /// <summary>
        /// Builds a new dictionary on each call, holding the Bearer Authorization header plus
        /// apikey. Each request therefore gets its own header set.
        /// </summary>
        private Dictionary<string, string> Cabecalhos(string token, string apiKey)
        {
            Dictionary<string, string> cabecalhos = RequisicaoHttp.Bearer(token);

            cabecalhos.Add("apikey", apiKey);

            return cabecalhos;
        }
    }
}
