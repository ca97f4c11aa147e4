// Part of the banks' stand-in (stubs/bancos): what every bank computes for a boleto it registers, from the boleto itself:
// the FEBRABAN bar code (44 digits, check digit modulo 11), its linha digitável (check digits modulo 10) and a Pix BR Code (EMV, CRC16).
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace dalmera.Stubs.Bancos
{
    internal static class Cobranca
    {
        /// <summary>The 25-digit campo livre made of the digits of the given parts (the last 25, or padded with zeros on the left)</summary>
        internal static string CampoLivre(params object[] partes)
        {
            string digitos = new string(string.Concat(partes).Where(char.IsDigit).ToArray());

            return digitos.Length > 25 ? digitos.Substring(digitos.Length - 25) : digitos.PadLeft(25, '0');
        }

        internal static string CodigoBarras(string banco, DateTime vencimento, decimal valor, string campoLivre)
        {
            int fator = (vencimento.Date - new DateTime(1997, 10, 7)).Days;

            while (fator > 9999)
            {
                fator -= 9000;
            }

            string semDigito = banco + "9" + fator.ToString("0000") + ((long)Math.Round(valor * 100)).ToString("0000000000") + campoLivre;
            int soma = 0;
            int peso = 2;

            for (int i = semDigito.Length - 1; i >= 0; i--)
            {
                soma += (semDigito[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }

            int digito = 11 - soma % 11;

            return semDigito.Substring(0, 4) + (digito == 0 || digito > 9 ? 1 : digito) + semDigito.Substring(4);
        }

        /// <summary>The linha digitável of a bar code, formatted as AAAAA.AAAAA BBBBB.BBBBBB CCCCC.CCCCCC D EEEEEEEEEEEEEE</summary>
        internal static string LinhaDigitavel(string codigoBarras)
        {
            string campo1 = codigoBarras.Substring(0, 4) + codigoBarras.Substring(19, 5);
            string campo2 = codigoBarras.Substring(24, 10);
            string campo3 = codigoBarras.Substring(34, 10);

            campo1 += Modulo10(campo1);
            campo2 += Modulo10(campo2);
            campo3 += Modulo10(campo3);

            return $"{campo1.Substring(0, 5)}.{campo1.Substring(5)} {campo2.Substring(0, 5)}.{campo2.Substring(5)} {campo3.Substring(0, 5)}.{campo3.Substring(5)} {codigoBarras[4]} {codigoBarras.Substring(5, 14)}";
        }

        private static int Modulo10(string numero)
        {
            int soma = 0;
            bool dobra = true;

            for (int i = numero.Length - 1; i >= 0; i--)
            {
                int produto = (numero[i] - '0') * (dobra ? 2 : 1);

                soma += produto / 10 + produto % 10;
                dobra = !dobra;
            }

            return (10 - soma % 10) % 10;
        }

        /// <summary>A dynamic Pix BR Code (EMV) pointing at the charge's location, with the amount and the receiver</summary>
        internal static string BrCode(string localizacao, decimal valor, string recebedor, string cidade)
        {
            string payload = Campo("00", "01") + Campo("01", "12")
                + Campo("26", Campo("00", "br.gov.bcb.pix") + Campo("25", localizacao))
                + Campo("52", "0000") + Campo("53", "986") + Campo("54", valor.ToString("0.00", CultureInfo.InvariantCulture)) + Campo("58", "BR")
                + Campo("59", Limitar(recebedor, 25)) + Campo("60", Limitar(cidade, 15)) + Campo("62", Campo("05", "***")) + "6304";
            ushort crc = 0xFFFF;

            foreach (byte b in Encoding.UTF8.GetBytes(payload))
            {
                crc ^= (ushort)(b << 8);

                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            return payload + crc.ToString("X4");
        }

        private static string Campo(string id, string valor)
        {
            return id + valor.Length.ToString("00") + valor;
        }

        private static string Limitar(string texto, int tamanho)
        {
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }

        internal static DateTime Data(string texto, string formato)
        {
            return DateTime.ParseExact(texto, formato, CultureInfo.InvariantCulture);
        }
    }
}
