/*
 * Renders QR codes as PNG bytes with ZXing and System.Drawing, optionally stamping a company logo
 * in the centre, and stores a company logo on disk in original and resized forms. GerarQRCode
 * reads the logo from a file path and GerarQRCodePix reads it from bytes. CaminhoLogomarcaEmpresa
 * produces a path of the kind GerarQRCode accepts, using ResizeImage for the fixed-size copy. Both
 * generators raise error correction for texts over 200 characters, which helps the code stay
 * readable with its centre covered.
 */
using System;
using ZXing;
using ZXing.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using ZXing.QrCode.Internal;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioQRCODE
    {
        public static byte[] GerarQRCode(int width, int height, string text, string caminhoImagemLogoEmpresa)
        {
            // Margin 1 keeps a one-module quiet zone around the code; level H is used when the
            // text exceeds 200 characters, otherwise level M.
            var barcodeWriter = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = width,
                    Height = height,
                    Margin = 1,
                    Hints =
                    {
                       { EncodeHintType.ERROR_CORRECTION,text.Length> 200 ? ErrorCorrectionLevel.H : ErrorCorrectionLevel.M }
                    }
                }
            };

            var pixelData = barcodeWriter.Write(text);
            // The bitmap takes the size the writer actually produced, which can differ from the
            // requested width and height.
            using (var bitmap = new Bitmap(pixelData.Width, pixelData.Height, PixelFormat.Format32bppArgb))
            {
                var bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                // The raw 32-bit pixel bytes are copied straight into the locked buffer. This
                // works because a 32bpp row has no padding, so the buffer length is width × height
                // × 4.
                Marshal.Copy(pixelData.Pixels, 0, bitmapData.Scan0, pixelData.Pixels.Length);
                bitmap.UnlockBits(bitmapData);
                // A null, empty or missing logo path yields a plain QR code.
                if (!string.IsNullOrEmpty(caminhoImagemLogoEmpresa) && File.Exists(caminhoImagemLogoEmpresa))
                {
                    using (var logo = new Bitmap(caminhoImagemLogoEmpresa))
                    {
                        // The logo is scaled to fit a square of 20% of the QR width, keeping its
                        // aspect ratio. For a 300-pixel QR and a 200×100 logo, maxLogoSize is 60,
                        // the ratio is min(0.3, 0.6) = 0.3 and the logo becomes 60×30.
                        int maxLogoSize = (int)(bitmap.Width * 0.2f);
                        float ratio = Math.Min((float)maxLogoSize / logo.Width, (float)maxLogoSize / logo.Height);
                        int newLogoWidth = (int)(logo.Width * ratio);
                        int newLogoHeight = (int)(logo.Height * ratio);

                        using (var resizedLogo = new Bitmap(logo, newLogoWidth, newLogoHeight))
                        {
                            using (var gBitmap = Graphics.FromImage(bitmap))
                            {
                                gBitmap.SmoothingMode = SmoothingMode.HighQuality;

                                int logoX = (bitmap.Width - resizedLogo.Width) / 2;
                                // Continuing the example, the logo is placed at x = (300 − 60) / 2
                                // = 120 and y = (300 − 30) / 2 = 135.
                                int logoY = (bitmap.Height - resizedLogo.Height) / 2;

                                // A white box 6 pixels larger on every side is painted first,
                                // separating the logo from the surrounding dark modules.
                                Rectangle bgRect = new Rectangle(logoX - 6, logoY - 6, resizedLogo.Width + 12, resizedLogo.Height + 12);
                                gBitmap.FillRectangle(Brushes.White, bgRect);

                                gBitmap.DrawImage(resizedLogo, logoX, logoY, resizedLogo.Width, resizedLogo.Height);
                            }
                        }
                    }
                }
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }

        }

        /// <summary>
        /// Works like GerarQRCode but takes the logo as bytes, uses no margin, allows a logo up to
        /// 25% of the width and draws it without a white background. The writer's bitmap is
        /// disposed in the finally block whether or not PNG encoding succeeds.
        /// </summary>
        public static byte[] GerarQRCodePix(int width, int height, string text, byte[] logoBytes)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = width,
                    Height = height,
                    Margin = 0,
                    Hints =
                {
                    { EncodeHintType.ERROR_CORRECTION, text.Length > 200 ? ErrorCorrectionLevel.H : ErrorCorrectionLevel.M }
                }
                }
            };
            Bitmap bitmap = writer.Write(text);
            try
            {
                // Null or empty logo bytes yield a plain QR code; bytes that are not an image make
                // new Bitmap throw.
                if (logoBytes != null && logoBytes.Length > 0)
                {
                    using (var ms = new MemoryStream(logoBytes))
                    using (var logo = new Bitmap(ms))
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        int logoSize = (int)(bitmap.Width * 0.25f);
                        float ratio = Math.Min((float)logoSize / logo.Width, (float)logoSize / logo.Height);
                        int newW = (int)(logo.Width * ratio);
                        int newH = (int)(logo.Height * ratio);

                        using (var resized = new Bitmap(logo, newW, newH)) // Dimensiona o bitmap do logo
                        {
                            int x = (bitmap.Width - resized.Width) / 2;
                            int y = (bitmap.Height - resized.Height) / 2;
                            g.DrawImage(resized, new Point(x, y));
                        }
                    }
                }
                using (var output = new MemoryStream())
                {
                    bitmap.Save(output, ImageFormat.Png);
                    return output.ToArray();
                }
            }
            finally
            {
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Deletes every file in caminhoLogoEmpresa, then saves the uploaded image there as
        /// nameUsuario_logo_original.png and a copy stretched to exactly width × height as
        /// nameUsuario_logo.png, whose path is returned. After a call, the directory's only files
        /// are this pair.
        /// </summary>
        public string CaminhoLogomarcaEmpresa(string caminhoLogoEmpresa, byte[] byteImage, int width, int height, string nameUsuario)
        {            
            DirectoryInfo dirInfo = new DirectoryInfo(caminhoLogoEmpresa);
            foreach (FileInfo file in dirInfo.GetFiles())
                file.Delete();

            string caminhoLogomarcaOriginal = Path.Combine(caminhoLogoEmpresa, nameUsuario + "_logo_original.png");
            string caminhoLogomarca = Path.Combine(caminhoLogoEmpresa, nameUsuario + "_logo.png");

            using (Image img = Image.FromStream(new MemoryStream(byteImage)))
            {
                img.Save(caminhoLogomarcaOriginal, ImageFormat.Png);

                using (Bitmap resized = (Bitmap)ResizeImage(img, width, height))
                {
                    resized.Save(caminhoLogomarca, ImageFormat.Png);
                }
            }

            return caminhoLogomarca;
        }

        /// <summary>
        /// Draws the image into a new width × height bitmap without keeping its aspect ratio.
        /// SourceCopy writes source pixels, alpha included, instead of blending them with the blank
        /// target. The caller owns the returned bitmap and disposes it.
        /// </summary>
        private Bitmap ResizeImage(Image image, int width, int height)
        {
            Bitmap destImage = new Bitmap(width, height);
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics gfx = Graphics.FromImage(destImage))
            {
                gfx.CompositingMode = CompositingMode.SourceCopy;
                gfx.CompositingQuality = CompositingQuality.HighQuality;
                gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gfx.SmoothingMode = SmoothingMode.HighQuality;
                gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

                gfx.DrawImage(image, 0, 0, width, height);
            }

            return destImage;
        }
    }
}
