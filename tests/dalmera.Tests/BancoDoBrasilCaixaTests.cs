using System;
using System.IO;
using System.Text;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;
using dalmera.Stubs.Bancos;
using Newtonsoft.Json;
using Xunit;

namespace dalmera.Tests
{
    // regraNegocioBancoDoBrasil and regraNegocioCaixaEconomica against the banks' stand-in (stubs/bancos), one per test
    public class BancoDoBrasilCaixaTests : IDisposable
    {
        private readonly ServidorBancos servidor = new ServidorBancos();
        private readonly string url;
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "dalmera_bancos_" + Guid.NewGuid().ToString("N"));

        public BancoDoBrasilCaixaTests()
        {
            // Every bank URL in these tests is built on the address this returns.
            url = servidor.Iniciar(0);
            Directory.CreateDirectory(pasta);
        }

        public void Dispose()
        {
            servidor.Dispose();
            Directory.Delete(pasta, true);
        }

        private static entidadeBoletoHibrido Boleto(decimal valor)
        {
            return new entidadeBoletoHibrido
            {
                NUMNF = 4711, DATAEMISSAO = new DateTime(2025, 3, 1), DATAVENC = new DateTime(2025, 3, 20), VALOR = valor,
                CPF_CNPJ = "123.456.789-09", NOME = "MARIA DA SILVA", END = "RUA DAS FLORES 10", BAIRRO = "CENTRO",
                CIDADE = "GOIANIA", UF = "GO", CEP = "74000000", EMAIL = "maria@example.com"
            };
        }

        // The file ListarBoletos writes in the folder caminhoArquivo under the name it returns
        private string Arquivo(string caminho, string nome)
        {
            return File.ReadAllText(Path.Combine(caminho, nome));
        }

        private entidadeIncluirBoletosBancoDoBrasil IncluirBB(regraNegocioBancoDoBrasil bb, string token, string numero, string indicadorPix)
        {
            return bb.IncluirBoleto(url + "/bb", token, "chave-app", 3128557, 17, 35, 1, "N", 2, "N", "4711", numero, indicadorPix, Boleto(150.75m));
        }

        [Fact]
        public void BancoDoBrasil_registers_lists_queries_and_writes_off_a_hybrid_boleto()
        {
            var bb = new regraNegocioBancoDoBrasil();
            // Twenty digits; the bar code below carries only the last seventeen,
            // numero.Substring(3).
            string numero = "0003128557" + "0000004711";
            string token = bb.GerarToken(url + "/bb/oauth/token", Convert.ToBase64String(Encoding.UTF8.GetBytes("cliente-bb:segredo")));

            var incluido = IncluirBB(bb, token, numero, "S");

            Assert.Equal(string.Empty, incluido.MENSAGEM);
            // 0019 is bank 001 plus currency 9. [0-9]{5} is the check digit plus the four-digit
            // factor. Next comes the value 150.75 as ten digits of cents, 0000015075. The 25-digit
            // campo livre follows: 000000, then the seventeen digits of numero.Substring(3), then
            // 17, the value IncluirBB passes after 3128557.
            Assert.Matches("^0019[0-9]{5}0000015075000000" + numero.Substring(3) + "17$", incluido.CODIGOBARRANUMERICO);
            Assert.Matches("^[0-9]{47}$", incluido.LINHADIGITAVEL);
            // In the 47 digits, the general check digit sits at index 32. From index 33 come the
            // factor and the value, which are bar code indexes 5 to 18.
            Assert.Equal(incluido.CODIGOBARRANUMERICO.Substring(5, 14), incluido.LINHADIGITAVEL.Substring(33));
            // EMV field 54, length 06, amount 150.75.
            Assert.Contains("5406150.75", incluido.QRCODEURL);
            Assert.Contains("BB" + numero, incluido.QRCODEURL);

            string caminho = pasta;
            string nome = bb.ListarBoletos(url + "/bb", token, "chave-app", "A", 1234, 56789, caminho);
            Assert.StartsWith("JSON_EMSER_BOLETO_", nome);
            Assert.Contains("\"numeroBoletoBB\":\"" + numero + "\"", Arquivo(caminho, nome));

            Assert.Equal("NÃO OK", bb.ListarBoletoPorTituloDeCobranca(url + "/bb", token, numero, "chave-app", 3128557).MENSAGEM);
            servidor.PagarBoletoBancoDoBrasil(numero, new DateTime(2025, 3, 18));
            var pago = bb.ListarBoletoPorTituloDeCobranca(url + "/bb", token, numero, "chave-app", 3128557);
            Assert.Equal("OK", pago.MENSAGEM);
            // The payment date comes back as dd.MM.yyyy.
            Assert.Equal("18.03.2025", pago.DATARECEBIMENTOTITULO);

            var baixado = bb.BaixarBoleto(url + "/bb", token, "chave-app", numero, 3128557);
            Assert.Equal(200, baixado.STATUS);
            Assert.Equal("OK - boleto baixado com sucesso", baixado.MENSAGEM);
            // After the write-off, the "B" listing names its file JSON_BOLETO_, not
            // JSON_EMSER_BOLETO_ as the "A" listing did.
            Assert.StartsWith("JSON_BOLETO_", bb.ListarBoletos(url + "/bb", token, "chave-app", "B", 1234, 56789, caminho));
        }

