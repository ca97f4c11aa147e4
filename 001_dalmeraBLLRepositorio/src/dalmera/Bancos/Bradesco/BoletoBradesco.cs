/*
 * Registers a hybrid boleto with Bradesco. It serializes the request body once, builds a
 * newline-joined string describing the request and signs it with the certificate's private key
 * through Signer.Assinar. The request is then sent with the signature, nonce, timestamp and
 * algorithm in X-Brad-* headers and the same certificate on the connection. The jti and timeStamp
 * are expected to be those of the SignedAssertion that produced the token, since they are passed
 * in rather than generated here. The raw response body is returned whatever the status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using dalmera.Bancos.Bradesco.Security;
using dalmera.ENTIDADE;
using Newtonsoft.Json;

namespace dalmera.Bancos.Bradesco
{
    /// <summary>
    /// Registro de boleto híbrido na API do Bradesco: o url é o do recurso de registro; a requisição leva o token, o nonce (jti),
    /// o timestamp e o X-Brad-Signature, assinatura da própria requisição com a chave privada do certificado
    /// </summary>
    public class BoletoBradesco
    {
        /// <summary>
        /// Almost every field is a string parameter copied straight into the JSON under its own
        /// name, so the JSON carries strings rather than numbers. Only seuNumero, the dates, the
        /// amount and the payer come from the entity.
        /// </summary>
        public string IncluirBoleto(string url, long jti, string timeStamp, string algorithm, string token, string cpfCnpj, string accessToken, X509Certificate2 certificate, entidadeBoletoHibrido entidadeBoletoHibrido, string tituloCobranca, string registrarTitulo, string codigoUsuario, string tipoAcesso, string codigoPessoaJuridicaContrato, string tipoContrato, string numeroContrato, string indicadorProdutoCobrancaCarteira, string numeroContratoAgenciaConta, string codigoBanco, string numeroContratoNegocio, string tipoRegistro, string codigoProdutoCobranca, string identificadorTipoVencimento, string identificadorMoedaTitulo, string codigoEspecieTitulo, string identificadorAceiteDevedorSacado, string tipoProtestoAutomaticoTitulo, string quantidadeDiasAposVencimentoProtestoAutomaticoNegativacao, string tipoDecursoProtesto, string quantidadeDiasDecursoProtesto, string formaEmissaoBoleto, string indicadorPagamentoParcial, string quantidadePagamentoParcial, string percentualJurosMesAposVencimento, string valorDiarioJurosAposVencimento, string quantidadeDiasAposVencimentoIncidenciaJuros, string percentualMultaAposVencimento, string valorMultaAposVencimento, string quantidadeDiasAposVencimentoIncidenciaMulta, string primeiroPercentualDesconto, string primeiroValorDesconto, string primeiroDataLimiteDesconto, string segundoPercentualDesconto, string segundoValorDesconto, string segundoDataLimiteDesconto, string terceiroPercentualDesconto, string terceiroValorDesconto, string terceiroDataLimiteDesconto, string tipoPrazoDescontoBonificacao, string percentualDescontoBonificacao, string valorDescontoBonificacao, string dataLimiteDescontoBonificacao, string valorAbatimentoTitulo, string valorIOFTitulo, string codigoBancoParaDebito, string numeroAgenciaParaDebito, string digitoVerificadorAgenciaParaDebito, string numeroContaParaDebito, string codigoBancoProtesto, string numeroAgenciaProtesto, string faseAtualizacaoQrCode, string identificadorRegistroTituloQrCode)
        {
            string json = string.Empty;
            HttpStatusCode status;

            try
            {
                // corpo is built once and used both in the signed text and as the sent body.
                // Serializing it again, or changing it after signing, would make the two differ
                // and break the signature.
                string corpo = JsonConvert.SerializeObject(new
                {
                    tituloCobranca, registrarTitulo, codigoUsuario, tipoAcesso, codigoPessoaJuridicaContrato, tipoContrato, numeroContrato,
                    indicadorProdutoCobrancaCarteira, numeroContratoAgenciaConta, codigoBanco, numeroContratoNegocio, tipoRegistro, codigoProdutoCobranca,
                    seuNumero = entidadeBoletoHibrido.NUMNF.ToString(CultureInfo.InvariantCulture),
                    dataEmissaoTitulo = entidadeBoletoHibrido.DATAEMISSAO.ToString("dd.MM.yyyy"),
                    dataVencimentoTitulo = entidadeBoletoHibrido.DATAVENC.ToString("dd.MM.yyyy"),
                    valorNominalTitulo = entidadeBoletoHibrido.VALOR,
                    identificadorTipoVencimento, identificadorMoedaTitulo, codigoEspecieTitulo, identificadorAceiteDevedorSacado,
                    tipoProtestoAutomaticoTitulo, quantidadeDiasAposVencimentoProtestoAutomaticoNegativacao, tipoDecursoProtesto, quantidadeDiasDecursoProtesto,
                    formaEmissaoBoleto, indicadorPagamentoParcial, quantidadePagamentoParcial, percentualJurosMesAposVencimento, valorDiarioJurosAposVencimento,
                    quantidadeDiasAposVencimentoIncidenciaJuros, percentualMultaAposVencimento, valorMultaAposVencimento, quantidadeDiasAposVencimentoIncidenciaMulta,
                    primeiroPercentualDesconto, primeiroValorDesconto, primeiroDataLimiteDesconto, segundoPercentualDesconto, segundoValorDesconto, segundoDataLimiteDesconto,
                    terceiroPercentualDesconto, terceiroValorDesconto, terceiroDataLimiteDesconto, tipoPrazoDescontoBonificacao, percentualDescontoBonificacao,
                    valorDescontoBonificacao, dataLimiteDescontoBonificacao, valorAbatimentoTitulo, valorIOFTitulo, codigoBancoParaDebito, numeroAgenciaParaDebito,
                    digitoVerificadorAgenciaParaDebito, numeroContaParaDebito, codigoBancoProtesto, numeroAgenciaProtesto,
                    pagador = new
                    {
                        cpfCnpj = new string(entidadeBoletoHibrido.CPF_CNPJ.Where(char.IsDigit).ToArray()),
                        nome = entidadeBoletoHibrido.NOME,
                        logradouro = entidadeBoletoHibrido.END,
                        bairro = entidadeBoletoHibrido.BAIRRO,
                        cep = entidadeBoletoHibrido.CEP,
                        cidade = entidadeBoletoHibrido.CIDADE,
                        uf = entidadeBoletoHibrido.UF
                    },
                    faseAtualizacaoQrCode, identificadorRegistroTituloQrCode
                });

                // The signed text has eight lines: method, path, query without its '?', body,
                // token, nonce, timestamp and algorithm. For a url whose path is /a/b with query
                // ?x=1, the second and third lines are "/a/b" and "x=1". With no query, the third
                // line is empty but still present.
                Uri uri = new Uri(url);
                string requisicaoAssinada = string.Join("\n", "POST", uri.AbsolutePath, uri.Query.TrimStart('?'), corpo, token, jti.ToString(), timeStamp, algorithm);

                // Bearer returns a new dictionary holding only Authorization, so the Add calls
                // below cannot hit a duplicate key.
                Dictionary<string, string> cabecalhos = RequisicaoHttp.Bearer(token);
                // algorithm is also the hash name handed to RSA, so it must be one the runtime
                // recognises, such as "SHA256" as used by CreateAssertion. The same text goes out
                // in X-Brad-Algorithm.
                cabecalhos.Add("X-Brad-Signature", Signer.Assinar(requisicaoAssinada, algorithm, certificate));
                // Uses the same jti.ToString() as the signed text so the nonce header matches what
                // was signed.
                cabecalhos.Add("X-Brad-Nonce", jti.ToString());
                cabecalhos.Add("X-Brad-Timestamp", timeStamp);
                cabecalhos.Add("X-Brad-Algorithm", algorithm);
                // accessToken and cpfCnpj are separate header values from token and from the payer
                // document in the body.
                cabecalhos.Add("access-token", accessToken);
                cabecalhos.Add("cpf-cnpj", cpfCnpj);

                // The certificate is attached to the TLS connection as well as used for the
                // signature.
                json = RequisicaoHttp.Enviar("POST", url, cabecalhos, corpo, "application/json", certificate, out status);
            }
            catch (Exception)
            {
                throw;
            }

            return json;
        }
    }
}
