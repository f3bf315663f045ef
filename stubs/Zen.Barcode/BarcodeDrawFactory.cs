// Stand-in for Zen.Barcode's BarcodeDrawFactory (the library is not served here): only the QR code drawer
// that LinkForm calls, handing on to the QRCoder package.
using System.Drawing;
using QRCoder;

namespace Zen.Barcode
{
    public static class BarcodeDrawFactory
    {
        public static CodeQrBarcodeDraw CodeQr { get; } = new CodeQrBarcodeDraw();
    }

    public class CodeQrBarcodeDraw
    {
        /// <summary>
        /// Draws text as a QR code, each module scale pixels wide.
        /// </summary>
        public Image Draw(string text, int scale)
        {
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text ?? string.Empty, QRCodeGenerator.ECCLevel.M))
            using (var code = new QRCode(data))
                return code.GetGraphic(scale);
        }
    }
}
