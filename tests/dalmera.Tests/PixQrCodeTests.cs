/*
 * Checks the Pix payload builder and the two QR code image builders of the business layer.
 * PixTests splits the generated BR Code string with its own TLV parser and recomputes the CRC16
 * locally, so field layout, length limits and the checksum are judged without relying on the code
 * under test. QrCodeTests writes logos and images into a temporary folder owned by each test
 * instance. It reads the QR images back with ZXing and samples the centre pixel to see whether a
 * logo was drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using dalmera.BLL.RegraNegocio;
using ZXing;
using Xunit;

namespace dalmera.Tests
{
    public class PixTests
    {
        // Splits a BR Code (EMV) string into its ID -> value fields.
        private static Dictionary<string, string> Campos(string dados)
        {
            // Each field is a two-character ID, a two-digit decimal length and that many
            // characters of value. For "000201" the ID is "00", the length 2 and the value "01",
            // and i moves 6 ahead. A repeated ID makes Add throw, as does a truncated string or a
            // non-numeric length, so a malformed payload fails the test.
            var campos = new Dictionary<string, string>();
            for (int i = 0; i < dados.Length; )
            {
                int tamanho = int.Parse(dados.Substring(i + 2, 2));
                campos.Add(dados.Substring(i, 2), dados.Substring(i + 4, tamanho));
                i += 4 + tamanho;
            }
            return campos;
        }

        // CRC16-CCITT (poly 0x1021, init 0xFFFF), bit by bit, checked against its standard check value below.
        private static int Crc(string texto)
        {
            int crc = 0xFFFF;
            foreach (byte b in Encoding.ASCII.GetBytes(texto))
                for (int bit = 7; bit >= 0; bit--)
                {
                    // True when the register's top bit differs from the current data bit, taken
                    // most significant bit first; that is when the polynomial must be XORed in
                    // after the shift.
                    bool topo = ((crc >> 15) & 1) != ((b >> bit) & 1);
                    // The mask drops the bit shifted out past bit 15, keeping crc within
                    // 0..0xFFFF.
                    crc = (crc << 1) & 0xFFFF;
                    if (topo) crc ^= 0x1021;
                }
            return crc;
        }

        [Fact]
        public void GerarPix_CamposDoBRCodeECrc()
        {
            string payload = new regraNegocioPIX().GerarPix("pix@dalmera.com.br", "DALMERA ENERGIA", "CURITIBA", "123.45", "FAT20240001");

            var campos = Campos(payload);
            Assert.Equal("01", campos["00"]);
            // Templates 26 and 62 hold TLV strings of their own, so they are split again with the
            // same helper.
            var conta = Campos(campos["26"]);
            Assert.Equal("br.gov.bcb.pix", conta["00"]);
            Assert.Equal("pix@dalmera.com.br", conta["01"]);
            Assert.Equal("0000", campos["52"]);
            Assert.Equal("986", campos["53"]);
            Assert.Equal("123.45", campos["54"]);
            Assert.Equal("BR", campos["58"]);
            Assert.Equal("DALMERA ENERGIA", campos["59"]);
            Assert.Equal("CURITIBA", campos["60"]);
            Assert.Equal("FAT20240001", Campos(campos["62"])["05"]);

            Assert.Equal(0x29B1, Crc("123456789"));
            // Field 63 must come last, so the payload must end with its tag, the length 04 and the
            // checksum.
            Assert.EndsWith("6304" + campos["63"], payload);
            // The CRC covers everything up to and including "6304", so only the last four
            // characters are left out; X4 gives uppercase, zero-padded hex to match the field.
            Assert.Equal(Crc(payload.Substring(0, payload.Length - 4)).ToString("X4"), campos["63"]);
        }

        [Fact]
        public void GerarPix_LimitesDoLayoutETxidVazio()
        {
            var campos = Campos(new regraNegocioPIX().GerarPix("12345678000199", "COMPANHIA DE ENERGIA ELETRICA DALMERA", "SAO JOSE DOS PINHAIS", "10.00", ""));

            // The name is expected cut to its first 25 characters, the city to 15, and an empty
            // txid replaced by "***".
            Assert.Equal("COMPANHIA DE ENERGIA ELET", campos["59"]);
            Assert.Equal("SAO JOSE DOS PI", campos["60"]);
            Assert.Equal("***", Campos(campos["62"])["05"]);
        }
    }

    public class QrCodeTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own Guid-named
        /// folder, and Dispose deletes it with all its contents.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "dalmera_qrcode_" + Guid.NewGuid().ToString("N"));

        public QrCodeTests()
        {
            Directory.CreateDirectory(pasta);
        }

        public void Dispose()
        {
            Directory.Delete(pasta, true);
        }

        /// <summary>
        /// Builds an in-memory PNG of one solid colour, used both as a logo file on disk and as raw
        /// logo bytes.
        /// </summary>
        private static byte[] Png(int largura, int altura, Color cor)
        {
            using (var bitmap = new Bitmap(largura, altura))
            using (var g = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                g.Clear(cor);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static Result Ler(byte[] png)
        {
            // Decoding is limited to QR codes; the tests compare the result's Text and its
            // ResultMetadata.
            using (var bitmap = new Bitmap(new MemoryStream(png)))
                return new BarcodeReader { Options = { PossibleFormats = new[] { BarcodeFormat.QR_CODE } } }.Decode(bitmap);
        }

        private static Color Centro(byte[] png)
        {
            // The centre pixel shows whether a logo was painted over the middle of the code.
            using (var bitmap = new Bitmap(new MemoryStream(png)))
                return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2);
        }

        [Fact]
        public void GerarQRCode_ComESemLogomarca()
        {
            string logo = Path.Combine(pasta, "logo.png");
            File.WriteAllBytes(logo, Png(80, 40, Color.Red));
            const string texto = "https://dalmera.com.br/fatura/000123";

            // GerarQRCode takes the logo as a file path and GerarQRCodePix takes it as bytes; null
            // means no logo for both.
            byte[] semLogo = regraNegocioQRCODE.GerarQRCode(300, 300, texto, null);
            byte[] comLogo = regraNegocioQRCODE.GerarQRCode(300, 300, texto, logo);

            Assert.Equal(texto, Ler(semLogo).Text);
            Assert.Equal(texto, Ler(comLogo).Text);
            // Both images must still decode to the same text, and the red logo must cover the
            // centre of the version that has one.
            Assert.Equal(Color.Red.ToArgb(), Centro(comLogo).ToArgb());
        }

        [Fact]
        public void GerarQRCodePix_ComESemLogomarca()
        {
            string texto = new regraNegocioPIX().GerarPix("pix@dalmera.com.br", "DALMERA", "CURITIBA", "57.90", "QRPIX01");

            byte[] semLogo = regraNegocioQRCODE.GerarQRCodePix(300, 300, texto, null);
            byte[] comLogo = regraNegocioQRCODE.GerarQRCodePix(300, 300, texto, Png(60, 60, Color.Blue));

            Assert.Equal(texto, Ler(semLogo).Text);
            Assert.Equal(texto, Ler(comLogo).Text);
            Assert.Equal(Color.Blue.ToArgb(), Centro(comLogo).ToArgb());
        }

        [Fact]
        public void CaminhoLogomarcaEmpresa_GravaOriginalERedimensionada()
        {
            string pastaLogo = Path.Combine(pasta, "logos");
            Directory.CreateDirectory(pastaLogo);
            string antigo = Path.Combine(pastaLogo, "antigo.png");
            File.WriteAllBytes(antigo, Png(5, 5, Color.Black));

            // The test expects files already in the folder to be removed. The 120x90 image is
            // resized to 64x48, saved as <user>_logo.png and that path returned, and the unchanged
            // image is saved beside it as <user>_logo_original.png.
            string caminho = new regraNegocioQRCODE().CaminhoLogomarcaEmpresa(pastaLogo, Png(120, 90, Color.Green), 64, 48, "usuario");

            Assert.False(File.Exists(antigo));
            Assert.Equal(Path.Combine(pastaLogo, "usuario_logo.png"), caminho);
            // A Bitmap opened from a file keeps it locked until disposed, so each is read in a
            // using block before Dispose deletes the folder.
            using (var redimensionada = new Bitmap(caminho))
                Assert.Equal(new Size(64, 48), redimensionada.Size);
            using (var original = new Bitmap(caminho.Replace("_logo.png", "_logo_original.png")))
                Assert.Equal(new Size(120, 90), original.Size);
        }

        [Fact]
        public void NivelDeCorrecao_MudaAcimaDe200Caracteres()
        {
            string duzentos = new string('A', 200);
            string duzentosEUm = new string('A', 201);

            // The error-correction level read back from the image must be M for 200 characters and
            // H for 201, for both builders.
            Assert.Equal("M", Ler(regraNegocioQRCODE.GerarQRCode(400, 400, duzentos, null)).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
            Assert.Equal("H", Ler(regraNegocioQRCODE.GerarQRCode(400, 400, duzentosEUm, null)).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
            Assert.Equal("M", Ler(regraNegocioQRCODE.GerarQRCodePix(400, 400, duzentos, null)).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
            Assert.Equal("H", Ler(regraNegocioQRCODE.GerarQRCodePix(400, 400, duzentosEUm, null)).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
        }

        [Fact]
        public void GerarQRCode_LogomarcaInexistenteGeraSemLogo()
        {
            const string texto = "FATURA 000456";

            byte[] semArquivo = regraNegocioQRCODE.GerarQRCode(250, 250, texto, Path.Combine(pasta, "nao_existe.png"));

            // A missing logo file is expected to give, byte for byte, the same image as passing
            // null: no exception, and deterministic output.
            Assert.Equal(regraNegocioQRCODE.GerarQRCode(250, 250, texto, null), semArquivo);
            Assert.Equal(texto, Ler(semArquivo).Text);
        }
    }
}
