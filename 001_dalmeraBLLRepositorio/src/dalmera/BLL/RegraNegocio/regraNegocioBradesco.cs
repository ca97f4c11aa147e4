/*
 * Issues Bradesco boletos in three steps that the caller drives. GerarJwtToken asks Signer for a
 * signed assertion built from the certificate and copies its parts into an entity. GerarToken
 * exchanges an assertion at a url for a token string. IncluirBoleto sends the boleto request and
 * converts the JSON reply into an entity, rebuilding the numeric barcode from the reply's bar
 * pattern through the private table method. The class keeps no fields, so values produced by the
 * first two calls must be passed back into IncluirBoleto by the caller. Every exception is
 * rethrown unchanged.
 */
using dalmera.Bancos.Bradesco;
using dalmera.Bancos.Bradesco.Entidade;
using dalmera.Bancos.Bradesco.Security;
using dalmera.ENTIDADE;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioBradesco
    {
        /// <summary>
        /// Copies the five members of the SignedAssertion returned by Signer.CreateAssertion
        /// (assertion text, timestamp, iat, jti and exp) into a new entidadeJwtTokenBradesco.
        /// Nothing is validated or changed.
        /// </summary>
        public entidadeJwtTokenBradesco GerarJwtToken(string audience, string clientId, X509Certificate2 certificate)
        {
            Signer signer = null;
            SignedAssertion signedAssertion = null;
            entidadeJwtTokenBradesco objJwtToken = null;

            try
            {
                signer = new Signer();
                signedAssertion = new SignedAssertion();

                signedAssertion = signer.CreateAssertion(audience, clientId, certificate);

                objJwtToken = new entidadeJwtTokenBradesco
                {
                    ASSERTION = signedAssertion.Assertion,
                    TIMESTAMP = signedAssertion.Timestamp,
                    IAT = signedAssertion.Iat,
                    JTI = signedAssertion.Jti,
                    EXP = signedAssertion.Exp
                };
            }
            catch (Exception)
            {
                throw;
            }

            return objJwtToken;
        }

        /// <summary>
        /// Returns whatever TokenBradesco.GerarToken gives for the url and assertion, unchanged.
        /// </summary>
        public string GerarToken(string url, string assertion)
        {
            string token = string.Empty;
            TokenBradesco tokenBradesco = null;

            try
            {
                tokenBradesco = new TokenBradesco();

                token = tokenBradesco.GerarToken(url, assertion);
            }
            catch (Exception)
            {
                throw;
            }

            return token;
        }

        /// <summary>
        /// Forwards about sixty arguments by position, in the same order, to
        /// BoletoBradesco.IncluirBoleto. Nearly all are strings, so swapping two of them still
        /// compiles but sends the wrong values. Any change to this list must be mirrored in both
        /// signatures and in the call below.
        /// </summary>
        public entidadeIncluirBoletosBradesco IncluirBoleto(string url, long jti, string timeStamp, string algorithm, string token, string cpfCnpj, string accessToken, X509Certificate2 certificate, entidadeBoletoHibrido entidadeBoletoHibrido, string tituloCobranca, string registrarTitulo, string codigoUsuario, string tipoAcesso, string codigoPessoaJuridicaContrato, string tipoContrato, string numeroContrato, string indicadorProdutoCobrancaCarteira, string numeroContratoAgenciaConta, string codigoBanco, string numeroContratoNegocio, string tipoRegistro, string codigoProdutoCobranca, string identificadorTipoVencimento, string identificadorMoedaTitulo, string codigoEspecieTitulo, string identificadorAceiteDevedorSacado, string tipoProtestoAutomaticoTitulo, string quantidadeDiasAposVencimentoProtestoAutomaticoNegativacao, string tipoDecursoProtesto, string quantidadeDiasDecursoProtesto, string formaEmissaoBoleto, string indicadorPagamentoParcial, string quantidadePagamentoParcial, string percentualJurosMesAposVencimento, string valorDiarioJurosAposVencimento, string quantidadeDiasAposVencimentoIncidenciaJuros, string percentualMultaAposVencimento, string valorMultaAposVencimento, string quantidadeDiasAposVencimentoIncidenciaMulta, string primeiroPercentualDesconto, string primeiroValorDesconto, string primeiroDataLimiteDesconto, string segundoPercentualDesconto, string segundoValorDesconto, string segundoDataLimiteDesconto, string terceiroPercentualDesconto, string terceiroValorDesconto, string terceiroDataLimiteDesconto, string tipoPrazoDescontoBonificacao, string percentualDescontoBonificacao, string valorDescontoBonificacao, string dataLimiteDescontoBonificacao, string valorAbatimentoTitulo, string valorIOFTitulo, string codigoBancoParaDebito, string numeroAgenciaParaDebito, string digitoVerificadorAgenciaParaDebito, string numeroContaParaDebito, string codigoBancoProtesto, string numeroAgenciaProtesto, string faseAtualizacaoQrCode, string identificadorRegistroTituloQrCode)
        {
            string jsonString = string.Empty;
            BoletoBradesco boletoBradesco = null;
            IncluirBoletosResult incluirBoletosResult = null;
            entidadeIncluirBoletosBradesco entidadeIncluirBoletosBradesco = null;

            try
            {
                boletoBradesco = new BoletoBradesco();
                incluirBoletosResult = new IncluirBoletosResult();
                entidadeIncluirBoletosBradesco = new entidadeIncluirBoletosBradesco();

                jsonString = boletoBradesco.IncluirBoleto(url, jti, timeStamp, algorithm, token, cpfCnpj, accessToken, certificate, entidadeBoletoHibrido, tituloCobranca, registrarTitulo, codigoUsuario, tipoAcesso, codigoPessoaJuridicaContrato, tipoContrato, numeroContrato, indicadorProdutoCobrancaCarteira, numeroContratoAgenciaConta, codigoBanco, numeroContratoNegocio, tipoRegistro, codigoProdutoCobranca, identificadorTipoVencimento, identificadorMoedaTitulo, codigoEspecieTitulo, identificadorAceiteDevedorSacado, tipoProtestoAutomaticoTitulo, quantidadeDiasAposVencimentoProtestoAutomaticoNegativacao, tipoDecursoProtesto, quantidadeDiasDecursoProtesto, formaEmissaoBoleto, indicadorPagamentoParcial, quantidadePagamentoParcial, percentualJurosMesAposVencimento, valorDiarioJurosAposVencimento, quantidadeDiasAposVencimentoIncidenciaJuros, percentualMultaAposVencimento, valorMultaAposVencimento, quantidadeDiasAposVencimentoIncidenciaMulta, primeiroPercentualDesconto, primeiroValorDesconto, primeiroDataLimiteDesconto, segundoPercentualDesconto, segundoValorDesconto, segundoDataLimiteDesconto, terceiroPercentualDesconto, terceiroValorDesconto, terceiroDataLimiteDesconto, tipoPrazoDescontoBonificacao, percentualDescontoBonificacao, valorDescontoBonificacao, dataLimiteDescontoBonificacao, valorAbatimentoTitulo, valorIOFTitulo, codigoBancoParaDebito, numeroAgenciaParaDebito, digitoVerificadorAgenciaParaDebito, numeroContaParaDebito, codigoBancoProtesto, numeroAgenciaProtesto, faseAtualizacaoQrCode, identificadorRegistroTituloQrCode);

                // Only the exact empty string counts as no reply. Any other text is parsed, and
                // its own statusHttp then decides success.
                if (jsonString != string.Empty)
                {
                    incluirBoletosResult = JsonConvert.DeserializeObject<IncluirBoletosResult>(jsonString);

                    // Success is read from the statusHttp field inside the parsed body. Any value
                    // other than 200 produces a message that appends the reply's mensagem text.
                    if (incluirBoletosResult.statusHttp == 200)
                    {
                        entidadeIncluirBoletosBradesco.MENSAGEM = string.Empty;
                        // The angle brackets are removed before decoding because the decoder cuts
                        // the text into fixed five-character groups. Any extra character left in
                        // would shift every later group and stop it from matching. The decoded
                        // digits, not the raw pattern, become CODIGOBARRANUMERICO.
                        entidadeIncluirBoletosBradesco.CODIGOBARRANUMERICO = DescriptografarCodigoBarrasTabelaEBCDIC(incluirBoletosResult.codBarras10.Replace("<", "").Replace(">", ""));
                        // Dots and spaces are removed from the digitable line, so "12345.67890
                        // 12345" is stored as "123456789012345".
                        entidadeIncluirBoletosBradesco.LINHADIGITAVEL = incluirBoletosResult.linhaDig10.Replace(".", "").Replace(" ", "");
                        // The QR code field of the reply is stored as it is, with no decoding.
                        entidadeIncluirBoletosBradesco.QRCODEURL = incluirBoletosResult.wqrcdPdraoMercd;
                    }
                    else
                    {
                        // The reply's mensagem is appended after the fixed prefix, so a null
                        // mensagem leaves just the prefix followed by " - ".
                        entidadeIncluirBoletosBradesco.MENSAGEM = "Problema ao gerar o Boleto do Bradesco - " + incluirBoletosResult.mensagem;
                    }
                }
                else
                {
                    entidadeIncluirBoletosBradesco.MENSAGEM = "Problema ao gerar o Boleto do Bradesco";
                }
            }
            catch (Exception)
            {
                throw;
            }

            return entidadeIncluirBoletosBradesco;
        }

        /// <summary>
        /// Cuts the input into consecutive five-character groups, looks each group up in a fixed
        /// table of 100 patterns made of n, N, w and W, and concatenates the two-digit string of
        /// each match. For example, "nnWWnNnwwN" splits into "nnWWn" and "NnwwN", which gives "00"
        /// + "01" = "0001". A group that matches no pattern adds nothing and raises no error, so
        /// the output has two digits per matched group.
        /// </summary>
        private string DescriptografarCodigoBarrasTabelaEBCDIC(string codigobarras)
        {
            string codigo = string.Empty;
            string grupo = string.Empty;
            string digitoCodigoBarras = string.Empty;

            // Set the length of each part to 5
            double partSize = 5;
            // The lambda captures counter and increments it once per character. Because ToLookup
            // enumerates the string in order, each character's key is its index divided by five,
            // rounded down: indexes 0 to 4 get key 0, and 5 to 9 get key 1.
            var counter = 0;

            string value = codigobarras;

            // ToLookup yields its groups in the order their keys first appear, with characters in
            // their original order, so the resulting strings follow the input left to right. A
            // trailing group shorter than five characters is produced too, but it can never match
            // a case.
            var results = value.ToLookup(c => Math.Floor(counter++ / partSize))
                               .Select(e => new string(e.ToArray())).ToArray();

            // An empty input gives no groups, so the method returns string.Empty.
            foreach (string item in results)
            {
                grupo = item.ToString();

                // Matching is exact and case-sensitive: "nnwwn" does not match "nnWWn" and
                // contributes nothing.
                switch (grupo)
                {
                    // Each case appends its own two-digit pair. Every pattern label must stay
                    // unique, because C# rejects duplicate case labels at compile time.
                    case "nnWWn": { digitoCodigoBarras = "00"; codigo += digitoCodigoBarras; break; }
                    case "NnwwN": { digitoCodigoBarras = "01"; codigo += digitoCodigoBarras; break; }
                    case "nNwwN": { digitoCodigoBarras = "02"; codigo += digitoCodigoBarras; break; }
                    case "NNwwn": { digitoCodigoBarras = "03"; codigo += digitoCodigoBarras; break; }
                    case "nnWwN": { digitoCodigoBarras = "04"; codigo += digitoCodigoBarras; break; }
                    case "NnWwn": { digitoCodigoBarras = "05"; codigo += digitoCodigoBarras; break; }
                    case "nNWwn": { digitoCodigoBarras = "06"; codigo += digitoCodigoBarras; break; }
                    case "nnwWN": { digitoCodigoBarras = "07"; codigo += digitoCodigoBarras; break; }
                    case "NnwWn": { digitoCodigoBarras = "08"; codigo += digitoCodigoBarras; break; }
                    case "nNwWn": { digitoCodigoBarras = "09"; codigo += digitoCodigoBarras; break; }
                    case "wnNNw": { digitoCodigoBarras = "10"; codigo += digitoCodigoBarras; break; }
                    case "WnnnW": { digitoCodigoBarras = "11"; codigo += digitoCodigoBarras; break; }
                    case "wNnnW": { digitoCodigoBarras = "12"; codigo += digitoCodigoBarras; break; }
                    case "WNnnw": { digitoCodigoBarras = "13"; codigo += digitoCodigoBarras; break; }
                    case "wnNnW": { digitoCodigoBarras = "14"; codigo += digitoCodigoBarras; break; }
                    case "WnNnw": { digitoCodigoBarras = "15"; codigo += digitoCodigoBarras; break; }
                    case "wNNnw": { digitoCodigoBarras = "16"; codigo += digitoCodigoBarras; break; }
                    case "wnnNW": { digitoCodigoBarras = "17"; codigo += digitoCodigoBarras; break; }
                    case "WnnNw": { digitoCodigoBarras = "18"; codigo += digitoCodigoBarras; break; }
                    case "wNnNw": { digitoCodigoBarras = "19"; codigo += digitoCodigoBarras; break; }
                    case "nwNNw": { digitoCodigoBarras = "20"; codigo += digitoCodigoBarras; break; }
                    case "NwnnW": { digitoCodigoBarras = "21"; codigo += digitoCodigoBarras; break; }
                    case "nWnnW": { digitoCodigoBarras = "22"; codigo += digitoCodigoBarras; break; }
                    case "NWnnw": { digitoCodigoBarras = "23"; codigo += digitoCodigoBarras; break; }
                    case "nwNnW": { digitoCodigoBarras = "24"; codigo += digitoCodigoBarras; break; }
                    case "NwNnw": { digitoCodigoBarras = "25"; codigo += digitoCodigoBarras; break; }
                    case "nWNnw": { digitoCodigoBarras = "26"; codigo += digitoCodigoBarras; break; }
                    case "nwnNW": { digitoCodigoBarras = "27"; codigo += digitoCodigoBarras; break; }
                    case "NwnNw": { digitoCodigoBarras = "28"; codigo += digitoCodigoBarras; break; }
                    case "nWnNw": { digitoCodigoBarras = "29"; codigo += digitoCodigoBarras; break; }
                    case "wwNNn": { digitoCodigoBarras = "30"; codigo += digitoCodigoBarras; break; }
                    case "WwnnN": { digitoCodigoBarras = "31"; codigo += digitoCodigoBarras; break; }
                    case "wWnnN": { digitoCodigoBarras = "32"; codigo += digitoCodigoBarras; break; }
                    case "WWnnn": { digitoCodigoBarras = "33"; codigo += digitoCodigoBarras; break; }
                    case "wwNnN": { digitoCodigoBarras = "34"; codigo += digitoCodigoBarras; break; }
                    case "WwNnn": { digitoCodigoBarras = "35"; codigo += digitoCodigoBarras; break; }
                    case "wWNnn": { digitoCodigoBarras = "36"; codigo += digitoCodigoBarras; break; }
                    case "wwnNN": { digitoCodigoBarras = "37"; codigo += digitoCodigoBarras; break; }
                    case "WwnNn": { digitoCodigoBarras = "38"; codigo += digitoCodigoBarras; break; }
                    case "wWnNn": { digitoCodigoBarras = "39"; codigo += digitoCodigoBarras; break; }
                    case "nnWNw": { digitoCodigoBarras = "40"; codigo += digitoCodigoBarras; break; }
                    case "NnwnW": { digitoCodigoBarras = "41"; codigo += digitoCodigoBarras; break; }
                    case "nNwnW": { digitoCodigoBarras = "42"; codigo += digitoCodigoBarras; break; }
                    case "NNwnw": { digitoCodigoBarras = "43"; codigo += digitoCodigoBarras; break; }
                    case "nnWnW": { digitoCodigoBarras = "44"; codigo += digitoCodigoBarras; break; }
                    case "NnWnw": { digitoCodigoBarras = "45"; codigo += digitoCodigoBarras; break; }
                    case "nNWnw": { digitoCodigoBarras = "46"; codigo += digitoCodigoBarras; break; }
                    case "nnwNW": { digitoCodigoBarras = "47"; codigo += digitoCodigoBarras; break; }
                    case "NnwNw": { digitoCodigoBarras = "48"; codigo += digitoCodigoBarras; break; }
                    case "nNwNw": { digitoCodigoBarras = "49"; codigo += digitoCodigoBarras; break; }
                    case "wnWNn": { digitoCodigoBarras = "50"; codigo += digitoCodigoBarras; break; }
                    case "WnwnN": { digitoCodigoBarras = "51"; codigo += digitoCodigoBarras; break; }
                    case "wNwnN": { digitoCodigoBarras = "52"; codigo += digitoCodigoBarras; break; }
                    case "WNwnn": { digitoCodigoBarras = "53"; codigo += digitoCodigoBarras; break; }
                    case "wnWnN": { digitoCodigoBarras = "54"; codigo += digitoCodigoBarras; break; }
                    case "WnWnn": { digitoCodigoBarras = "55"; codigo += digitoCodigoBarras; break; }
                    case "wNWnn": { digitoCodigoBarras = "56"; codigo += digitoCodigoBarras; break; }
                    case "wnwNN": { digitoCodigoBarras = "57"; codigo += digitoCodigoBarras; break; }
                    case "WnwNn": { digitoCodigoBarras = "58"; codigo += digitoCodigoBarras; break; }
                    case "wNwNn": { digitoCodigoBarras = "59"; codigo += digitoCodigoBarras; break; }

                    // The table continues in rising order of the two-digit value, from 60 up to
                    // 99. The blank lines only separate blocks of ten or twenty patterns.
                    case "nwWNn": { digitoCodigoBarras = "60"; codigo += digitoCodigoBarras; break; }
                    case "NwwnN": { digitoCodigoBarras = "61"; codigo += digitoCodigoBarras; break; }
                    case "nWwnN": { digitoCodigoBarras = "62"; codigo += digitoCodigoBarras; break; }
                    case "NWwnn": { digitoCodigoBarras = "63"; codigo += digitoCodigoBarras; break; }
                    case "nwWnN": { digitoCodigoBarras = "64"; codigo += digitoCodigoBarras; break; }
                    case "NwWnn": { digitoCodigoBarras = "65"; codigo += digitoCodigoBarras; break; }
                    case "nWWnn": { digitoCodigoBarras = "66"; codigo += digitoCodigoBarras; break; }
                    case "nwwNN": { digitoCodigoBarras = "67"; codigo += digitoCodigoBarras; break; }
                    case "NwwNn": { digitoCodigoBarras = "68"; codigo += digitoCodigoBarras; break; }
                    case "nWwNn": { digitoCodigoBarras = "69"; codigo += digitoCodigoBarras; break; }

                    case "nnNWw": { digitoCodigoBarras = "70"; codigo += digitoCodigoBarras; break; }
                    case "NnnwW": { digitoCodigoBarras = "71"; codigo += digitoCodigoBarras; break; }
                    case "nNnwW": { digitoCodigoBarras = "72"; codigo += digitoCodigoBarras; break; }
                    case "NNnww": { digitoCodigoBarras = "73"; codigo += digitoCodigoBarras; break; }
                    case "nnNwW": { digitoCodigoBarras = "74"; codigo += digitoCodigoBarras; break; }
                    case "NnNww": { digitoCodigoBarras = "75"; codigo += digitoCodigoBarras; break; }
                    case "nNNww": { digitoCodigoBarras = "76"; codigo += digitoCodigoBarras; break; }
                    case "nnnWW": { digitoCodigoBarras = "77"; codigo += digitoCodigoBarras; break; }
                    case "NnnWw": { digitoCodigoBarras = "78"; codigo += digitoCodigoBarras; break; }
                    case "nNnWw": { digitoCodigoBarras = "79"; codigo += digitoCodigoBarras; break; }
                    case "wnNWn": { digitoCodigoBarras = "80"; codigo += digitoCodigoBarras; break; }
                    case "WnnwN": { digitoCodigoBarras = "81"; codigo += digitoCodigoBarras; break; }
                    case "wNnwN": { digitoCodigoBarras = "82"; codigo += digitoCodigoBarras; break; }
                    case "WNnwn": { digitoCodigoBarras = "83"; codigo += digitoCodigoBarras; break; }
                    case "wnNwN": { digitoCodigoBarras = "84"; codigo += digitoCodigoBarras; break; }
                    case "WnNwn": { digitoCodigoBarras = "85"; codigo += digitoCodigoBarras; break; }
                    case "wNNwn": { digitoCodigoBarras = "86"; codigo += digitoCodigoBarras; break; }
                    case "wnnWN": { digitoCodigoBarras = "87"; codigo += digitoCodigoBarras; break; }
                    case "WnnWn": { digitoCodigoBarras = "88"; codigo += digitoCodigoBarras; break; }
                    case "wNnWn": { digitoCodigoBarras = "89"; codigo += digitoCodigoBarras; break; }

                    // The last ten patterns give 90 to 99. There is no default branch, which is
                    // why an unknown group is skipped silently instead of failing.
                    case "nwNWn": { digitoCodigoBarras = "90"; codigo += digitoCodigoBarras; break; }
                    case "NwnwN": { digitoCodigoBarras = "91"; codigo += digitoCodigoBarras; break; }
                    case "nWnwN": { digitoCodigoBarras = "92"; codigo += digitoCodigoBarras; break; }
                    case "NWnwn": { digitoCodigoBarras = "93"; codigo += digitoCodigoBarras; break; }
                    case "nwNwN": { digitoCodigoBarras = "94"; codigo += digitoCodigoBarras; break; }
                    case "NwNwn": { digitoCodigoBarras = "95"; codigo += digitoCodigoBarras; break; }
                    case "nWNwn": { digitoCodigoBarras = "96"; codigo += digitoCodigoBarras; break; }
                    case "nwnWN": { digitoCodigoBarras = "97"; codigo += digitoCodigoBarras; break; }
                    case "NwnWn": { digitoCodigoBarras = "98"; codigo += digitoCodigoBarras; break; }
                    case "nWnWn": { digitoCodigoBarras = "99"; codigo += digitoCodigoBarras; break; }

                }
            }

            // The decoded digits are returned as built. The result is empty when no group matched.
            string codigoRetorno = codigo;
            return codigoRetorno;
        }
    }
}
