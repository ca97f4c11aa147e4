// Replaces the classes Merchant and Payload of the NuGet package pix-payload-generator.net (not served here):
// only the members regraNegocioPIX calls. The payload follows the public BR Code layout (EMV QRCPS-MPM fields
// ID + two-digit length + value, ending with the CRC16-CCITT of field 63).
namespace pix_payload_generator.net.Models.PayloadModels
{
    using System.Text;
    using pix_payload_generator.net.Models.CobrancaModels;

    public class Merchant
    {
        public Merchant(string nome, string cidade)
        {
            Nome = nome;
            Cidade = cidade;
        }

        public string Nome { get; }

        public string Cidade { get; }
    }

    public class Payload
    {
        private readonly Cobranca cobranca;
        private readonly string txid;
        private readonly Merchant merchant;

        public Payload(Cobranca cobranca, string txid, Merchant merchant)
        {
            this.cobranca = cobranca;
            this.txid = txid;
            this.merchant = merchant;
        }

        public string GenerateStringToQrCode()
        {
            string contaPix = Campo("00", "br.gov.bcb.pix") + Campo("01", cobranca.Chave);
            if (!string.IsNullOrEmpty(cobranca.SolicitacaoPagador))
                contaPix += Campo("02", cobranca.SolicitacaoPagador);

            var sb = new StringBuilder();
            sb.Append(Campo("00", "01"));                                  // Payload Format Indicator
            sb.Append(Campo("26", contaPix));                              // Merchant Account Information (PIX)
            sb.Append(Campo("52", "0000"));                                // Merchant Category Code
            sb.Append(Campo("53", "986"));                                 // Transaction Currency (BRL)
            sb.Append(Campo("54", cobranca.Valor.Original));               // Transaction Amount
            sb.Append(Campo("58", "BR"));                                  // Country Code
            sb.Append(Campo("59", Limite(merchant.Nome, 25)));             // Merchant Name
            sb.Append(Campo("60", Limite(merchant.Cidade, 15)));           // Merchant City
            sb.Append(Campo("62", Campo("05", string.IsNullOrEmpty(txid) ? "***" : txid))); // Additional Data: txid
            sb.Append("6304");                                             // CRC16, computed over all before it
            sb.Append(Crc16(sb.ToString()).ToString("X4"));
            return sb.ToString();
        }

        private static string Campo(string id, string valor)
        {
            return id + valor.Length.ToString("00") + valor;
        }

        private static string Limite(string valor, int tamanho)
        {
            return valor.Length > tamanho ? valor.Substring(0, tamanho) : valor;
        }

        // CRC16-CCITT: polynomial 0x1021, initial value 0xFFFF, no reflection, no final XOR.
        private static ushort Crc16(string dados)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(dados))
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
