/*
 * Presents a modal picker of frame shapes stored as .oma files in the designer/oma folder under
 * the executable's path. On load, every file with at least one value is drawn as a 96x96
 * FrameShape thumbnail and added to the list view. The list item is keyed by the file name without
 * its extension. Choosing an item copies that name and the file's full path into ShapeName and
 * ShapeFileName and enables OK; the caller reads them once the dialog closes. Setting ShapeName
 * before the form is shown preselects the matching item.
 */
using CoreLib;
using CoreLib.Controls;
using CoreLib.VCA;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// SHAPE FORM.
    /// </summary>
    public partial class ShapeForm : Form
    {
        #region Properties
        /// <summary>
        /// SHAPE NAME.
        /// </summary>
        public string ShapeName { get; set; }

        /// <summary>
        /// SHAPE FILE NAME.
        /// </summary>
        public string ShapeFileName { get; private set; }
        #endregion

        #region Image Size
        /// <summary>
        /// IMAGE SIZE.
        /// </summary>
        private Size imageSize = new Size(96, 96);
        #endregion

        #region Constructor
        /// <summary>
        /// SHAPE FORM CONSTRUCTOR.
        /// </summary>
        public ShapeForm()
        {
            InitializeComponent();

            this.EnableTabletModeKeyBoard();
        }
        #endregion

        #region Events Handlers
        /// <summary>
        /// FORM LOAD.
        /// </summary>
        private void ShapeForm_Load(object sender, EventArgs e)
        {
            // Shapes are loaded at Load time rather than in the constructor, so a ShapeName
            // assigned after construction but before showing can still drive the preselection at
            // the end of LoadShapes.
            LoadShapes();
        }

        /// <summary>
        /// LIST VIEW ITEM SELECTION CHANGED.
        /// </summary>
        private void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Every item built by LoadShapes carries a ShapeTag, so the cast below succeeds; an
            // untagged item would leave both properties and the OK button untouched.
            if (e.Item.Tag != null)
            {
                ShapeTag shapeTag = e.Item.Tag as ShapeTag;

                ShapeName = shapeTag.Name;
                ShapeFileName = shapeTag.FileName;

                // OK is only switched on from here, after a tagged item has been chosen.
                okButton.Enabled = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// LOAD SHAPES.
        /// </summary>
        private void LoadShapes()
        {
            this.Cursor = Cursors.WaitCursor;

            // For example, an ExePath of C:\App gives C:\App\designer\oma.
            string shapesPath = Path.Combine(Config.ExePath, "designer", "oma");

            if (!Directory.Exists(shapesPath))
            {
                // Creating the folder keeps GetFiles from throwing on a first run; an empty folder
                // just yields an empty list.
                Directory.CreateDirectory(shapesPath);
            }

            // The size is set before any image is added because the ImageList scales every added
            // bitmap to ImageSize; Clear drops thumbnails from an earlier load.
            imageList.ImageSize = imageSize;
            imageList.Images.Clear();

            DirectoryInfo directoryInfo = new DirectoryInfo(shapesPath);

            // Only the top folder is searched; subfolders are ignored.
            foreach (FileInfo fileInfo in directoryInfo.GetFiles("*.oma"))
            {
                using (OMAReader omaReader = new OMAReader(fileInfo.FullName))
                {
                    using (FrameShape shape = new FrameShape())
                    {
                        // A file with no values gets neither a thumbnail nor a list item.
                        if (omaReader.Values.Count > 0)
                        {
                            // Only the first value's R and A shape the thumbnail; any later values
                            // are ignored here.
                            shape.Size = imageSize;
                            shape.Radius = omaReader.Values[0].R;
                            shape.Angles = omaReader.Values[0].A;

                            string name = Path.GetFileNameWithoutExtension(fileInfo.FullName);

                            // The image key equals the item's ImageKey, which links the item to
                            // its thumbnail: round.oma is stored and shown under the key round.
                            imageList.Images.Add(name, shape.ScaledImage);

                            ListViewItem listViewItem = new ListViewItem
                            {
                                Text = name,
                                ImageKey = name,
                                Tag = new ShapeTag(name, fileInfo.FullName)
                            };
                            listView.Items.Add(listViewItem);
                        }
                    }
                }
            }

            // Preselection compares names exactly; the first match wins. Selecting it raises
            // ItemSelectionChanged, which fills ShapeFileName and enables OK.
            if (!string.IsNullOrEmpty(ShapeName))
            {
                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Tag != null && (item.Tag as ShapeTag).Name == ShapeName)
                    {
                        item.EnsureVisible();
                        item.Selected = true;
                        break;
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// DISPOSE.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// INITIALIZE COMPONENT.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShapeForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.HideSelection = false;
            this.listView.LargeImageList = this.imageList;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListView_ItemSelectionChanged);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ShapeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShapeForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ShapeForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ListView listView;
        /// <summary>
        /// imageList was created with the components container, so disposing components in Dispose
        /// also releases the thumbnails.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        #endregion
    }
}
