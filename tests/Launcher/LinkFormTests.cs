/*
 * Checks that the link window shows the licence serial both as text and as a QR code, that
 * clicking a store badge blanks the text and swaps the picture, and that the QR control brings
 * both back. Pictures are compared as PNG bytes against a code drawn from the same serial at the
 * same scale. A second window, opened after account.xml is deleted, must have no picture at all.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Zen.Barcode;

namespace RalroNo.Tests.Launcher
{
    [Collection("AppFolder")]
    public class LinkFormTests : LauncherTest
    {
        /// <summary>
        /// Encodes an image as PNG in memory so that two pictures can be compared byte for byte
        /// with Assert.Equal.
        /// </summary>
        private static byte[] Png(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void TheLicenceSerialIsShownAsAQrCodeAndTheStoreBadgesSwapIt()
        {
            byte[] serialCode = Png(BarcodeDrawFactory.CodeQr.Draw(Serial, 10));
            using (var form = new LinkForm())
            {
                form.Show();
                var key = form.Get<TextBox>("keyTextBox");
                var code = form.Get<PictureBox>("qrCodePictureBox");
                Assert.Equal(Serial, key.Text);
                Assert.Equal(serialCode, Png(code.Image));

                form.Call("StorePictureBox_Click", form.Get<PictureBox>("playStorePictureBox"));
                Assert.Equal(string.Empty, key.Text);
                Assert.NotEqual(serialCode, Png(code.Image));

                form.Call("QrPictureBox_Click");
                Assert.Equal(Serial, key.Text);
                Assert.Equal(serialCode, Png(code.Image));
            }

            // dcm opens it on a data folder that may hold no account: the code stays blank.
            File.Delete(Path.Combine(MyApp.AppFolder, "Data", "account.xml"));
            using (var form = new LinkForm())
            {
                form.Show();
                Assert.Null(form.Get<PictureBox>("qrCodePictureBox").Image);
            }
        }
    }
}