        [Fact]
        public void BancoDoBrasil_pix_from_the_bar_code_only_for_a_positive_total()
        {
            var bb = new regraNegocioBancoDoBrasil();
            // 44 digits. The assertion below expects the last 25, the campo livre, to appear
            // inside the Pix payload.
            string codigoDeBarras = "00191000000000015075000000312855700000047117";

            string pix = bb.GerarPix(150.75, codigoDeBarras, "chave@pix.com", "DALMERA ENERGIA", "GOIANIA");

            Assert.Contains("5406150.75", pix);
            Assert.Contains(codigoDeBarras.Substring(codigoDeBarras.Length - 25), pix);
            // A zero total gives an empty string instead of a payload.
            Assert.Equal(string.Empty, bb.GerarPix(0, codigoDeBarras, "chave@pix.com", "DALMERA ENERGIA", "GOIANIA"));
        }

        [Fact]
        public void BancoDoBrasil_error_answers_give_the_messages_the_code_sets()
        {
            var bb = new regraNegocioBancoDoBrasil();
            string numero = "0003128557" + "0000004712";
            string token = bb.GerarToken(url + "/bb/oauth/token", Convert.ToBase64String(Encoding.UTF8.GetBytes("cliente-bb:segredo")));

            // credentials refused: no token; a request without a token: the bank answers 401
            Assert.Equal(string.Empty, bb.GerarToken(url + "/bb/oauth/token", string.Empty));
            Assert.Equal("Problema ao gerar o Boleto do Banco do Brasil", IncluirBB(bb, "sem-token", numero, "S").MENSAGEM);
            // a boleto registered without Pix has no qrCode
            var semPix = IncluirBB(bb, token, numero, "N");
            Assert.Equal("Problema ao gerar o Boleto do Banco do Brasil", semPix.MENSAGEM);
            Assert.Null(semPix.LINHADIGITAVEL);
            // "erros" in the listing: no file
            Assert.Equal(string.Empty, bb.ListarBoletos(url + "/bb", token, "chave-app", "A", 0, 56789, Path.Combine(pasta, "bb")));
            // a title the bank doesn't know can't be written off
            var baixa = bb.BaixarBoleto(url + "/bb", token, "chave-app", "0003128557" + "0000009999", 3128557);
            // STATUS is 401 here, while the Caixa test expects 0 for a boleto the bank does not
            // have.
            Assert.Equal(401, baixa.STATUS);
            Assert.Equal("NÃO OK - boleto não baixado com sucesso", baixa.MENSAGEM);
            Assert.Equal("NÃO OK - boleto não baixado com sucesso", bb.BaixarBoleto(url + "/bb", "sem-token", "chave-app", numero, 3128557).MENSAGEM);
        }

