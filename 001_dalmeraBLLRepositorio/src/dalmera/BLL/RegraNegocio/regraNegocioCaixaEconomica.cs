/*
 * Wraps the Caixa boleto client calls (token, issue, write-off, listing) and turns each raw reply
 * into a result entity or a file on disk. Each method creates its own TokenCaixaEconomica or
 * BoletoCaixaEconomica, so no state is shared between calls. The caller gets a token from
 * GerarToken and passes it, with the API key, to the other methods. Exceptions from the clients or
 * from JSON parsing are rethrown unchanged.
 */
using System;
using System.IO;
using dalmera.Bancos.Caixa;
using dalmera.Bancos.Caixa.Entidade;
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;
using Newtonsoft.Json;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioCaixaEconomica
    {
        /// <summary>
        /// Returns whatever TokenCaixaEconomica.GerarToken returns for these credentials and scope,
        /// with no parsing here.
        /// </summary>
        public string GerarToken(string url, string clientId, string clientSecret, string scope)
        {
            string retorno = string.Empty;
            TokenCaixaEconomica objToken = null;
            try
            {
                objToken = new TokenCaixaEconomica();
                retorno = objToken.GerarToken(url, clientId, clientSecret, scope);
            }
            catch (Exception)
            {
                throw;
            }
            return retorno;
        }

        /// <summary>
        /// Issues a boleto and maps the JSON reply into the result entity; an empty MENSAGEM in the
        /// result means success, and any other text means failure.
        /// </summary>
        public entidadeIncluirBoletosCaixaEconomica IncluirBoleto(string url, string token, string apiKey, int idBeneficiario, string cpfCnpjBeneficiario, string numeroDocumento, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string Mensagem = string.Empty;
            BoletoCaixaEconomica objBancoCaixa = null;
            IncluirBoletosResult incluirBoletosResult = null;
            entidadeIncluirBoletosCaixaEconomica entidadeIncluirBoletosCaixaEconomica = null;
            try
            {
                objBancoCaixa = new BoletoCaixaEconomica();
                incluirBoletosResult = new IncluirBoletosResult();
                entidadeIncluirBoletosCaixaEconomica = new entidadeIncluirBoletosCaixaEconomica();
                Mensagem = objBancoCaixa.IncluirBoleto(url, token, apiKey, idBeneficiario, cpfCnpjBeneficiario, numeroDocumento, entidadeBoletoHibrido);
                if (Mensagem != string.Empty)
                {
                    // A reply that is not valid JSON for IncluirBoletosResult throws here and
                    // reaches the caller through the rethrow.
                    incluirBoletosResult = JsonConvert.DeserializeObject<IncluirBoletosResult>(Mensagem);
                    // Success needs both the complementary data block and its QR code; a reply
                    // that parses but lacks either gets the failure message, and no partial data
                    // is copied.
                    if (incluirBoletosResult?.dados_complementares?.qrcode != null)
                    {
                        entidadeIncluirBoletosCaixaEconomica.MENSAGEM = string.Empty;
                        entidadeIncluirBoletosCaixaEconomica.CODIGOBARRANUMERICO = incluirBoletosResult.dados_complementares.codigo_barras;
                        entidadeIncluirBoletosCaixaEconomica.LINHADIGITAVEL = incluirBoletosResult.dados_complementares.linha_digitavel;
                        entidadeIncluirBoletosCaixaEconomica.QRCODEURL = incluirBoletosResult.dados_complementares.qrcode;
                        // nosso_numero is stored in the entity as text, whatever its type in the
                        // reply.
                        entidadeIncluirBoletosCaixaEconomica.NOSSONUMERO = Convert.ToString(incluirBoletosResult.dados_complementares.nosso_numero);
                    }
                    else
                    {
                        entidadeIncluirBoletosCaixaEconomica.MENSAGEM = "Problema ao gerar o Boleto da Caixa Economica";
                    }
                }
                else
                {
                    // An empty reply from the client gets the same failure text as a reply without
                    // a QR code.
                    entidadeIncluirBoletosCaixaEconomica.MENSAGEM = "Problema ao gerar o Boleto do Caixa Economica";
                }
            }
            catch (Exception)
            {
                throw;
            }
            return entidadeIncluirBoletosCaixaEconomica;
        }

        /// <summary>
        /// Writes off a boleto by its nosso número. STATUS is set to 200 only when the client
        /// answers exactly "OK"; otherwise STATUS keeps the entity's default and only MENSAGEM is
        /// set.
        /// </summary>
        public entidadeBaixarBoletosCaixaEconomica BaixarBoleto(string url, string token, string apiKey, int idBeneficiario, long nossoNumero)
        {
            string Mensagem = string.Empty;
            BoletoCaixaEconomica objBancoCaixa = null;
            entidadeBaixarBoletosCaixaEconomica entidadeBaixarBoletosCaixaEconomica = null;
            try
            {
                objBancoCaixa = new BoletoCaixaEconomica();
                entidadeBaixarBoletosCaixaEconomica = new entidadeBaixarBoletosCaixaEconomica();
                Mensagem = objBancoCaixa.BaixarBoleto(url, token, apiKey, idBeneficiario, nossoNumero);
                if (Mensagem == "OK")
                {
                    entidadeBaixarBoletosCaixaEconomica.MENSAGEM = "OK - boleto baixado com sucesso";
                    entidadeBaixarBoletosCaixaEconomica.STATUS = 200;
                }
                else
                {
                    entidadeBaixarBoletosCaixaEconomica.MENSAGEM = "NÃO OK - boleto não baixado com sucesso";
                }
            }
            catch (Exception)
            {
                throw;
            }
            return entidadeBaixarBoletosCaixaEconomica;
        }

        /// <summary>
        /// Fetches the boleto data for one nosso número and saves the raw reply as a JSON file
        /// under caminhoArquivo. It returns only the file name, not the full path, or an empty
        /// string when nothing was saved.
        /// </summary>
        public string ListarBoletos(string url, string token, string apiKey, int idBeneficiario, long nossoNumero, string caminhoArquivo)
        {
            string Mensagem = string.Empty;
            string nameJsonFile = string.Empty;
            BoletoCaixaEconomica objBancoCaixa = null;
            try
            {
                objBancoCaixa = new BoletoCaixaEconomica();
                Mensagem = objBancoCaixa.ListarBoletos(url, token, apiKey, idBeneficiario, nossoNumero);
                // Any reply that contains the text "erros" anywhere is treated as a failure and
                // discarded.
                Mensagem = Mensagem.Contains("erros") ? string.Empty : Mensagem;
                if (!string.IsNullOrEmpty(Mensagem))
                {
                    // The time parts are joined without padding, in the order millisecond, minute,
                    // hour, year, month, day. For example, nossoNumero 123 at 14:05 with
                    // millisecond 7 gives JSON_BOLETO_CAIXA_123_7514, followed by year, month and
                    // day, then ".json".
                    nameJsonFile = $"JSON_BOLETO_CAIXA_{nossoNumero}_" + $"{DateTime.Now.Millisecond}{DateTime.Now.Minute}{DateTime.Now.Hour}{DateTime.Now.Year}{DateTime.Now.Month}{DateTime.Now.Day}" + ".json";
                    var caminhoArquivoJson = Path.Combine(caminhoArquivo, nameJsonFile);
                    // If a file with that name already exists it is left untouched, yet its name
                    // is still returned.
                    if (!File.Exists(caminhoArquivoJson))
                    {
                        using (StreamWriter sw = File.CreateText(caminhoArquivoJson))
                        {
                            sw.WriteLine(Mensagem);
                        }
                    }
                }
                else
                {
                    nameJsonFile = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return nameJsonFile;
        }
    }
}
