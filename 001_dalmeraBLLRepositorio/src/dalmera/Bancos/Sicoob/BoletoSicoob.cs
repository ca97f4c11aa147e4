/*
 * Registers, writes off and looks up Sicoob boletos. Each call goes through ApiSicoob.Chamar,
 * which loads the client certificate from the file path and password on every call and sends the
 * token as Bearer plus the client_id header. The contract number is sent as numeroCliente and the
 * modality as codigoModalidade in each request. Write-off and lookup identify the boleto by the
 * entity's NOSSONUMERO.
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
    /// Boletos da API de cobrança bancária do Sicoob: o url é a base da API (…/cobranca-bancaria/v3)
    /// </summary>
    public class BoletoSicoob
    {
        /// <summary>
        /// Field names come from the anonymous object, so numeroContrato, modalidade and
        /// especieDocumento are renamed to the bank's names here, while the other parameters keep
        /// theirs. gerarPdf is always false, so no PDF is requested. seuNumero is the invoice
        /// number formatted with the invariant culture, and dates are year-month-day with dashes.
        /// </summary>
        public string IncluirBoleto(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int modalidade, int numeroContaCorrente,
            string especieDocumento, int tipoDesconto, int tipoMulta, int tipoJurosMora, int numeroParcela, int identificacaoEmissaoBoleto, int identificacaoDistribuicaoBoleto, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                string corpo = JsonConvert.SerializeObject(new
                {
                    numeroCliente = numeroContrato,
                    codigoModalidade = modalidade,
                    numeroContaCorrente,
                    codigoEspecieDocumento = especieDocumento,
                    dataEmissao = entidadeBoletoHibrido.DATAEMISSAO.ToString("yyyy-MM-dd"),
                    seuNumero = entidadeBoletoHibrido.NUMNF.ToString(CultureInfo.InvariantCulture),
                    identificacaoEmissaoBoleto,
                    identificacaoDistribuicaoBoleto,
                    valor = entidadeBoletoHibrido.VALOR,
                    dataVencimento = entidadeBoletoHibrido.DATAVENC.ToString("yyyy-MM-dd"),
                    tipoDesconto,
                    tipoMulta,
                    tipoJurosMora,
                    numeroParcela,
                    pagador = new
                    {
                        numeroCpfCnpj = new string(entidadeBoletoHibrido.CPF_CNPJ.Where(char.IsDigit).ToArray()),
                        nome = entidadeBoletoHibrido.NOME,
                        endereco = entidadeBoletoHibrido.END,
                        bairro = entidadeBoletoHibrido.BAIRRO,
                        cidade = entidadeBoletoHibrido.CIDADE,
                        cep = entidadeBoletoHibrido.CEP,
                        uf = entidadeBoletoHibrido.UF,
                        email = entidadeBoletoHibrido.EMAIL
                    },
                    gerarPdf = false
                });

                // The body of the reply is returned whatever the status, so error messages arrive
                // in the same JSON shape callers parse for success.
                json = ApiSicoob.Chamar("POST", url + "/boletos", token, clientId, path, certificadoSenha, corpo, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        /// <summary>Devolve o status HTTP da resposta ("NoContent" quando o boleto foi baixado)</summary>
        public string BaixarBoleto(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int modalidade, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            HttpStatusCode status;

            try
            {
                // The boleto is identified in the path by NOSSONUMERO, and the reply body is
                // discarded.
                ApiSicoob.Chamar("PATCH", $"{url}/boletos/{entidadeBoletoHibrido.NOSSONUMERO}/baixar", token, clientId, path, certificadoSenha,
                    JsonConvert.SerializeObject(new { numeroCliente = numeroContrato, codigoModalidade = modalidade }), out status);
            }
            catch (Exception)
            {
                throw;
            }

            // Returns the enum name of the status, e.g. "NoContent" for 204 or "BadRequest" for
            // 400. A code with no enum name comes back as its digits.
            return status.ToString();
        }

        public string ConsultarBoleto(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int modalidade, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // A GET with a null body, so no content type is sent. The boleto is selected by
                // contract, modality and NOSSONUMERO in the query.
                json = ApiSicoob.Chamar("GET", $"{url}/boletos?numeroCliente={numeroContrato}&codigoModalidade={modalidade}&nossoNumero={entidadeBoletoHibrido.NOSSONUMERO}",
                    token, clientId, path, certificadoSenha, null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }
    }
}