        [Fact]
        public void Caixa_registers_lists_and_writes_off_a_hybrid_boleto()
        {
            var caixa = new regraNegocioCaixaEconomica();
            string token = caixa.GerarToken(url + "/caixa/token", "cliente-caixa", "segredo", "cobranca.boletos");

            var incluido = caixa.IncluirBoleto(url + "/caixa", token, "chave-api", 123456, "12345678000199", "4711", Boleto(89.9m));

            Assert.Equal(string.Empty, incluido.MENSAGEM);
            // 14, then the document 4711 padded with zeros to fifteen digits: seventeen digits in
            // all.
            Assert.Equal("14000000000004711", incluido.NOSSONUMERO);
            // 1049 is bank 104 plus currency 9. After the five digits for check and factor, 89.9
            // appears as 0000008990.
            Assert.Matches("^1049[0-9]{5}0000008990", incluido.CODIGOBARRANUMERICO);
            Assert.Matches("^[0-9]{47}$", incluido.LINHADIGITAVEL);
            // EMV field 54, length 05, 89.90 with two decimals.
            Assert.Contains("540589.90", incluido.QRCODEURL);

            string caminho = pasta;
            string nome = caixa.ListarBoletos(url + "/caixa", token, "chave-api", 123456, 14000000000004711, caminho);
            Assert.StartsWith("JSON_BOLETO_CAIXA_14000000000004711_", nome);
            var retorno = JsonConvert.DeserializeObject<entidadeArquivoRetornoCaixaEconomica>(Arquivo(caminho, nome));
            Assert.Equal(14000000000004711, retorno.dados_cadastrais.nosso_numero);
            Assert.Equal(89.9, retorno.dados_cadastrais.valor);
            Assert.Equal("EM ABERTO", retorno.dados_cadastrais.situacao);
            // The punctuated CPF 123.456.789-09 comes back as the number 12345678909.
            Assert.Equal(12345678909, retorno.dados_cadastrais.pagador.pessoa_fisica.cpf);
            Assert.Equal(incluido.CODIGOBARRANUMERICO, retorno.dados_complementares.codigo_barras);
            Assert.Equal(incluido.LINHADIGITAVEL, retorno.dados_complementares.linha_digitavel);

            var baixado = caixa.BaixarBoleto(url + "/caixa", token, "chave-api", 123456, 14000000000004711);
            Assert.Equal(200, baixado.STATUS);
            Assert.Equal("OK - boleto baixado com sucesso", baixado.MENSAGEM);
            Assert.Contains("\"situacao\":\"BAIXADO\"", Arquivo(caminho, caixa.ListarBoletos(url + "/caixa", token, "chave-api", 123456, 14000000000004711, caminho)));
        }

        [Fact]
        public void Caixa_error_answers_give_the_messages_the_code_sets()
        {
            var caixa = new regraNegocioCaixaEconomica();
            string token = caixa.GerarToken(url + "/caixa/token", "cliente-caixa", "segredo", "cobranca.boletos");

            Assert.Equal(string.Empty, caixa.GerarToken(url + "/caixa/token", "cliente-caixa", string.Empty, "cobranca.boletos"));
            // no token: empty answer
            Assert.Equal("Problema ao gerar o Boleto do Caixa Economica", caixa.IncluirBoleto(url + "/caixa", "sem-token", "chave-api", 123456, "12345678000199", "4712", Boleto(89.9m)).MENSAGEM);
            // the same document twice: the bank refuses the second
            Assert.Equal(string.Empty, caixa.IncluirBoleto(url + "/caixa", token, "chave-api", 123456, "12345678000199", "4713", Boleto(89.9m)).MENSAGEM);
            Assert.Equal("Problema ao gerar o Boleto do Caixa Economica", caixa.IncluirBoleto(url + "/caixa", token, "chave-api", 123456, "12345678000199", "4713", Boleto(89.9m)).MENSAGEM);
            // "erros" for a boleto the bank doesn't have: no file
            Assert.Equal(string.Empty, caixa.ListarBoletos(url + "/caixa", token, "chave-api", 123456, 14000000000004712, Path.Combine(pasta, "caixa")));
            var baixa = caixa.BaixarBoleto(url + "/caixa", token, "chave-api", 123456, 14000000000004712);
            Assert.Equal(0, baixa.STATUS);
            Assert.Equal("NÃO OK - boleto não baixado com sucesso", baixa.MENSAGEM);
        }
    }
}
