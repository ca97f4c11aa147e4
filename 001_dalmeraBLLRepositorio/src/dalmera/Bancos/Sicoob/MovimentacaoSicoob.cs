/*
 * Wraps three calls to the Sicoob billing movement endpoints, each sent through ApiSicoob.Chamar
 * with the same token, client id, certificate path and password. The POST asks for a movement of
 * the contract's billing portfolio over a date range, and its response carries a
 * codigoSolicitacao. The two GETs take that code as a query parameter: one checks the request and
 * the other downloads one of its files by idArquivo. Each method returns the raw response body as
 * a string.
 */
using System;
using System.Net;
using dalmera.ENTIDADE;
using Newtonsoft.Json;

namespace dalmera.Bancos.Sicoob
{
    /// <summary>
    /// Movimentação da carteira de cobrança do Sicoob: solicitar, acompanhar a solicitação e baixar os arquivos gerados
    /// </summary>
    public class MovimentacaoSicoob
    {
        public string SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformado(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, entidadeRetornoSicoob entidadeRetornoSicoob)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // Dates go out as year-month-day with no time part, so any time of day on
                // DATAINICIO and DATAFIM is dropped; tipoMovimento is taken from CODIGOSITUACAO.
                string corpo = JsonConvert.SerializeObject(new
                {
                    numeroCliente = numeroContrato,
                    tipoMovimento = entidadeRetornoSicoob.CODIGOSITUACAO,
                    dataInicial = entidadeRetornoSicoob.DATAINICIO.ToString("yyyy-MM-dd"),
                    dataFinal = entidadeRetornoSicoob.DATAFIM.ToString("yyyy-MM-dd")
                });

                // Whatever body Chamar returns comes back unparsed, success or error alike; the
                // status it reports is not read here.
                json = ApiSicoob.Chamar("POST", url + "/boletos/movimentacoes", token, clientId, path, certificadoSenha, corpo, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        public string ConsultarSituacaoSolicitacaoMovimentacao(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int codigoSolicitacao)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // The query values are integers, so they go into the URL without escaping; a
                // trailing slash on url would give a double slash before boletos.
                json = ApiSicoob.Chamar("GET", $"{url}/boletos/movimentacoes?numeroCliente={numeroContrato}&codigoSolicitacao={codigoSolicitacao}",
                    token, clientId, path, certificadoSenha, null, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        public string DownloadArquivoMovimentacao(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int codigoSolicitacao, int idArquivo)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                json = ApiSicoob.Chamar("GET", $"{url}/boletos/movimentacoes/download?numeroCliente={numeroContrato}&codigoSolicitacao={codigoSolicitacao}&idArquivo={idArquivo}",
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
