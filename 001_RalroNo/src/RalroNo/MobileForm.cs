/*
 * Lists measurement photos synced from cloud blob storage and hands the chosen one on for
 * measuring. When the form is shown, a loader worker reads the JSON headers cached under
 * Data\CloudCache and keeps those whose Type matches the form's measure type. For each kept header
 * it builds a 120x120 thumbnail and adds it to the list through the UI thread. A second worker
 * downloads blobs missing from that cache and, if it fetched any or a refresh asked for it, its
 * completion handler runs the loader again; the newItems flag is the state these steps share.
 * Opening a photo either starts the measuring menu (Eye mode) or returns the photo and its tag
 * through SelectedImage, ImageTagInfo and DialogResult.
 */
using CoreLib;
using CoreLib.Dialogs;
using CoreLib.Drawing;
using RalroNo.Properties;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MobileForm : Form
    {
        /// <summary>
        /// Carries what the loader thread built for one photo to AddImageItem: the header's display
        /// name, the full paths of the header and the photo in the cache, the thumbnail, and Key,
        /// which is the header's ImageFileName and also names the thumbnail in the image list.
        /// </summary>
        private class ImageInfo
        {
            public string DisplayName { get; set; }
            public string IndexFileName { get; set; }
            public string ImageFileName { get; set; }
            public string Key { get; set; }
            public Bitmap Image { get; set; }
        }

        /// <summary>
        /// JSON shape of one marker coordinate in a header; AddImageItem turns it into a Point.
        /// </summary>
        private class MarkerPoint
        {
            public int X { get; set; }
            public int Y { get; set; }
        }

        /// <summary>
        /// Content of one cached .json header, read with Newtonsoft's JsonSerializer in the loader;
        /// the JsonProperty names are the keys expected in the file, so the Detection property is
        /// read from the key "Deteccion".
        /// </summary>
        [Serializable]
        private class ImageHeader
        {
            [JsonProperty(PropertyName = "Type")]
            public int Type { get; set; }
            [JsonProperty(PropertyName = "DisplayName")]
            public string DisplayName { get; set; }
            [JsonProperty(PropertyName = "Device")]
            public string Device { get; set; }
            [JsonProperty(PropertyName = "Operator")]
            public string Operator { get; set; }
            [JsonProperty(PropertyName = "ImageFileName")]
            public string ImageFileName { get; set; }
            [JsonProperty(PropertyName = "DateAndTime")]
            public string DateAndTime { get; set; }
            [JsonProperty(PropertyName = "TopRightMarker")]
            public MarkerPoint TopRightMarker { get; set; }
            [JsonProperty(PropertyName = "TopLeftMarker")]
            public MarkerPoint TopLeftMarker { get; set; }
            [JsonProperty(PropertyName = "MarkerDistHorz")]
            public double MarkerDistHorz { get; set; }
            [JsonProperty(PropertyName = "DeltaMM")]
            public double DeltaMM { get; set; }
            [JsonProperty(PropertyName = "Deteccion")]
            public Detection Detection { get; set; }
            [JsonProperty(PropertyName = "Trace")]
            public string Trace { get; set; }

            /// <summary>
            /// Markers start as (0,0) objects, so a header file with no marker keys still gives
            /// AddImageItem non-null points to copy.
            /// </summary>
            public ImageHeader()
            {
                TopRightMarker = new MarkerPoint();
                TopLeftMarker = new MarkerPoint();
            }
        }

        /// <summary>
        /// Length of the marker array built in LoadSelectedImage: the two stored markers plus two
        /// derived from them.
        /// </summary>
        private const int NUM_MARKERS = 4;
        private const int PEN_WIDTH = 4;
        private const int TARGET_SIZE = 56;

        /// <summary>
        /// Set by LoadSelectedImage in Eye mode before the form is disposed, so the closing
        /// handlers neither ask to quit nor end the application.
        /// </summary>
        private bool dontExitApp;
        /// <summary>
        /// Set by the download worker when it fetches a file, and by F5 or the refresh button; the
        /// download's completion handler reads it to decide whether the loader runs again.
        /// </summary>
        private bool newItems;
        /// <summary>
        /// Thumbnail box; Form_Shown gives it to the image list and the loader fits each photo
        /// inside it.
        /// </summary>
        private Size imageSize = new Size(120, 120);
        /// <summary>
        /// Largest size a photo keeps when opened; bigger photos are shrunk to fit inside it.
        /// </summary>
        private readonly Size defaultPhotoSize = new Size(1920, 1080);
        /// <summary>
        /// Lets AddImageItem re-invoke itself on the UI thread when called from the loader worker.
        /// </summary>
        private delegate void AddImageDelegate(ImageInfo item, ImageHeader header);

        /// <summary>
        /// Obtiene la imagen seleccionada
        /// </summary>
        /// <value>
        /// Imagen seleccionada
        /// </value>
        public Bitmap SelectedImage { get; private set; }

        /// <summary>
        /// Obtiene la información de la imagen
        /// </summary>
        /// <value>
        /// Información de la imagen
        /// </value>
        public ImageTag ImageTagInfo { get; private set; }

        /// <summary>
        /// Chooses which headers are listed (their Type must equal its int value) and whether
        /// opening a photo starts the menu or returns the photo to the caller.
        /// </summary>
        MeasureTypeEnum measureType;

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="MobileForm"/>
        /// </summary>
        /// <param name="measureType">Tipo de medida</param>
        public MobileForm(MeasureTypeEnum measureType = MeasureTypeEnum.Eye)
        {
            InitializeComponent();

            this.measureType = measureType;
        }

        /// <summary>
        /// Shows what is already cached at once, then starts the download; without a storage
        /// connection only the error is shown and the list holds cached photos only.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Paired with EndUpdate in the loader's completion handler, which also restores the
            // wait cursor set here.
            listView.BeginUpdate();
            imageList.ImageSize = imageSize;
            imageList.Images.Clear();
            listView.Items.Clear();

            loadImagesBackgroundWorker.RunWorkerAsync();

            if (CloudStorage.Connected)
            {
                RetrieveImages();
            }
            else
            {
                MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, Text);
            }
        }

        /// <summary>
        /// Only Eye mode asks for confirmation, because closing this form there ends the
        /// application in Form_FormClosed; answering No cancels the close.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!dontExitApp)
            {
                if (measureType == MeasureTypeEnum.Eye)
                {
                    if (MessageDlg.Show(Resources.MsgQuestionQuit, Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// CancelAsync only raises a flag; each worker checks it after finishing its current file.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            cloudBackgroundWorker.CancelAsync();
            loadImagesBackgroundWorker.CancelAsync();

            // In Eye mode the whole application ends with this form, unless a photo was opened and
            // the measuring menu has taken over.
            if (!dontExitApp)
            {
                if (measureType == MeasureTypeEnum.Eye)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// F5 behaves like the refresh button.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Forces the loader to run after the download even if nothing new arrives, because
                // RetrieveImages clears the list and only the loader fills it again.
                newItems = true;
                RetrieveImages();
            }
        }

        private void ListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteImage();
            }
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Open and Delete are enabled only while an item is selected; MultiSelect is off, so
            // at most one is.
            openButton.Enabled = deleteButton.Enabled = (listView.SelectedItems != null) && (listView.SelectedItems.Count > 0);
        }

        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            if ((listView.SelectedItems != null) && (listView.SelectedItems.Count > 0))
            {
                // Tag holds the ImageTag built in AddImageItem.
                LoadSelectedImage(listView.SelectedItems[0].Tag as ImageTag);
            }
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            if ((listView.SelectedItems != null) && (listView.SelectedItems.Count > 0))
            {
                LoadSelectedImage(listView.SelectedItems[0].Tag as ImageTag);
            }
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            newItems = true;
            RetrieveImages();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteImage();
        }

        private void LinkMobileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new LinkForm().ShowDialog(this);
        }

        #region "Manejadores (System.ComponentModel.BackgroundWorker)"

        /// <summary>
        /// Runs on a worker thread. It walks every blob in CloudStorage.Images and downloads each
        /// one whose file name is not yet in the cache folder. Unless Config.KeepFilesInCloud is
        /// set, each blob is then deleted, whether it was just downloaded or was already cached.
        /// Any exception for one blob is swallowed and the loop moves on, which also skips that
        /// blob's cancellation check.
        /// </summary>
        private void CloudBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int blobCount = CloudStorage.Images.Count();
            double progress = 0;

            string targetFolder = Path.Combine(MyApp.AppFolder, "Data", "CloudCache");

            foreach (var item in CloudStorage.Images)
            {
                try
                {
                    // Progress is reported before each blob is handled: with 4 blobs it goes 25,
                    // 50, 75, 100. An empty container skips the loop, so the zero count is never
                    // divided by.
                    progress += (100.0 / blobCount);
                    worker.ReportProgress((int)progress);

                    // nombre del archivo
                    string localFileName = Path.Combine(targetFolder, Path.GetFileName(item.Uri.LocalPath));

                    // comprobar si ya existe el archivo
                    if (!File.Exists(localFileName))
                    {
                        // descargar el archivo
                        newItems = true;

                        // The blob's name is relative to ImagesContainer (the URI path also holds
                        // the account on path-style endpoints such as the storage emulator).
                        string cloudFileName = (item as CloudBlob).Name;
                        (CloudStorage.ImagesContainer.GetBlockBlobReference(cloudFileName) as CloudBlob).DownloadToFile(localFileName, FileMode.Create);
                    }

                    // borrar el blob de la nube
                    if (!Config.KeepFilesInCloud)
                    {
                        (item as CloudBlob)?.DeleteIfExists();
                    }

                    // Checked after each blob, so the current download finishes first; e.Cancel
                    // makes the completion handler skip the reload.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Runs on the UI thread when the download ends: it hides the progress UI, shows the link
        /// again and may reload the list.
        /// </summary>
        private void CloudBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loadImagesLabel.Visible = false;
            progressBar.Visible = false;
            linkMobileLinkLabel.Visible = true;

            // Reloads only when the run was not cancelled and newItems was set, either by a
            // download or by a refresh request.
            if (!e.Cancelled && newItems)
            {
                Cursor = Cursors.WaitCursor;
                openButton.Enabled = false;

                try
                {
                    // CancelAsync does not wait, so a loader still running is waited for, as in
                    // RetrieveImages; else RunWorkerAsync would throw and the new photos stay unlisted.
                    if (loadImagesBackgroundWorker.IsBusy)
                    {
                        loadImagesBackgroundWorker.CancelAsync();
                        while (loadImagesBackgroundWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                    // The reload reads the whole cache folder again, so the files just downloaded
                    // are listed together with the older ones.
                    loadImagesBackgroundWorker.RunWorkerAsync();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Runs on a worker thread and creates the cache folder if it is missing. Headers that fail
        /// to parse or have another Type are skipped. So are headers whose photo is missing or lies
        /// outside the folder, and photos that fail to load or draw. Each kept photo becomes a
        /// thumbnail passed to AddImageItem.
        /// </summary>
        private void LoadImagesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            string directoryName = Path.Combine(MyApp.AppFolder, "Data", "CloudCache");
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            DirectoryInfo targetDirectory = new DirectoryInfo(directoryName);
            FileInfo[] headerFiles = targetDirectory.GetFiles("*.json");

            if (headerFiles != null)
            {
                foreach (FileInfo headerFile in headerFiles)
                {
                    using (StreamReader sr = new StreamReader(headerFile.FullName))
                    {
                        ImageHeader header = null;
                        try
                        {
                            // An empty or malformed file leaves header null, and the file is
                            // skipped.
                            header = new JsonSerializer().Deserialize(sr, typeof(ImageHeader)) as ImageHeader;
                        }
                        catch
                        { }

                        if (header != null && header.Type == (int)measureType)
                        {
                            // ResolveCacheFile returns null for a name that is empty or points
                            // outside the cache folder.
                            string file = ResolveCacheFile(directoryName, header.ImageFileName);
                            if ((file != null) && File.Exists(file))
                            {
                                try
                                {
                                    Bitmap image = Imaging.LoadFromFile(file);
                                    // Fits the photo inside the thumbnail box keeping its aspect
                                    // ratio. For 1920x1080 into 120x120: widthRatio 0.0625 < heightRatio
                                    // 0.111, so the size is 120x68 (67.5 rounded to even) and Y =
                                    // (120 - 68) / 2 = 26.
                                    double widthRatio = (double)imageSize.Width / image.Width;
                                    double heightRatio = (double)imageSize.Height / image.Height;

                                    // Drawn on a white background, so the bands left by the
                                    // aspect-ratio fit are white.
                                    using (Bitmap thumb = new Bitmap(imageSize.Width, imageSize.Height, PixelFormat.Format24bppRgb))
                                    {
                                        using (Graphics g = Graphics.FromImage(thumb))
                                        {
                                            g.Clear(Color.White);
                                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                            g.SmoothingMode = SmoothingMode.HighQuality;
                                            Rectangle sourceRect = new Rectangle(0, 0, image.Width, image.Height);
                                            Rectangle destRect = new Rectangle();

                                            if (widthRatio < heightRatio)
                                            {
                                                destRect.X = 0;
                                                destRect.Width = imageSize.Width;
                                                destRect.Height = Convert.ToInt32(image.Height * widthRatio);
                                                destRect.Y = (imageSize.Height - destRect.Height) / 2;
                                            }
                                            else
                                            {
                                                // Taller photos fill the height and are centred
                                                // horizontally: 1080x1920 gives heightRatio 0.0625,
                                                // width 67.5 rounded to 68, and X = (120 - 68) / 2 =
                                                // 26.
                                                destRect.Y = 0;
                                                destRect.Height = imageSize.Height;
                                                destRect.Width = Convert.ToInt32(image.Width * heightRatio);
                                                destRect.X = (imageSize.Width - destRect.Width) / 2;
                                            }
                                            g.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);

                                            // The thumbnail is cloned because thumb is disposed
                                            // when its using block ends; the clone is what goes
                                            // into the image list.
                                            ImageInfo imageInfo = new ImageInfo
                                            {
                                                DisplayName = header.DisplayName,
                                                Key = header.ImageFileName,
                                                IndexFileName = headerFile.FullName,
                                                ImageFileName = file,
                                                Image = (thumb.Clone()) as Bitmap
                                            };

                                            // Invoke inside AddImageItem blocks this thread until
                                            // the UI thread has added the item.
                                            AddImageItem(imageInfo, header);
                                        }
                                    }
                                    image.Dispose();
                                }
                                catch
                                { }
                            }
                        }
                    }

                    // Cancellation is checked after each header file, even one that was skipped.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after loading. It groups the items by Operator, ends the update
        /// begun in Form_Shown and restores the cursor. A cancelled run skips the grouping.
        /// </summary>
        private void LoadImagesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && (listView.Items.Count > 0))
            {
                string groupName = string.Empty;

                // First pass walks the items in list order and adds a group whenever the operator
                // differs, ignoring case, from the previous item's, so consecutive items with one
                // operator share a header.
                foreach (var item in listView.Items)
                {
                    ImageTag tag = (item as ListViewItem).Tag as ImageTag;
                    if (string.Compare(tag.Operator, groupName, true) != 0)
                    {
                        groupName = tag.Operator;
                        ListViewGroup group = new ListViewGroup
                        {
                            Header = groupName,
                            Name = groupName
                        };
                        listView.Groups.Add(group);
                    }
                }

                // Second pass puts each item into the first group whose Name equals its operator,
                // ignoring case.
                foreach (ListViewItem item in listView.Items)
                {
                    ImageTag tag = item.Tag as ImageTag;
                    foreach (var group in listView.Groups)
                    {
                        if (string.Compare(tag.Operator, (group as ListViewGroup).Name, true) == 0)
                        {
                            item.Group = (group as ListViewGroup);
                            break;
                        }
                    }
                }

                if (listView.SelectedItems.Count == -1)
                {
                    listView.EnsureVisible(0);
                }
            }
            // Matches BeginUpdate in Form_Shown; the check keeps EndUpdate off a list that has
            // already been disposed.
            if (!listView.IsDisposed)
            {
                listView.EndUpdate();
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wired only to the download worker, the one worker that reports progress; it runs on the
        /// UI thread with the truncated running percentage.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        #endregion

        /// <summary>
        /// Clears the list and thumbnails and shows the progress UI, then starts the download
        /// worker, first waiting for a running one to stop.
        /// </summary>
        private void RetrieveImages()
        {
            Cursor = Cursors.WaitCursor;

            progressBar.Value = 0;
            linkMobileLinkLabel.Visible = false;
            loadImagesLabel.Visible = true;
            progressBar.Visible = true;
            imageList.Images.Clear();
            listView.Items.Clear();
            openButton.Enabled = false;

            // IsBusy turns false only once the worker's completion has been handled on the UI
            // thread, so the wait pumps messages with Application.DoEvents; a plain loop would
            // never end. The cancelled run's completion handler sees e.Cancelled and skips the
            // reload.
            if (cloudBackgroundWorker.IsBusy)
            {
                cloudBackgroundWorker.CancelAsync();
                while (cloudBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            if (!cloudBackgroundWorker.IsBusy)
            {
                cloudBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Removes the selected photo after confirmation: its list item, its thumbnail and both
        /// cached files (header and photo); the cloud blob is not touched here. Open and Delete are
        /// disabled afterwards in every case, even when the answer is No.
        /// </summary>
        private void DeleteImage()
        {
            if ((listView.SelectedItems != null) && (listView.SelectedItems.Count > 0))
            {
                var listViewItem = listView.SelectedItems[0];

                if (listViewItem != null)
                {
                    ImageTag tag = listViewItem.Tag as ImageTag;

                    if (MessageDlg.Show(string.Format(Resources.MsgImageDelete, tag.DisplayName), Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        listView.Items.Remove(listViewItem);
                        // ImageKey is the header's ImageFileName, the key AddImageItem used when
                        // it added the thumbnail.
                        imageList.Images.RemoveByKey(listViewItem.ImageKey);
                        Utils.DeleteIfExists(tag.IndexFileName);
                        Utils.DeleteIfExists(tag.ImageFileName);
                    }
                }
            }
            deleteButton.Enabled = false;
            openButton.Enabled = false;
        }

        /// <summary>
        /// Joins fileName to the cache folder and returns the full path only if it still lies
        /// inside that folder; otherwise, or for a null or empty name, it returns null. The
        /// trailing separator stops a sibling folder such as CloudCache2 from passing the prefix
        /// test. A name like "..\x.jpg" resolves outside the folder and is refused. The prefix
        /// comparison ignores case.
        /// </summary>
        private static string ResolveCacheFile(string directoryName, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            string basePath = Path.GetFullPath(directoryName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        /// <summary>
        /// Called from the loader thread; Invoke runs it again on the UI thread and waits. A photo
        /// whose Key is already in the image list is not added again, so two headers naming one
        /// photo file list it once.
        /// </summary>
        private void AddImageItem(ImageInfo info, ImageHeader header)
        {
            if (listView.InvokeRequired)
            {
                listView.Invoke(new AddImageDelegate(AddImageItem), new object[] { info, header });
            }
            else
            {
                // The tag copies the header, so an opened photo carries its markers, operator,
                // device, date and measurement data.
                ImageTag tag = new ImageTag
                {
                    DisplayName = info.DisplayName,
                    IndexFileName = info.IndexFileName,
                    ImageFileName = info.ImageFileName,
                    Device = header.Device,
                    Operator = header.Operator,
                    DateAndTime = header.DateAndTime,
                    TopRightMarker = new Point(header.TopRightMarker.X, header.TopRightMarker.Y),
                    TopLeftMarker = new Point(header.TopLeftMarker.X, header.TopLeftMarker.Y),
                    MarkerDistHorz = header.MarkerDistHorz,
                    DeltaMM = header.DeltaMM,
                    Detection = header.Detection,
                    Trace = header.Trace
                };

                if (!imageList.Images.ContainsKey(info.Key))
                {
                    imageList.Images.Add(info.Key, info.Image);
                    ListViewItem item = new ListViewItem
                    {
                        Text = info.DisplayName,
                        ImageKey = info.Key,
                        ToolTipText = string.Format(Resources.ToolTipImageInfo, header.Operator, header.Device, header.DateAndTime, header.DeltaMM),
                        Tag = tag
                    };

                    listView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Opens the chosen photo. In Eye mode it shrinks the photo to fit 1920x1080 if needed,
        /// builds four marker points, disposes this form and shows the measuring menu with a copy
        /// of the photo. In other modes it stores the photo (shrunk the same way, or cloned) and
        /// the tag, then sets DialogResult to OK.
        /// </summary>
        private void LoadSelectedImage(ImageTag tag)
        {
            Cursor = Cursors.WaitCursor;

            if (listView.SelectedItems != null)
            {
                if (measureType == MeasureTypeEnum.Eye)
                {
                    // Set before Dispose, so the closing handlers neither ask to quit nor exit the
                    // application.
                    dontExitApp = true;

                    Bitmap image = Imaging.LoadFromFile(tag.ImageFileName);

                    // Photos larger than 1920x1080 are shrunk to fit inside it with white borders.
                    // Smaller ones are never enlarged. For 4000x3000: widthRatio 2.083 < heightRatio 2.778,
                    // so the height is 1080, the width is 4000 / 2.778 = 1440, and X = (1920 -
                    // 1440) / 2 = 240.
                    double widthRatio = (double)image.Width / defaultPhotoSize.Width;
                    double heightRatio = (double)image.Height / defaultPhotoSize.Height;
                    if ((widthRatio > 1.0) || (heightRatio > 1.0))
                    {
                        // transformar en una imagen de 1920x1080
                        using (Bitmap thumb = new Bitmap(defaultPhotoSize.Width, defaultPhotoSize.Height, PixelFormat.Format24bppRgb))
                        {
                            using (Graphics g = Graphics.FromImage(thumb))
                            {
                                g.Clear(Color.White);
                                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                g.SmoothingMode = SmoothingMode.HighQuality;
                                Rectangle sourceRect = new Rectangle(0, 0, image.Width, image.Height);
                                Rectangle destRect = new Rectangle();

                                // A wide photo such as 3840x1080 has widthRatio 2 > heightRatio 1,
                                // so it becomes 1920x540 at Y = (1080 - 540) / 2 = 270.
                                if (widthRatio > heightRatio)
                                {
                                    destRect.X = 0;
                                    destRect.Width = defaultPhotoSize.Width;
                                    destRect.Height = Convert.ToInt32(image.Height / widthRatio);
                                    destRect.Y = (defaultPhotoSize.Height - destRect.Height) / 2;
                                }
                                else
                                {
                                    destRect.Y = 0;
                                    destRect.Height = defaultPhotoSize.Height;
                                    destRect.Width = Convert.ToInt32(image.Width / heightRatio);
                                    destRect.X = (defaultPhotoSize.Width - destRect.Width) / 2;
                                }
                                g.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);
                                image.Dispose();
                                // Cloned because thumb is disposed when its using block ends; the
                                // earlier line already released the full-size photo.
                                image = (thumb.Clone()) as Bitmap;
                            }
                        }
                    }

                    Point[] markerPoints = new Point[NUM_MARKERS];
                    markerPoints[0] = tag.TopRightMarker;
                    markerPoints[1] = tag.TopLeftMarker;
                    // Markers 2 and 3 copy the first two shifted vertically by the horizontal gap
                    // from TopRight to TopLeft divided by 2.3. For TopRight (1190, 400) and
                    // TopLeft (500, 400), adjust = -690 / 2.3 = -300, which gives (1190, 100) and
                    // (500, 100).
                    int adjust = Convert.ToInt32((markerPoints[1].X - markerPoints[0].X) / 2.3);
                    markerPoints[2] = new Point(markerPoints[0].X, markerPoints[0].Y + adjust);
                    markerPoints[3] = new Point(markerPoints[1].X, markerPoints[1].Y + adjust);

                    Dispose();
                    Menu mnu = new Menu
                    {
                        DetectedMarkers = markerPoints,
                        CapturedImage = new Bitmap(image),
                        Misalignment = 0.0,
                        AlignmentType = AlignmentDataSource.GetValue(AlignmentEnum.Mobile),
                        SymmetryFactor = true,
                        ImageTag = tag
                    };

                    mnu.ShowMeasure();
                    image.Dispose();
                }
                else
                {
                    // The using block disposes the loaded photo; only a clone of it, or of the
                    // shrunk version, is kept in SelectedImage.
                    using (Bitmap image = Imaging.LoadFromFile(tag.ImageFileName))
                    {
                        // Same fit inside 1920x1080 as in Eye mode; photos that already fit are
                        // cloned unchanged.
                        double widthRatio = (double)image.Width / defaultPhotoSize.Width;
                        double heightRatio = (double)image.Height / defaultPhotoSize.Height;
                        if ((widthRatio > 1.0) || (heightRatio > 1.0))
                        {
                            // transformar en una imagen de 1920x1080
                            using (Bitmap thumb = new Bitmap(defaultPhotoSize.Width, defaultPhotoSize.Height, PixelFormat.Format24bppRgb))
                            {
                                using (Graphics g = Graphics.FromImage(thumb))
                                {
                                    g.Clear(Color.White);
                                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                    g.SmoothingMode = SmoothingMode.HighQuality;
                                    Rectangle sourceRect = new Rectangle(0, 0, image.Width, image.Height);
                                    Rectangle destRect = new Rectangle();

                                    if (widthRatio > heightRatio)
                                    {
                                        destRect.X = 0;
                                        destRect.Width = defaultPhotoSize.Width;
                                        destRect.Height = Convert.ToInt32(image.Height / widthRatio);
                                        destRect.Y = (defaultPhotoSize.Height - destRect.Height) / 2;
                                    }
                                    else
                                    {
                                        destRect.Y = 0;
                                        destRect.Height = defaultPhotoSize.Height;
                                        destRect.Width = Convert.ToInt32(image.Width / heightRatio);
                                        destRect.X = (defaultPhotoSize.Width - destRect.Width) / 2;
                                    }
                                    g.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);

                                    SelectedImage = (thumb.Clone()) as Bitmap;
                                }
                            }
                        }
                        else
                        {
                            SelectedImage = (image.Clone()) as Bitmap;
                        }
                    }

                    ImageTagInfo = tag;
                    // When the form is shown with ShowDialog, setting DialogResult closes it, and
                    // the caller then reads SelectedImage and ImageTagInfo.
                    DialogResult = DialogResult.OK;
                }
            }

            Cursor = Cursors.Default;
        }
    }
}
