/*
 * Converts between UTF-8 text and Base64 in both directions. It offers two plain methods for
 * strings and two extension methods for raw bytes.
 */
using System;
using System.Text;

namespace dalmera.BLL.RegraNegocio
{
    public static class regraNegocioBase64
    {
        /// <summary>
        /// encode base64
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        public static string EncodeToBase64(string texto)
        {
            try
            {
                // Text is encoded as UTF-8 first, so "Olá" becomes four bytes (á takes two) and
                // encodes to "T2zDoQ==".
                byte[] textoParaBytes = Encoding.UTF8.GetBytes(texto);
                string base64 = System.Convert.ToBase64String(textoParaBytes);

                return base64;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// decode de base64
        /// </summary>
        /// <param name="dados"></param>
        /// <returns></returns>
        public static string DecodeFrom64(string dados)
        {
            try
            {
                // FromBase64String throws FormatException for input that is not valid Base64.
                // Bytes that are not valid UTF-8 decode to replacement characters instead of
                // failing.
                byte[] textoParaBytes = System.Convert.FromBase64String(dados);
                string textoOriginal = Encoding.UTF8.GetString(textoParaBytes);
                return textoOriginal;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Extension method on byte[]: encodes the bytes directly, with no text encoding step.
        /// </summary>
        public static string Base64EncodeBytes(this byte[] inputBytes)
        {
            return Convert.ToBase64String(inputBytes);
        }

        /// <summary>
        /// Extension method on string, the byte-level counterpart of DecodeFrom64: returns the
        /// decoded bytes without interpreting them as text.
        /// </summary>
        public static byte[] Base64DecodeString(this string texto)
        {
            byte[] textoParaBytes = System.Convert.FromBase64String(texto);

            return textoParaBytes;
        }
    }
}
