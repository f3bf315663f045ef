using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Picks an image file, typed in or browsed to, and shows it. FileName starts the form on the
    /// current image; OK is enabled while the file named is an image.
    /// </summary>
    public partial class ImageForm : Form
    {
        public ImageForm()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return fileTextBox.Text; }
            set { fileTextBox.Text = value; }
        }

        /// <summary>
        /// The image of the file named, held in memory so that the file itself may be overwritten.
        /// </summary>
        public Image SelectedImage { get; private set; }

        private void FileTextBox_TextChanged(object sender, EventArgs e)
        {
            SelectedImage = null;
            if (File.Exists(FileName))
            {
                try
                {
                    using (var stream = new MemoryStream(File.ReadAllBytes(FileName)))
                    using (var image = Image.FromStream(stream))
                    {
                        SelectedImage = new Bitmap(image);
                    }
                }
                catch (ArgumentException)
                {
                    // Not an image: nothing to choose.
                }
            }
            pictureBox.Image = SelectedImage;
            okButton.Enabled = SelectedImage != null;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (File.Exists(FileName))
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(FileName);
            }
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                FileName = openFileDialog.FileName;
            }
        }
    }
}
