using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace CoreLib.Controls
{
    /// <summary>
    /// Showing pictures in a PictureBox: one image, one image faded in, or two images composed
    /// side by side or stacked, with optional titles. Images composed here are disposed when they
    /// are replaced; images passed in belong to the caller.
    /// </summary>
    public static class PictureBoxExtensions
    {
        private const int FadeSteps = 6;
        private const int FadeStepMilliseconds = 30;

        private static readonly ConditionalWeakTable<Image, object> composed = new ConditionalWeakTable<Image, object>();

        public static void ShowPicture(this PictureBox pictureBox, Image image)
        {
            SetImage(pictureBox, image);
        }

        /// <summary>
        /// Fades from the current picture to the new one in a few short steps (about 0.2 s). With
        /// nothing shown yet, or the box not on screen, the picture is simply shown.
        /// </summary>
        public static void ShowPictureWithTransition(this PictureBox pictureBox, Image image)
        {
            var old = pictureBox.Image;
            if (old == null || image == null || old == image || !pictureBox.Visible || !pictureBox.IsHandleCreated)
            {
                SetImage(pictureBox, image);
                return;
            }

            using (var from = new Bitmap(old, image.Width, image.Height))
            {
                for (int step = 1; step < FadeSteps; step++)
                {
                    var frame = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                    using (var graphics = Graphics.FromImage(frame))
                    using (var attributes = new ImageAttributes())
                    {
                        graphics.DrawImage(from, 0, 0);
                        attributes.SetColorMatrix(new ColorMatrix { Matrix33 = (float)step / FadeSteps });
                        graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    }
                    composed.Add(frame, null);
                    SetImage(pictureBox, frame);
                    pictureBox.Refresh();
                    Thread.Sleep(FadeStepMilliseconds);
                }
            }
            SetImage(pictureBox, image);
        }

        public static void ShowPictures(this PictureBox pictureBox, Image image1, Image image2, Orientation orientation)
        {
            ShowPictures(pictureBox, image1, image2, orientation, null, null);
        }

        /// <summary>
        /// Shows image1 then image2 as one picture: side by side for Horizontal, image1 above
        /// image2 for Vertical. Each title, when given, is written in the top left corner of its
        /// image on a dark band, scaled to the picture.
        /// </summary>
        public static void ShowPictures(this PictureBox pictureBox, Image image1, Image image2, Orientation orientation, string title1, string title2)
        {
            var horizontal = orientation == Orientation.Horizontal;
            var size = horizontal
                ? new Size(image1.Width + image2.Width, Math.Max(image1.Height, image2.Height))
                : new Size(Math.Max(image1.Width, image2.Width), image1.Height + image2.Height);
            var second = horizontal ? new Point(image1.Width, 0) : new Point(0, image1.Height);

            var picture = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(picture))
            using (var font = new Font(pictureBox.Font.FontFamily, Math.Max(10, Math.Min(size.Width, size.Height) / 16f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                graphics.DrawImage(image1, new Rectangle(Point.Empty, image1.Size));
                graphics.DrawImage(image2, new Rectangle(second, image2.Size));
                DrawTitle(graphics, font, title1, Point.Empty);
                DrawTitle(graphics, font, title2, second);
            }
            composed.Add(picture, null);
            SetImage(pictureBox, picture);
        }

        public static void ClearPicture(this PictureBox pictureBox)
        {
            SetImage(pictureBox, null);
        }

        private static void DrawTitle(Graphics graphics, Font font, string title, Point origin)
        {
            if (string.IsNullOrEmpty(title))
                return;
            var margin = font.Height / 2;
            var textSize = graphics.MeasureString(title, font);
            using (var band = new SolidBrush(Color.FromArgb(128, Color.Black)))
            {
                graphics.FillRectangle(band, origin.X + margin, origin.Y + margin, textSize.Width + margin, textSize.Height + margin / 2);
            }
            graphics.DrawString(title, font, Brushes.White, origin.X + margin * 1.5f, origin.Y + margin * 1.25f);
        }

        private static void SetImage(PictureBox pictureBox, Image image)
        {
            var old = pictureBox.Image;
            pictureBox.Image = image;
            if (old != null && old != image && composed.TryGetValue(old, out _))
            {
                composed.Remove(old);
                old.Dispose();
            }
        }
    }
}
