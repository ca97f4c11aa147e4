/*
 * Wraps the Banco do Brasil helpers from dalmera.Bancos.BancoDoBrasil so that each business call
 * creates a new helper, passes its arguments through unchanged and turns the raw reply into a
 * string or result entity. The class has no fields. The token string that GerarToken returns has
 * to be kept by the caller and passed back into the boleto methods. JSON replies are parsed with
 * Newtonsoft.Json, and failures are reported through the entity's MENSAGEM (and STATUS for
 * BaixarBoleto), while every exception is rethrown unchanged. ListarBoletos saves its reply to
 * disk and returns only the file name, and GerarPix builds a Pix string from the tail of a
 * barcode.
 */
using dalmera.Bancos.BancoDoBrasil;
using dalmera.Bancos.BancoDoBrasil.Entidade;
using dalmera.ENTIDADE;
using Newtonsoft.Json;
using System;
using System.IO;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioBancoDoBrasil
    {
        /// <summary>
        /// Returns string.Empty when valorTotal is zero or negative, with no call to
        /// regraNegocioPIX. Otherwise the Pix identification comes from the barcode and the amount
        /// is sent as text with a dot as the decimal mark.
        /// </summary>
        public string GerarPix(double valorTotal, string codigoDeBarras, string chavePix, string nomeEmpresa, string cidadeEmpresa)
        {
            regraNegocioPIX regraNegocioPIX = null;
            string pix = string.Empty;

            try
            {
                regraNegocioPIX = new regraNegocioPIX();

                if (valorTotal > 0.00)
                {
                    string identificacaoPix = string.Empty;

                    // Takes the last 25 characters: for a 44-character barcode the start index is
                    // 44 - 25 = 19, so characters 19 to 43 are used. A barcode shorter than 25
                    // characters makes Substring throw ArgumentOutOfRangeException.
                    identificacaoPix = codigoDeBarras.Substring(codigoDeBarras.Length - 25, 25);

                    // Convert.ToString uses the current culture, so under pt-BR 150.5 becomes
                    // "150,5", and the Replace turns it into "150.5". The value is not padded to
                    // two decimals, so 150.5 is sent as "150.5" and not "150.50".
                    pix = regraNegocioPIX.GerarPix(chavePix, nomeEmpresa, cidadeEmpresa, Convert.ToString(valorTotal).Replace(",", "."), identificacaoPix);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so this catch adds no
                // handling of its own. The same pattern appears in every method of this class.
                throw;
            }

            return pix;
        }

        /// <summary>
        /// Returns whatever TokenBancoDoBrasil.GerarToken produces for the given url and basic
        /// credential string, with no check or change.
        /// </summary>
        public string GerarToken(string url, string basic)
        {
            string token = string.Empty;
            TokenBancoDoBrasil tokenBancoDoBrasil = null;

            try
            {
                tokenBancoDoBrasil = new TokenBancoDoBrasil();

                token = tokenBancoDoBrasil.GerarToken(url, basic);
            }
            catch (Exception)
            {
                throw;
            }

            return token;
        }

        /// <summary>
        /// Forwards every argument, in the same order, to BoletoBancoDoBrasil.IncluirBoleto. On
        /// success MENSAGEM is string.Empty and the barcode, digitable line and QR fields are
        /// filled in. On failure MENSAGEM holds a fixed text and those fields keep their defaults,
        /// so callers should test MENSAGEM for emptiness.
        /// </summary>
        public entidadeIncluirBoletosBancoDoBrasil IncluirBoleto(string url, string token, string gwDevAppKey, int numeroConvenio, int numeroCarteira, int numeroVariacaoCarteira, int codigoModalidade, string codigoAceite, int codigoTipoTitulo, string indicadorPermissaoRecebimentoParcial, string numeroTituloBeneficiario, string numeroTituloCliente, string indicadorPix, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string jsonString = string.Empty;
            BoletoBancoDoBrasil boletoBancoDoBrasil = null;
            IncluirBoletosResult incluirBoletosResult = null;
            entidadeIncluirBoletosBancoDoBrasil entidadeIncluirBoletosBancoDoBrasil = null;

            try
            {
                boletoBancoDoBrasil = new BoletoBancoDoBrasil();
                incluirBoletosResult = new IncluirBoletosResult();
                entidadeIncluirBoletosBancoDoBrasil = new entidadeIncluirBoletosBancoDoBrasil();

                jsonString = boletoBancoDoBrasil.IncluirBoleto(url, token, gwDevAppKey, numeroConvenio, numeroCarteira, numeroVariacaoCarteira, codigoModalidade, codigoAceite, codigoTipoTitulo, indicadorPermissaoRecebimentoParcial, numeroTituloBeneficiario, numeroTituloCliente, indicadorPix, entidadeBoletoHibrido);

                // Only the exact empty string counts as "no reply" here. Any other text, including
                // whitespace, goes on to the parser.
                if (jsonString != string.Empty)
                {
                    incluirBoletosResult = JsonConvert.DeserializeObject<IncluirBoletosResult>(jsonString);

                    // Success is decided by whether the reply has a qrCode object, not by any
                    // status code. A parsed reply without qrCode is reported with the same message
                    // as an empty reply.
                    if(incluirBoletosResult.qrCode != null)
                    {
                        entidadeIncluirBoletosBancoDoBrasil.MENSAGEM = string.Empty;
                        entidadeIncluirBoletosBancoDoBrasil.CODIGOBARRANUMERICO = incluirBoletosResult.codigoBarraNumerico;
                        entidadeIncluirBoletosBancoDoBrasil.LINHADIGITAVEL = incluirBoletosResult.linhaDigitavel;
                        // The EMV payload string of the QR code is stored in QRCODEURL as it is.
                        entidadeIncluirBoletosBancoDoBrasil.QRCODEURL = incluirBoletosResult.qrCode.emv;
                    } 
                    else
                    {
                        entidadeIncluirBoletosBancoDoBrasil.MENSAGEM = "Problema ao gerar o Boleto do Banco do Brasil";
                    }
                }
                else
                {
                    entidadeIncluirBoletosBancoDoBrasil.MENSAGEM = "Problema ao gerar o Boleto do Banco do Brasil";
                }
            }
            catch (Exception)
            {
                throw;
            }

            return entidadeIncluirBoletosBancoDoBrasil;
        }

        /// <summary>
        /// STATUS here is set locally from the parsed body, not taken from an HTTP response, and
        /// MENSAGEM is chosen from STATUS.
        /// </summary>
        public entidadeBaixarBoletosBancoDoBrasil BaixarBoleto(string url, string token, string gwDevAppKey, string numeroTituloCliente, int numeroConvenio)
        {
            string jsonString = string.Empty;
            BoletoBancoDoBrasil boletoBancoDoBrasil = null;
            BaixarBoletosResult incluirBoletosResult = null;
            entidadeBaixarBoletosBancoDoBrasil entidadeBancoDoBrasil = null;

            try
            {
                boletoBancoDoBrasil = new BoletoBancoDoBrasil();
                incluirBoletosResult = new BaixarBoletosResult();
                entidadeBancoDoBrasil = new entidadeBaixarBoletosBancoDoBrasil();

                jsonString = boletoBancoDoBrasil.BaixarBoleto(url, token, gwDevAppKey, numeroTituloCliente, numeroConvenio);

                // Unlike IncluirBoleto and ListarBoletoPorTituloDeCobranca, this method has no
                // empty-reply check, so the reply always goes straight to the parser.
                incluirBoletosResult = JsonConvert.DeserializeObject<BaixarBoletosResult>(jsonString);

                // 200 when numeroContratoCobranca is present and not blank, otherwise 401. For
                // example, a reply lacking that field, or with it as "  ", yields 401.
                entidadeBancoDoBrasil.STATUS = !string.IsNullOrWhiteSpace(incluirBoletosResult.numeroContratoCobranca) ? 200 : 401;

                if (entidadeBancoDoBrasil.STATUS == 200)
                {
                    entidadeBancoDoBrasil.MENSAGEM = "OK - boleto baixado com sucesso";
                }
                else
                {
                    entidadeBancoDoBrasil.MENSAGEM = "NÃO OK - boleto não baixado com sucesso";
                }
            }
            catch (Exception)
            {
                throw;
            }

            return entidadeBancoDoBrasil;
        }

        /// <summary>
        /// Returns the name of the file the listing was saved to, without the folder, or
        /// string.Empty when the reply was empty or reported errors. The caller joins the name with
        /// caminhoArquivo again to read the file.
        /// </summary>
        public string ListarBoletos(string url, string token, string gwDevAppKey, string indicadorSituacao, int agenciaBeneficiario, int contaBeneficiario, string caminhoArquivo)
        {
            string json = string.Empty;
            string jsonFileName = string.Empty;
            BoletoBancoDoBrasil boletoBancoDoBrasil = null;

            try
            {
                boletoBancoDoBrasil = new BoletoBancoDoBrasil();

                jsonFileName = boletoBancoDoBrasil.ListarBoletos(url, token, gwDevAppKey, indicadorSituacao, agenciaBeneficiario, contaBeneficiario);

                // Any reply containing the substring "erros" anywhere is treated as failure, which
                // clears the name so that nothing is written.
                jsonFileName = jsonFileName.Contains("erros") ? string.Empty : jsonFileName;

                if (!string.IsNullOrEmpty(jsonFileName))
                {
                    // The prefix is JSON_EMSER_BOLETO_ only when indicadorSituacao is exactly "A",
                    // and JSON_BOLETO_ otherwise. The suffix concatenates millisecond, minute,
                    // hour, year, month and day with no padding, each read from a separate
                    // DateTime.Now call. For example, millisecond 7, minute 5 and hour 9 start the
                    // suffix with "759".
                    string monthName = indicadorSituacao == "A" ? $"JSON_EMSER_BOLETO_{DateTime.Now.Millisecond}{DateTime.Now.Minute}{DateTime.Now.Hour}{DateTime.Now.Year}{DateTime.Now.Month}{DateTime.Now.Day}.json" : $"JSON_BOLETO_{DateTime.Now.Millisecond}{DateTime.Now.Minute}{DateTime.Now.Hour}{DateTime.Now.Year}{DateTime.Now.Month}{DateTime.Now.Day}.json";
                    string fileCaminhoAbsoluto = Path.Combine(caminhoArquivo, monthName);

                    // Because the parts are unpadded, different moments can give the same name:
                    // millisecond 12 with minute 3 and millisecond 1 with minute 23 both start
                    // with "123". If a file of that name already exists, nothing is written but
                    // the name is still returned.
                    if (!File.Exists(fileCaminhoAbsoluto))
                    {
                        using (StreamWriter sw = File.CreateText(fileCaminhoAbsoluto))
                        {
                            // File.CreateText writes UTF-8, and WriteLine adds a line break after
                            // the JSON text.
                            sw.WriteLine(jsonFileName);
                        }
                    }

                    json = monthName;
                }
                else
                {
                    json = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }

        /// <summary>
        /// The argument order (numeroTituloCobranca before gwDevAppKey) differs from the other
        /// methods and is passed through to BoletoBancoDoBrasil in that same order.
        /// </summary>
        public entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil ListarBoletoPorTituloDeCobranca(string url, string token, string numeroTituloCobranca, string gwDevAppKey, int numeroConvenio)
        {
            string jsonString = string.Empty;
            BoletoBancoDoBrasil boletoBancoDoBrasil = null;
            ListarBoletoPorTituloDeCobrancaResult listarBoletoPorTituloDeCobrancaResult = null;
            entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil = null;

            try
            {
                boletoBancoDoBrasil = new BoletoBancoDoBrasil();
                listarBoletoPorTituloDeCobrancaResult = new ListarBoletoPorTituloDeCobrancaResult();
                entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil = new entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil();

                jsonString = boletoBancoDoBrasil.ListarBoletoPorTituloDeCobranca(url, token, numeroTituloCobranca, gwDevAppKey, numeroConvenio);

                if (jsonString != string.Empty)
                {
                    listarBoletoPorTituloDeCobrancaResult = JsonConvert.DeserializeObject<ListarBoletoPorTituloDeCobrancaResult>(jsonString);

                    // "OK" means only that the reply carries a non-blank dataRecebimentoTitulo. An
                    // empty reply and a title with no receipt date both produce "NÃO OK", with
                    // DATARECEBIMENTOTITULO left at its default.
                    if (!string.IsNullOrWhiteSpace(listarBoletoPorTituloDeCobrancaResult.dataRecebimentoTitulo))
                    {
                        entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil.MENSAGEM = "OK";
                        entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil.DATARECEBIMENTOTITULO = listarBoletoPorTituloDeCobrancaResult.dataRecebimentoTitulo;
                    }
                    else
                    {
                        entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil.MENSAGEM = "NÃO OK";
                    }
                }
                else
                {
                    entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil.MENSAGEM = "NÃO OK";
                }
            }
            catch (Exception)
            {
                throw;
            }

            return entidadeListarBoletoPorTituloDeCobrancaBancoDoBrasil;
        }
    }
}
