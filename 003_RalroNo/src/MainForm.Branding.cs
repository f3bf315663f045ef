/*
 * Applies the branding in branding.xml in the Data folder to the main form: which social buttons
 * show and where, the logo, and foreground and background colours for each screen area. The
 * colours are looked up by category ID and applied through three CustomizeControl overloads.
 * Startup housekeeping sits beside it. CheckVersionAndFiles migrates settings for older stored
 * versions, refreshes the branding file and records the running version. CheckForUpdates asks an
 * update server and shows the update dialog on the UI thread. Smaller helpers set up menu rows and
 * columns, split titles, pick the first visible menu button and draw square thumbnails.
 */
using CoreLib;
using CoreLib.Drawing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using Zen.Barcode;
namespace RalroNo
{
    public partial class MainForm : Form
    {
        #region Methods
        private void Customize()
        {
            // Builds the branding source from the same Data\branding.xml path under the
            // application folder that GetSocialNetworkAddress and CheckVersionAndFiles use.
            var ds = new BrandingDataSource(Path.Combine(MyApp.AppFolder, @"Data", "branding.xml"));
            {
                // All seven social buttons start hidden. A network missing from the list, or with
                // an ID outside the handled enum cases, therefore stays hidden.
                webButton.Visible = false;
                facebookButton.Visible = false;
                youtubeButton.Visible = false;
                linkedInButton.Visible = false;
                twitterButton.Visible = false;
                instagramButton.Visible = false;
                sophiaButton.Visible = false;
                foreach (var network in ds.SocialNetworksList)
                {
                    // The stored integer ID is cast to the enum. If the list holds the same ID
                    // twice, the later entry decides the button's visibility.
                    switch ((SocialNetworkEnum)network.ID)
                    {
                        case RalroNo.SocialNetworkEnum.Web: webButton.Visible = network.Active; break;
                        case RalroNo.SocialNetworkEnum.Facebook: facebookButton.Visible = network.Active; break;
                        case RalroNo.SocialNetworkEnum.YouTube: youtubeButton.Visible = network.Active; break;
                        case RalroNo.SocialNetworkEnum.Linkedin: linkedInButton.Visible = network.Active; break;
                        case RalroNo.SocialNetworkEnum.Twitter: twitterButton.Visible = network.Active; break;
                        case RalroNo.SocialNetworkEnum.Instagram: instagramButton.Visible = network.Active; break;
                        case RalroNo.SocialNetworkEnum.Sophia: sophiaButton.Visible = network.Active; break;
                        default: break;
                    }
                }
                // Packs the visible buttons leftward, 40 pixels apart, starting from the Facebook
                // button's designer position. For example, with Facebook at 100 and only YouTube
                // and Twitter visible, YouTube moves to 100 and Twitter to 140. The Web and Sophia
                // buttons are not repositioned.
                int left = facebookButton.Left;
                foreach (Control ctl in new Control[] { facebookButton, youtubeButton, linkedInButton, twitterButton, instagramButton })
                {
                    if (ctl.Visible)
                    {
                        ctl.Left = left;
                        left += 40;
                    }
                }
            }
            // With no customizations section, the logo and every colour stay as designed.
            if (ds.Customizations != null)
            {
                if (ds.Customizations.Logo == null)
                {
                    // A customizations section without a logo falls back to the built-in resource
                    // image.
                    logoPictureBox.Image = Properties.Resources.BramelinDCLogo;
                }
                else
                {
                    // The stored bytes are decoded into an image, and a copy sized to the picture
                    // box is shown.
                    logoPictureBox.Image = Imaging.CopyImage(logoPictureBox.Size, Imaging.ConvertByteArrayToImage(ds.Customizations.Logo));
                }
                // Without a MAINSCREEN entry the form, its pages and the photo-set buttons keep
                // their colours.
                var customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MAINSCREEN") == 0);
                // Shared by every section below. Each branch assigns the colours it reads before
                // using them, so one section's colours never carry into another.
                System.Drawing.Color fCol, bCol;
                if (customization != null)
                {
                    // Each colour is built from its stored alpha, red, green and blue parts. Each
                    // part must lie in 0 to 255, or FromArgb throws.
                    fCol = System.Drawing.Color.FromArgb(customization.Foreground.A, customization.Foreground.R, customization.Foreground.G, customization.Foreground.B);
                    bCol = System.Drawing.Color.FromArgb(customization.Background.A, customization.Background.R, customization.Background.G, customization.Background.B);
                    ForeColor = fCol;
                    BackColor = bCol;
                    // Every tab page gets the same colours as the form itself.
                    for (int i = 0; i < mainTabControl.TabPages.Count; i++)
                    {
                        mainTabControl.TabPages[i].ForeColor = fCol;
                        mainTabControl.TabPages[i].BackColor = bCol;
                    }
                    // The six photo-set buttons follow the main screen colours. Their flat border,
                    // pressed and hover colours all take the background.
                    CustomizeControl(fCol, bCol, pal1Button);
                    CustomizeControl(fCol, bCol, pal2Button);
                    CustomizeControl(fCol, bCol, bf1Button);
                    CustomizeControl(fCol, bCol, bf2Button);
                    CustomizeControl(fCol, bCol, oc1Button);
                    CustomizeControl(fCol, bCol, oc2Button);
                }
                // MENUBUTTON colours every radio button in the nine left-bar panels. Other
                // controls in those panels keep their colours.
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MENUBUTTON") == 0);
                if (customization != null)
                {
                    fCol = System.Drawing.Color.FromArgb(customization.Foreground.A, customization.Foreground.R, customization.Foreground.G, customization.Foreground.B);
                    bCol = System.Drawing.Color.FromArgb(customization.Background.A, customization.Background.R, customization.Background.G, customization.Background.B);
                    foreach (var ctl in svLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in palLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in bfLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in ocLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in treatmentsLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in matLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in evLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in techLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                    foreach (var ctl in guaranteeLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).ForeColor = fCol;
                            (ctl as Core.RadioButton).BackColor = bCol;
                        }
                    }
                }
                // Only the background is read here. It is used for both the checked and the hover
                // state, so a selected menu button and a hovered one look alike.
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MENUBUTTONSELECTED") == 0);
                if (customization != null)
                {
                    bCol = System.Drawing.Color.FromArgb(customization.Background.A, customization.Background.R, customization.Background.G, customization.Background.B);
                    foreach (var ctl in svLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in palLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in bfLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in ocLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in treatmentsLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in matLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in evLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in techLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                    foreach (var ctl in guaranteeLeftBarTableLayoutPanel.Controls)
                    {
                        if (ctl is Core.RadioButton)
                        {
                            (ctl as Core.RadioButton).FlatAppearance.CheckedBackColor = bCol;
                            (ctl as Core.RadioButton).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                }
                // The title bar panel takes both colours. The buttons on it get the background as
                // their border, pressed and hover colour, so they show no frame or highlight
                // against the bar. Their own fore and back colours are not set here.
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TITLEBAR") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, topPanel);
                    bCol = System.Drawing.Color.FromArgb(customization.Background.A, customization.Background.R, customization.Background.G, customization.Background.B);
                    foreach (var ctl in topPanel.Controls)
                    {
                        if (ctl is Button)
                        {
                            (ctl as Button).FlatAppearance.BorderColor = bCol;
                            (ctl as Button).FlatAppearance.MouseDownBackColor = bCol;
                            (ctl as Button).FlatAppearance.MouseOverBackColor = bCol;
                        }
                    }
                }
                // The status bar colours go to the bottom panel and to both of its labels.
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "STATUSBAR") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, bottomPanel);
                    CustomizeControl(customization, techPwrLabel);
                    CustomizeControl(customization, footerTextLabel);
                }
                // Tab Buttons
                CustomizeControl(ds, measureButton, "DCM");
                // These calls use the overload that looks up the category itself. A tab button
                // whose category is missing keeps its colours.
                CustomizeControl(ds, reviewButton, "CUSTOMERS");
                CustomizeControl(ds, databaseButton, "DATABASE");
                CustomizeControl(ds, lensCalcButton, "DCLC");
                CustomizeControl(ds, thicknessButton, "DCLT");
                CustomizeControl(ds, calcButton, "CALC");
                CustomizeControl(ds, mirrorButton, "MIRROR");
                // Each category from SV to GUARANTEE styles its menu button and two labels. The
                // GUARANTEE entry is applied to sophiaButton.
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "SV") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, svButton);
                    CustomizeControl(customization, learningSVLabel);
                    CustomizeControl(customization, svLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "PAL") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, palButton);
                    CustomizeControl(customization, learningPALLabel);
                    CustomizeControl(customization, palLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "BF") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, bfButton);
                    CustomizeControl(customization, learningBFLabel);
                    CustomizeControl(customization, bfLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "OC") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, ocButton);
                    CustomizeControl(customization, learningOCLabel);
                    CustomizeControl(customization, ocLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TREATMENTS") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, treatmentsButton);
                    CustomizeControl(customization, learningTreatmentsLabel);
                    CustomizeControl(customization, treatmentsLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MATERIALS") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, matButton);
                    CustomizeControl(customization, learningMatLabel);
                    CustomizeControl(customization, matLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "EV") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, evButton);
                    CustomizeControl(customization, learningEVLabel);
                    CustomizeControl(customization, evLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TECH") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, techButton);
                    CustomizeControl(customization, learningTechLabel);
                    CustomizeControl(customization, techLabel);
                }
                customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "GUARANTEE") == 0);
                if (customization != null)
                {
                    CustomizeControl(customization, sophiaButton);
                    CustomizeControl(customization, learningGuaranteeLabel);
                    CustomizeControl(customization, guaranteeLabel);
                }
            }
        }
        /// <summary>
        /// Returns the URL of the first network entry whose ID equals the enum value, or null when
        /// none matches. A new data source is built on every call.
        /// </summary>
        private string GetSocialNetworkAddress(SocialNetworkEnum value)
        {
            var ds = new BrandingDataSource(Path.Combine(MyApp.AppFolder, @"Data", "branding.xml"));
            foreach (var network in ds.SocialNetworksList)
            {
                if (network.ID == (int)value)
                {
                    return network.URL;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies one category item to a menu row. An active item shows the control with the
        /// item's name and sets the row to TABLE_ROW_SIZE. An inactive item hides the control and
        /// collapses the row to 0.
        /// </summary>
        private void UpdateMenuButton(MKTType type, string id, TableLayoutPanel panel, Control ctl)
        {
            // The item ID is upper-cased before comparing, so id must be passed in upper case to
            // match anything. A null type gives a null item through the null-conditional.
            var item = type?.Items.FirstOrDefault(s => s.ID.ToUpper() == id);
            // The row is found from the control's current row in the panel, so the control must
            // already sit in that panel.
            var rowStyle = panel.RowStyles[panel.GetRow(ctl)];
            rowStyle.SizeType = SizeType.Absolute;
            // When no item matches, or the branding has no such category, the row is still
            // switched to Absolute but keeps its current height, and the control keeps its text
            // and visibility.
            if (item != null)
            {
                if (item.Active)
                {
                    ctl.Text = item.Name;
                    ctl.Visible = true;
                    rowStyle.Height = TABLE_ROW_SIZE;
                }
                else
                {
                    ctl.Visible = false;
                    rowStyle.Height = 0;
                }
            }
        }

        /// <summary>
        /// Splits a category item's name around VERSUS into two titles. Both titles are empty when
        /// the type is null or no upper-cased item ID equals id.
        /// </summary>
        private void GetCustomizedTitle(MKTType type, string id, out string firstTitle, out string secondTitle)
        {
            var item = type?.Items.FirstOrDefault(s => s.ID.ToUpper() == id);
            if (item != null)
            {
                // The search ignores case, so the separator matches in any casing. firstTitle keeps
                // everything before it, including any trailing space.
                var i = item.Name.IndexOf(VERSUS, StringComparison.InvariantCultureIgnoreCase);
                if (i > -1)
                {
                    firstTitle = item.Name.Substring(0, i);
                    // The end index skips VERSUS plus one extra character, so a separator after
                    // VERSUS is dropped. For example, with a Name of "Glass vs Plastic" and a
                    // VERSUS of "vs", i is 6, firstTitle is "Glass " and secondTitle starts at index 9, giving
                    // "Plastic". A VERSUS at the very end of Name throws, because the start index
                    // would pass the string length.
                    secondTitle = item.Name.Substring(i + VERSUS.Length + 1);
                    return;
                }
                // Without the separator, the whole name becomes the first title and the second is
                // empty.
                firstTitle = item.Name;
                secondTitle = string.Empty;
                return;
            }
            firstTitle = string.Empty;
            secondTitle = string.Empty;
        }

        /// <summary>
        /// Looks up the customization by exact ID and applies its colours; an absent category
        /// leaves the control untouched. ds.Customizations is dereferenced unchecked, so callers
        /// check it for null first, as Customize does.
        /// </summary>
        private void CustomizeControl(BrandingDataSource ds, Control ctl, string category)
        {
            var customization = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, category) == 0);
            if (customization != null)
            {
                var fCol = System.Drawing.Color.FromArgb(customization.Foreground.A, customization.Foreground.R, customization.Foreground.G, customization.Foreground.B);
                var bCol = System.Drawing.Color.FromArgb(customization.Background.A, customization.Background.R, customization.Background.G, customization.Background.B);
                ctl.ForeColor = fCol;
                ctl.BackColor = bCol;
                if (ctl is System.Windows.Forms.Button)
                {
                    (ctl as System.Windows.Forms.Button).FlatAppearance.BorderColor = bCol;
                    (ctl as System.Windows.Forms.Button).FlatAppearance.MouseDownBackColor = bCol;
                    (ctl as System.Windows.Forms.Button).FlatAppearance.MouseOverBackColor = bCol;
                }
            }
        }

        /// <summary>
        /// Applies a customization's colours to one control. For a Button, the flat border, pressed
        /// and hover colours take the background, so the button shows no frame or highlight.
        /// </summary>
        private void CustomizeControl(Customization cc, Control ctl)
        {
            var fCol = System.Drawing.Color.FromArgb(cc.Foreground.A, cc.Foreground.R, cc.Foreground.G, cc.Foreground.B);
            var bCol = System.Drawing.Color.FromArgb(cc.Background.A, cc.Background.R, cc.Background.G, cc.Background.B);
            ctl.ForeColor = fCol;
            ctl.BackColor = bCol;
            if (ctl is Button)
            {
                (ctl as Button).FlatAppearance.BorderColor = bCol;
                (ctl as Button).FlatAppearance.MouseDownBackColor = bCol;
                (ctl as Button).FlatAppearance.MouseOverBackColor = bCol;
            }
        }

        /// <summary>
        /// Does the same as the Customization overload but takes ready-made colours. This lets
        /// Customize build the MAINSCREEN colours once and apply them to several buttons.
        /// </summary>
        private void CustomizeControl(System.Drawing.Color foreColor, System.Drawing.Color backColor, Control ctl)
        {
            ctl.ForeColor = foreColor;
            ctl.BackColor = backColor;
            if (ctl is Button)
            {
                (ctl as Button).FlatAppearance.BorderColor = backColor;
                (ctl as Button).FlatAppearance.MouseDownBackColor = backColor;
                (ctl as Button).FlatAppearance.MouseOverBackColor = backColor;
            }
        }

        /// <summary>
        /// Checks the first visible control in the panel's control order and returns it, or returns
        /// null when none is visible. If that control is not a RadioButton, the cast gives null and
        /// the resulting exception is caught, so null is returned.
        /// </summary>
        private Control CheckButton(TableLayoutPanel panel)
        {
            try
            {
                foreach (var ctl in panel.Controls)
                {
                    if ((ctl as Control).Visible)
                    {
                        (ctl as RadioButton).Checked = true;
                        return (ctl as Control);
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Shows or hides a button and sets its column to TABLE_ROW_SIZE or 0 wide, so a hidden
        /// button also gives up its space. The column comes from the button's current position in
        /// the panel.
        /// </summary>
        private void ChangeButtonVisiblity(TableLayoutPanel panel, Control button, bool visible)
        {
            var columnStyle = panel.ColumnStyles[panel.GetColumn(button)];
            button.Visible = visible;
            columnStyle.Width = visible ? TABLE_ROW_SIZE : 0;
        }

        /// <summary>
        /// Draws a square crop from the centre of image, scaled to the control's size, and sets it
        /// as the control's background.
        /// </summary>
        private void CreateThumbnail(Control control, Bitmap image)
        {
            Bitmap thumbnail = new Bitmap(control.Size.Width, control.Size.Height, PixelFormat.Format24bppRgb);
            try
            {
                using (var g = Graphics.FromImage(thumbnail))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    // The source square is as wide as the image is high and centred horizontally.
                    // For a 1600 by 1200 image it starts at x 200 and spans 1200 pixels. For an
                    // image taller than it is wide, x becomes negative.
                    var rect = new Rectangle((image.Width - image.Height) / 2, 0, image.Height, image.Height);
                    g.DrawImage(image, new Rectangle(0, 0, control.Size.Width, control.Size.Height), rect, GraphicsUnit.Pixel);
                    // The control receives a clone, so the finally block can dispose the working
                    // bitmap while the control's background stays usable.
                    control.BackgroundImage = thumbnail.Clone() as Bitmap;
                }
            }
            finally
            {
                if (thumbnail != null)
                {
                    thumbnail.Dispose();
                }
            }
        }

        /// <summary>
        /// Prepares the Data folder and applies settings migrations keyed on the stored config
        /// version, then checks files. When the running assembly is newer than the stored version,
        /// it updates the branding file and records the new version. The migrations run before
        /// Config.Version is overwritten, because they compare against the old value.
        /// </summary>
        private void CheckVersionAndFiles()
        {
            string folder = Path.Combine(MyApp.AppFolder, @"Data");
            string brandingFilename = Path.Combine(folder, "branding.xml");
            // Set only by the oldest migration below, and read once to decide whether to force an
            // update.
            bool update = false;
            // Create Data Folder if it needs to
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // Get assembly version
            var asmVersion = Assembly.GetExecutingAssembly().GetName().Version;
            if (Config.Version > new Version("1.0.0.0") && Config.Version < new Version("1.0.0.4"))
            {
                Utils.DeleteIfExists(brandingFilename);
                update = true;
            }
            if (Config.Version < new Version("1.0.0.12"))
            {
                Config.CompConv = 1.60;
            }
            if (Config.Version < new Version("2.0.0.9"))
            {
                Config.Bvd = 13.5;
                Config.Rvd = 13.5;
            }
            // ForceUpdate runs only when the branding file was deleted above, while CheckFiles
            // runs in every case.
            if (update)
            {
                Errors.ForceUpdate();
            }
            Errors.CheckFiles();

            // Built after the possible deletion and after CheckFiles, so the existence check
            // reflects both.
            var ds = new BrandingDataSource(brandingFilename);
            bool exists = ds.BrandingFileExists();
            // Check Version
            if (asmVersion > Config.Version)
            {
                // Updates for version > = 2
                if (exists && Config.Version < new Version("2.1.0.0"))
                {
                    ds.UpdateGen2();
                }
                if (exists)
                {
                    ds.Pair();
                }
                // Storing the assembly version makes this block run once per upgrade. ShowAllMaps
                // is set on each upgrade and saved together with the version. Afterwards, files
                // matching DCSetup*.exe are deleted from the temp folder.
                Config.Version = asmVersion;
                Config.ShowAllMaps = true;
                Config.SaveChanges();
                Utils.DeleteAllFiles(Path.GetTempPath(), "DCSetup*.exe");
            }
            // Check Warnings
            Warnings.CheckFiles();
        }

        private void CheckStartUp()
        {
            // Passes the stored start-with-Windows setting on each startup.
            MyApp.StartWithWindows(Config.StartWithWindows);
        }

        private void CheckForUpdates()
        {
            // Asks the configured update server whether a newer build exists for this product
            // name, comparing major, minor, build and revision. Nothing is shown when no update
            // exists or no app info is returned.
            CoreLib.Updates.UpdateManager uManager = new CoreLib.Updates.UpdateManager(new Uri(Config.UpdateServer));
            if (uManager.UpdatesAvailable(Application.ProductName, CoreLib.Updates.UpdateType.UpdateMajorMinorBuildAndRevision))
            {
                if (uManager.AppInfo(Application.ProductName) != null)
                {
                    // This runs on a worker thread: the dialog is shown on the UI thread.
                    BeginInvoke((MethodInvoker)delegate
                    {
                        // The language is set inside the UI-thread callback, before the update
                        // form is built. BeginInvoke does not wait for the dialog to close.
                        MyApp.SetLanguage();
                        using (var frm = new UpdateForm(uManager))
                        {
                            frm.ShowDialog(this);
                        }
                    });
                }
            }
        }
        #endregion

        #region Component Designers
        /// <summary>
        /// Disposes the designer components container, when there is one, only on explicit
        /// disposal. The base form then releases everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
