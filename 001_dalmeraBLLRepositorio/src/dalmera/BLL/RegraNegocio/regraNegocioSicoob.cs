/*
 * Wraps the Sicoob banking helpers (token, boleto, movimentação and Pix) behind a business-rule
 * layer. Each method creates a fresh helper, passes the caller's credentials (token, clientId,
 * certificate path and password, URL) straight through, and receives the raw response as a string.
 * Where the response is JSON, it is deserialized with Newtonsoft.Json and its fields are copied
 * into an entity with MENSAGEM and sometimes STATUS set. Other responses are compared against
 * fixed status words. The class keeps no state between calls, so the token from GerarToken must be
 * passed in again on each later call. Every method rethrows helper exceptions unchanged.
 */
using System;
using System.Data.SqlClient;
using dalmera.ENTIDADE;

using System.Security.Cryptography.X509Certificates;
using System.IO;
using Newtonsoft.Json;
using dalmera.Bancos.Sicoob;
using dalmera.Bancos.Sicoob.Entidade;

namespace dalmera.BLL.RegraNegocio
{
    /// <summary>
    /// The class has no fields and every method builds its own helper objects, so one instance can
    /// be shared or recreated freely without calls affecting each other.
    /// </summary>
    public class regraNegocioSicoob
    {
        /// <summary>
        /// Returns whatever TokenSicoob.GerarToken produces, unchanged; the other methods expect
        /// this value as their token argument.
        /// </summary>
        public string GerarToken(string url, string clientId, string path, string certificadoSenha, string trustedServerCertPath,
            string typeScope)
        {
            string retorno = string.Empty;
            TokenSicoob tokenSicoob = null;

            try
            {
                tokenSicoob = new TokenSicoob();
                retorno = tokenSicoob.GerarToken(url, clientId, path, certificadoSenha, trustedServerCertPath, typeScope);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace intact, so this catch adds
                // nothing and any helper failure reaches the caller. Every method below repeats
                // this pattern, so its result entity is only returned when the helper call and
                // parsing complete.
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Registers a boleto and reduces the JSON reply to an entity whose STATUS is set here (200
        /// for success, 500 otherwise) rather than taken from the HTTP response, with MENSAGEM
        /// carrying the reason on failure.
        /// </summary>
        public entidadeIncluirBoletosSicoob IncluirBoleto(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int modalidade, int numeroContaCorrente,
            string especieDocumento, int tipoDesconto, int tipoMulta, int tipoJurosMora, int numeroParcela, int identificacaoEmissaoBoleto, int identificacaoDistribuicaoBoleto, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string resultado = string.Empty;
            BoletoSicoob boletoSicoob = null;
            IncluirBoletosResult incluirBoleto = null;
            entidadeIncluirBoletosSicoob entidadeRetorno = null;

            try
            {
                boletoSicoob = new BoletoSicoob();
                incluirBoleto = new IncluirBoletosResult();
                entidadeRetorno = new entidadeIncluirBoletosSicoob();

                resultado = boletoSicoob.IncluirBoleto(token, clientId, path, certificadoSenha, url, numeroContrato,
                   modalidade, numeroContaCorrente, especieDocumento, tipoDesconto, tipoMulta, tipoJurosMora, numeroParcela,
                   identificacaoEmissaoBoleto, identificacaoDistribuicaoBoleto, entidadeBoletoHibrido);

                // A reply that is null, empty or only whitespace skips deserialization and goes to
                // the empty-response branch below.
                if (!String.IsNullOrWhiteSpace(resultado))
                {
                    incluirBoleto = JsonConvert.DeserializeObject<IncluirBoletosResult>(resultado);

                    // Error messages take priority: if the reply carries any mensagens entry, it
                    // is treated as a failure even if a resultado is also present. Only the first
                    // message's text is kept, so a reply with three messages reports only the
                    // first.
                    if (incluirBoleto?.mensagens != null && incluirBoleto.mensagens.Count > 0)
                    {
                        // API retornou erro
                        entidadeRetorno.STATUS = 500;
                        entidadeRetorno.MENSAGEM = incluirBoleto.mensagens[0].mensagem;
                    }
                    else if (incluirBoleto?.resultado?.qrCode != null)
                    {
                        // Sucesso: resultado populado
                        entidadeRetorno.STATUS = 200;
                        entidadeRetorno.CODIGOBARRAS = incluirBoleto.resultado.codigoBarras;
                        entidadeRetorno.LINHADIGITAVEL = incluirBoleto.resultado.linhaDigitavel;
                        entidadeRetorno.QRCODE = incluirBoleto.resultado.qrCode;
                        // nossoNumero is converted to text here because the entity stores it as a
                        // string.
                        entidadeRetorno.NOSSONUMERO = incluirBoleto.resultado.nossoNumero.ToString();
                        entidadeRetorno.MENSAGEM = string.Empty;
                    }
                    else
                    {
                        // Resposta inesperada
                        entidadeRetorno.STATUS = 500;
                        entidadeRetorno.MENSAGEM = "Problema ao gerar o Boleto do Sicoob (resposta inesperada).";
                    }
                }
                else
                {
                    entidadeRetorno.STATUS = 500;
                    entidadeRetorno.MENSAGEM = "Erro desconhecido ao gerar o Boleto do Sicoob (resposta vazia).";
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Cancels (baixa) a boleto. No STATUS is set; success is reported only through the
        /// MENSAGEM text.
        /// </summary>
        public entidadeBaixarBoletosSicoob BaixarBoleto(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int modalidade, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string resultado = string.Empty;
            BoletoSicoob boletoSicoob = null;
            entidadeBaixarBoletosSicoob entidadeRetorno = null;

            try
            {
                boletoSicoob = new BoletoSicoob();
                entidadeRetorno = new entidadeBaixarBoletosSicoob();

                resultado = boletoSicoob.BaixarBoleto(token, clientId, path, certificadoSenha, url, numeroContrato,
                   modalidade, entidadeBoletoHibrido);

                // Success requires the helper to return exactly "NoContent", compared
                // case-sensitively; any other text, including an empty string, counts as failure.
                if (resultado == "NoContent")
                {
                    entidadeRetorno.MENSAGEM = "OK - boleto baixado com sucesso";
                }
                else
                {
                    entidadeRetorno.MENSAGEM = "Ocorreu algum problema ao baixar o boleto.";
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Looks up a boleto's situation. SITUACAOBOLETO is filled only on success, and both
        /// failure paths set the same MENSAGEM, so callers cannot tell an empty reply from an
        /// unparseable one.
        /// </summary>
        public entidadeConsultarBoletosSicoob ConsultarBoleto(string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int modalidade, entidadeBoletoHibrido entidadeBoletoHibrido)
        {
            string resultado = string.Empty;
            BoletoSicoob boletoSicoob = null;
            ConsultarBoletosResult consultarBoleto = null;
            entidadeConsultarBoletosSicoob entidadeRetorno = null;

            try
            {
                boletoSicoob = new BoletoSicoob();
                consultarBoleto = new ConsultarBoletosResult();
                entidadeRetorno = new entidadeConsultarBoletosSicoob();

                resultado = boletoSicoob.ConsultarBoleto(token, clientId, path, certificadoSenha, url, numeroContrato,
                   modalidade, entidadeBoletoHibrido);

                if (!string.IsNullOrEmpty(resultado))
                {
                    consultarBoleto = JsonConvert.DeserializeObject<ConsultarBoletosResult>(resultado);

                    
                    
                    // The null-conditional chain sends three cases to the failure branch: a null
                    // deserialization result, a missing resultado, and an empty or null
                    // situacaoBoleto.
                    if (!string.IsNullOrEmpty(consultarBoleto?.resultado?.situacaoBoleto))
                    {
                        entidadeRetorno.MENSAGEM = string.Empty;
                        entidadeRetorno.SITUACAOBOLETO = consultarBoleto.resultado.situacaoBoleto;
                    }
                    else
                    {
                        entidadeRetorno.MENSAGEM = "Problema ao consultar o Boleto do Sicoob";
                    }

                }
                else
                {
                    entidadeRetorno.MENSAGEM = "Problema ao consultar o Boleto do Sicoob";
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Asks Sicoob to prepare a movimentação (registered-portfolio movement) file for the
        /// contract. The request details come from entidadeRetornoSicoob, which is forwarded
        /// untouched.
        /// </summary>
        public entidadeSolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoSicoob SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformado(
            string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, entidadeRetornoSicoob entidadeRetornoSicoob)
        {
            string resultado = string.Empty;
            MovimentacaoSicoob movimentacaoSicoob = null;
            SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoResult movimentacaoBoleto = null;
            entidadeSolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoSicoob entidadeRetorno = null;

            try
            {
                movimentacaoSicoob = new MovimentacaoSicoob();
                movimentacaoBoleto = new SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoResult();
                entidadeRetorno = new entidadeSolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoSicoob();

                resultado = movimentacaoSicoob.SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformado(token, clientId, path, certificadoSenha, url, numeroContrato, entidadeRetornoSicoob);

                movimentacaoBoleto = JsonConvert.DeserializeObject<SolicitarMovimentacaoCarteiraCobrancaRegistradaBeneficiarioInformadoResult>(resultado);

                // When resultado is missing, the entity comes back with an empty message and
                // CODIGOSOLICITACAO 0. That code is what a caller can test to detect failure,
                // since no STATUS is set.
                if (movimentacaoBoleto?.resultado != null)
                {
                    entidadeRetorno.MENSAGEM = movimentacaoBoleto.resultado.mensagem;
                    entidadeRetorno.CODIGOSOLICITACAO = movimentacaoBoleto.resultado.codigoSolicitacao;
                }
                else
                {
                    entidadeRetorno.MENSAGEM = string.Empty;
                    entidadeRetorno.CODIGOSOLICITACAO = 0;
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Polls the state of a movimentação request by its code. The reply's record and file
        /// counts tell the caller which idArquivos to pass to DownloadArquivoMovimentacao.
        /// </summary>
        public entidadeConsultarSituacaoSolicitacaoMovimentacaoSicoob ConsultarSituacaoSolicitacaoMovimentacao(
            string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int codigoSolicitacao)
        {
            string resultado = string.Empty;
            MovimentacaoSicoob movimentacaoSicoob = null;
            ConsultarSituacaoSolicitacaoMovimentacaoResult movimentacaoBoleto = null;
            entidadeConsultarSituacaoSolicitacaoMovimentacaoSicoob entidadeRetorno = null;

            try
            {
                movimentacaoSicoob = new MovimentacaoSicoob();
                movimentacaoBoleto = new ConsultarSituacaoSolicitacaoMovimentacaoResult();
                entidadeRetorno = new entidadeConsultarSituacaoSolicitacaoMovimentacaoSicoob();

                resultado = movimentacaoSicoob.ConsultarSituacaoSolicitacaoMovimentacao(token, clientId, path, certificadoSenha, url, numeroContrato, codigoSolicitacao);

                movimentacaoBoleto = JsonConvert.DeserializeObject<ConsultarSituacaoSolicitacaoMovimentacaoResult>(resultado);

                // Only the first message is kept. Because the resultado block below runs
                // afterwards and clears MENSAGEM, a reply containing both messages and a resultado
                // ends with the counts filled and an empty message.
                if (movimentacaoBoleto?.mensagens != null)
                {
                    entidadeRetorno.MENSAGEM = movimentacaoBoleto.mensagens[0].mensagem;
                }

                // If neither mensagens nor resultado is present, the entity is returned with all
                // fields untouched.
                if (movimentacaoBoleto?.resultado != null)
                {
                    entidadeRetorno.QUANTIDADETOTALREGISTROS = movimentacaoBoleto.resultado.quantidadeTotalRegistros;
                    entidadeRetorno.QUANTIDADEREGISTROSARQUIVO = movimentacaoBoleto.resultado.quantidadeRegistrosArquivo;
                    entidadeRetorno.QUANTIDADEARQUIVO = movimentacaoBoleto.resultado.quantidadeArquivo;
                    entidadeRetorno.IDARQUIVOS = movimentacaoBoleto.resultado.idArquivos;
                    entidadeRetorno.MENSAGEM = string.Empty;
                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Downloads one file produced by a movimentação request. idArquivo is expected to be one
        /// of the IDARQUIVOS returned by ConsultarSituacaoSolicitacaoMovimentacao for the same
        /// codigoSolicitacao.
        /// </summary>
        public entidadeDownloadArquivoMovimentacaoSicoob DownloadArquivoMovimentacao(
            string token, string clientId, string path, string certificadoSenha, string url, int numeroContrato, int codigoSolicitacao, int idArquivo)
        {
            string resultado = string.Empty;
            MovimentacaoSicoob downloadMovimentacaoSicoob = null;
            DownloadArquivoMovimentacaoResult movimentacaoBoleto = null;
            entidadeDownloadArquivoMovimentacaoSicoob entidadeRetorno = null;

            try
            {
                downloadMovimentacaoSicoob = new MovimentacaoSicoob();
                movimentacaoBoleto = new DownloadArquivoMovimentacaoResult();
                entidadeRetorno = new entidadeDownloadArquivoMovimentacaoSicoob();

                resultado = downloadMovimentacaoSicoob.DownloadArquivoMovimentacao(token, clientId, path, certificadoSenha, url, numeroContrato, codigoSolicitacao, idArquivo);

                movimentacaoBoleto = JsonConvert.DeserializeObject<DownloadArquivoMovimentacaoResult>(resultado);

                // On success only ARQUIVO and NOMEARQUIVO are set and MENSAGEM is left untouched,
                // so a caller tells the outcomes apart by whether ARQUIVO is filled.
                if (movimentacaoBoleto?.resultado != null)
                {
                    entidadeRetorno.ARQUIVO = movimentacaoBoleto.resultado.arquivo;
                    entidadeRetorno.NOMEARQUIVO = movimentacaoBoleto.resultado.nomeArquivo;
                }
                else
                {
                    entidadeRetorno.MENSAGEM = "Problema ao baixar o arquivo de movimentação do Sicoob";
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }



        /// <summary>
        /// Creates a Pix charge and maps it into the same STATUS 200/500 convention used by
        /// IncluirBoleto. The Pix brcode is stored in QRCODE and the txid in NOSSONUMERO, so
        /// callers read both boleto and Pix results through the same field names.
        /// </summary>
        public entidadeIncluirPixSicoob IncluirPix(string token, string clientId, string path, string certificadoSenha, string url, entidadePix entidadePix)
        {
            string resultado = string.Empty;
            PixSicoob pixSicoob = null;
            IncluirPixResult incluirBoleto = null;
            entidadeIncluirPixSicoob entidadeRetorno = null;

            try
            {
                pixSicoob = new PixSicoob();
                incluirBoleto = new IncluirPixResult();
                entidadeRetorno = new entidadeIncluirPixSicoob();

                resultado = pixSicoob.IncluirPix(token, clientId, path, certificadoSenha, url, entidadePix);

                // The reply is deserialized before the emptiness test below, so that test only
                // chooses which STATUS and message to set.
                incluirBoleto = JsonConvert.DeserializeObject<IncluirPixResult>(resultado);

                if (resultado != string.Empty)
                {
                    // Success is decided only by brcode being present; a reply with a txid but no
                    // brcode is reported as a failure with STATUS 500.
                    if (incluirBoleto.brcode != null)
                    {
                        entidadeRetorno.STATUS = 200;

                        entidadeRetorno.QRCODE = incluirBoleto.brcode;
                        entidadeRetorno.NOSSONUMERO = incluirBoleto.txid;
                        entidadeRetorno.MENSAGEM = string.Empty;
                    }
                    else
                    {
                        entidadeRetorno.STATUS = 500;
                        entidadeRetorno.MENSAGEM = "Problema ao gerar o Boleto do Sicoob";
                    }

                }
                else
                {
                    entidadeRetorno.STATUS = 500;
                    entidadeRetorno.MENSAGEM = "Problema ao gerar o Boleto do Sicoob";
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Alters an existing Pix charge. Success requires the helper to return exactly "OK"; any
        /// other text produces the failure message, and no STATUS is set.
        /// </summary>
        public entidadeAlterarPixSicoob AlterarPix(string token, string clientId, string path, string certificadoSenha, string url, entidadePix entidadePix)
        {
            string resultado = string.Empty;
            PixSicoob boletoSicoob = null;
            entidadeAlterarPixSicoob entidadeRetorno = null;

            try
            {
                boletoSicoob = new PixSicoob();
                entidadeRetorno = new entidadeAlterarPixSicoob();
                resultado = boletoSicoob.AlterarPix(token, clientId, path, certificadoSenha, url, entidadePix);

                if (resultado == "OK")
                {
                    entidadeRetorno.MENSAGEM = "OK - boleto alterado com sucesso";
                }
                else
                {
                    entidadeRetorno.MENSAGEM = "Ocorreu algum problema ao alterar o Boleto do Sicoob";
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Cancels a Pix charge. The status argument is forwarded to the helper unchanged. Success
        /// here is signalled by "OK", whereas BaixarBoleto expects "NoContent".
        /// </summary>
        public entidadeBaixarPixSicoob BaixarPix(string token, string clientId, string path, string certificadoSenha, string url, string status, entidadePix entidadePix)
        {
            string resultado = string.Empty;
            PixSicoob boletoSicoob = null;
            entidadeBaixarPixSicoob entidadeRetorno = null;

            try
            {
                boletoSicoob = new PixSicoob();
                entidadeRetorno = new entidadeBaixarPixSicoob();

                resultado = boletoSicoob.BaixarPix(token, clientId, path, certificadoSenha, url, status, entidadePix);

                if (resultado == "OK")
                {
                    entidadeRetorno.MENSAGEM = "OK - boleto baixado com sucesso";
                }
                else
                {
                    entidadeRetorno.MENSAGEM = "Ocorreu algum problema ao baixar o boleto.";
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return entidadeRetorno;
        }

        /// <summary>
        /// Queries Pix charges in a date range and saves the raw JSON to a file under
        /// caminhoArquivo. It returns only the file name, not the full path, or an empty string
        /// when the content is unusable, so callers must combine the name with caminhoArquivo
        /// themselves.
        /// </summary>
        public string ConsultarPixPorData(string token, string clientId, string path, string certificadoSenha, string url, DateTime dataInicio, DateTime dataFim, 
            string status, int paginacao, string caminhoArquivo)
        {
            string resultado = string.Empty;
            string conteudoResultado = string.Empty;
            PixSicoob pixSicoob = null;


            try
            {
                pixSicoob = new PixSicoob();
                conteudoResultado = pixSicoob.ConsultarPixPorData(token, clientId, path, certificadoSenha, url, dataInicio, dataFim, 
                    status, paginacao);

                // The test is a plain substring search over the whole reply, so the word "type"
                // appearing anywhere, including inside a field value, also discards the content.
                conteudoResultado = conteudoResultado.Contains("type") ? string.Empty : conteudoResultado; // se o objeto tiver estes tipos, significa que ele não retornou nenhum objeto corretamente quando
                // realizar o externalizar dos dados

                if (!string.IsNullOrEmpty(conteudoResultado))
                {
                    // The name concatenates millisecond, minute, hour, year, month and day with no
                    // zero padding, and each part reads DateTime.Now separately. For example,
                    // millisecond 7, minute 5 and hour 14 give a name starting "JSON_PIX_7514",
                    // followed by the year, month and day.
                    var nomeArquivo = $"JSON_PIX_{DateTime.Now.Millisecond}{DateTime.Now.Minute}{DateTime.Now.Hour}{DateTime.Now.Year}{DateTime.Now.Month}{DateTime.Now.Day}.json";
                    var arquivo = Path.Combine(caminhoArquivo, nomeArquivo);

                    // An existing file with the same name is left as it is rather than
                    // overwritten.
                    if (!File.Exists(arquivo))
                    {
                        // File.CreateText writes UTF-8 text, and WriteLine adds a trailing newline
                        // after the JSON. The using block closes the file before the name is
                        // returned.
                        using (StreamWriter sw = File.CreateText(arquivo))
                        {
                            sw.WriteLine(conteudoResultado);
                        }
                    }

                    // The name is returned even when the file already existed and nothing was
                    // written, so the file the caller opens may hold content from an earlier call.
                    resultado = nomeArquivo;
                }
                else
                {
                    resultado = string.Empty;
                }

            }
            catch (Exception ex)
            {
                throw;
            }

            return resultado;
        }
    }
}
