/*
 * Fills the options dialog from Config when it loads, lets the user edit the settings, and writes
 * them back to Config on OK. Form_Load builds the camera lists from the capture device list, sets
 * every control from Config, and, when account data exists, logs in to cloud storage to list
 * connections and shared users. SaveChanges reverses most of that mapping and ends with
 * Config.SaveChanges. The devices list, the cds storage client and the account object are shared
 * between loading, saving and the share and unshare actions. Each storage call is preceded by
 * setting the client's login name and password from the account.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using CoreLib.Dialogs;
using CoreLib.Video;

namespace RalroNo
{
    public partial class OptionsForm : Form
    {
        const string INTERNAL_RESOURCE = "[Internal]";
        const string HEADER_FILTER = "All Formats|*.bmp;*.png;*.jpg;*.jpeg";
        /// <summary>
        /// Stays null until Form_Load runs. Its order matches the items in both camera combos, so a
        /// combo index is also an index into this list.
        /// </summary>
        List<CoreLib.Video.DeviceInfo> devices;
        /// <summary>
        /// Shared by load, share, unshare and refresh. Each caller sets LoginName and Password
        /// before using it.
        /// </summary>
        CloudDBStorage cds = new CloudDBStorage();
        Account account = new Account();
        
        public OptionsForm()
        {
            InitializeComponent();
        }        
        
        #region EVENTS
        private void Form_Load(object sender, EventArgs e)
        {
            // Selecting the top item raises ListView_SelectedIndexChanged, which opens the
            // matching first tab page.
            listView.TopItem.Selected = true;
            // The capture object is used only to list devices and is disposed right after.
            using (Capture capture = new Capture())
            {
                devices = capture.GetDevicesList();
            }

            // Both combos are cleared and then filled in the same order as devices, which keeps
            // combo indices and device indices aligned.
            frontCameraComboBox.Items.Clear();
            rearCameraComboBox.Items.Clear();
            if (devices != null)
            {
                foreach (var device in devices)
                {
                    frontCameraComboBox.Items.Add(device.DeviceName);
                    rearCameraComboBox.Items.Add(device.DeviceName);
                }
                string frontCamera = Config.FrontCamera;
                string rearCamera = Config.RearCamera;
                int frontIndex = 0, rearIndex = 0;

                if (!string.IsNullOrEmpty(frontCamera))
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        if (frontCamera == devices[i].DevicePath)
                        {
                            frontIndex = i;
                            break;
                        }
                    }
                }
                // Cameras are stored by DevicePath but listed by DeviceName. An unknown or empty
                // stored path falls back to the first device.
                if (frontCameraComboBox.Items.Count > 0)
                {
                    frontCameraComboBox.SelectedIndex = frontIndex;
                    // The resolved path is written to Config while the form loads, before the user
                    // picks OK or Cancel.
                    Config.FrontCamera = devices[frontIndex].DevicePath;
                }

                // This flag separates a match at index 0 from no match at all, because rearIndex
                // starts at 0 in both cases. For example, with three devices and an unknown stored
                // path, found stays false and the rear camera becomes device 1. If the stored path
                // matches device 0, found is true and index 0 is kept.
                bool found = false;
                if (!string.IsNullOrEmpty(rearCamera))
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        if (rearCamera == devices[i].DevicePath)
                        {
                            rearIndex = i;
                            found = true;
                            break;
                        }
                    }
                }
                if (rearCameraComboBox.Items.Count > 0)
                {
                    // If the stored rear camera is not found and two or more devices exist, the
                    // combo and Config both get the second device.
                    if (!found && devices.Count > 1)
                    {
                        rearIndex = 1;
                    }
                    rearCameraComboBox.SelectedIndex = rearIndex;
                    Config.RearCamera = devices[rearIndex].DevicePath;
                }
            }
            // If the mode matches none of these cases, every radio button stays unchecked.
            // SaveChanges then leaves WorkingMode as it was.
            switch (Config.WorkingMode)
            {
                case WorkingModeEnum.Tablet:
                    tabletModeRadioButton.Checked = true;
                    break;
                case WorkingModeEnum.PC:
                    desktopModeRadioButton.Checked = true;
                    break;
                case WorkingModeEnum.Mobile:
                    mobileModeRadioButton.Checked = true;
                    break;
            }
            // Accuracy applies only in Tablet mode. WorkingModeRadioButton_CheckedChanged keeps this
            // rule in sync while the dialog is open.
            accuracyGroupBox.Enabled = Config.WorkingMode == WorkingModeEnum.Tablet;
            accuracySlider.Value = Config.Accuracy;

            decimalsCheckBox.Checked = Config.Decimals;
            compConvSpinner.Position = Config.CompConv;
            pupilStepSpinner.Position = Config.PupilStep;
            cbumpSpinner.Position = Config.Cbump;
            mirrorSmoothingCheckBox.Checked = Config.MirrorSmoothing;
            // The margin is kept in Config as a multiple of 32 and shown as a slider step. For
            // example, 64 becomes 2. Integer division turns 70 into 2 as well, and saving writes
            // back 2 × 32 = 64.
            binMarginSlider.Value = Config.BinarizationMargin / 32;
            startWithWindowsCheckBox.Checked = Config.StartWithWindows;

            hboxSpinner.Position = Config.HBox;
            vboxSpinner.Position = Config.VBox;
            dblSpinner.Position = Config.Dbl;
            blpSpinner.Position = Config.BoxVertPos;
            ipdSpinner.Position = Config.Ipd;
            vepSpinner.Position = Config.VertEyePos;
            markerDistHorzSpinner.Position = Config.MarkerDistHorz;
            bvdSpinner.Position = Config.Bvd;
            rvdSpinner.Position = Config.Rvd;
            pantoSpinner.Position = Config.Panto;
            ztiltSpinner.Position = Config.ZTilt;

            boxColorSpinner.SelectedColorRGB = Config.ColorBox;
            eyeColorSpinner.SelectedColorRGB = Config.ColorEye;
            fedColorSpinner.SelectedColorRGB = Config.ColorFED;
            quotesColorSpinner.SelectedColorRGB = Config.ColorQuotes;
            drawingTransparencySpinner.Position = Config.DrawingTransparency;

            if (Config.AberrationsMapGrayscale)
            {
                abMapGrayscaleRadioButton.Checked = true;
            }
            else
            {
                abMapColorsRadioButton.Checked = true;
            }
            showAllMapsCheckBox.Checked = Config.ShowAllMaps;

            // Storage
            if (account.AccountData != null)
            {
                cds.LoginName = account.AccountData.Customer.Email;
                cds.Password = account.AccountData.Customer.Password;
                if (cds.RecoverUser().IsOK)
                {
                    // Items are shown by their Name property while the whole Connection object
                    // stays the item.
                    custConnectionComboBox.ValueMember = "Name";
                    custConnectionComboBox.DataSource = cds.ActiveConnections;
                    foreach (Connection conn in cds.ActiveConnections)
                    {
                        // The token comparison ignores case. It selects the connection that
                        // matches the customer's token, and sharing is enabled only when that
                        // connection is the default.
                        if (String.Compare(conn.Token, account.AccountData.Customer.Token, true) == 0)
                        {
                            custConnectionComboBox.SelectedItem = conn;
                            shareButton.Enabled = conn.IsDefault;
                            break;
                        }
                    }
                    // This runs only after RecoverUser succeeds, and it reads the customer token
                    // from AccountData.
                    RefreshShared();
                }
            }

            // ExePath is set once to the application folder and saved at once, whether or not the
            // dialog is later accepted.
            if (string.IsNullOrEmpty(Config.ExePath))
            {
                Config.ExePath = MyApp.AppFolder;
                Config.SaveChanges();
            }
        }

        void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is handled. The item's index is used
            // directly as the tab index, so the five list items and the five tab pages must stay
            // in the same order.
            foreach (ListViewItem item in listView.SelectedItems)
            {
                if (item.Selected)
                {
                    tabControl.SelectedIndex = item.Index;
                    listView.Focus();
                }
            }
        }
        
        void OrderLogoButton_Click(object sender, EventArgs e)
        {
            string culture = Config.Culture;
            if (string.IsNullOrEmpty(culture))
            {
                culture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }

            // With culture "en" this gives Data/Report/orderen.png. If that file is missing, it
            // falls back to Data/Report/order.png.
            string path = Path.Combine(MyApp.AppFolder, "Data", "Report", string.Format("order{0}.png", culture));
            if (!File.Exists(path))
            {
                path = Path.Combine(MyApp.AppFolder, "Data", "Report", string.Format("order{0}.png", string.Empty));
            }

            using (ImageForm imgForm = new ImageForm())
            {
                // The same path is both the image shown for editing and the file that a chosen
                // image overwrites.
                imgForm.FileName = path; 
                if (imgForm.ShowDialog() == DialogResult.OK)
                {
                    using (var image = imgForm.SelectedImage)
                    {
                        try
                        {
                            // Creating the directory ensures Data/Report exists. Any exception
                            // from creating it or saving the PNG shows an access error, and the
                            // file is left as it was.
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            image.Save(path, ImageFormat.Png);
                        }
                        catch
                        {
                            MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                        }
                    }
                }
            }
        }

        void ReportLogoButton_Click(object sender, EventArgs e)
        {
            // There is a single report logo with no culture variant.
            string path = Path.Combine(MyApp.AppFolder, "Data", "Report", "report.png");
            using (ImageForm imgForm = new ImageForm())
            {
                imgForm.FileName = path;
                if (imgForm.ShowDialog() == DialogResult.OK)
                {
                    using (var image = imgForm.SelectedImage)
                    {
                        try
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            image.Save(path, ImageFormat.Png);
                        }
                        catch
                        {
                            MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                        }
                    }
                }
            }            
        }
        
        void OkButton_Click(object sender, EventArgs e)
        {
            // Settings are written before Dispose closes the form.
            SaveChanges();
            Dispose();
        }

        void CancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing the edits. Camera paths and ExePath may already have been
            // changed in Config by Form_Load.
            Dispose();
        }

        void WorkingModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            accuracyGroupBox.Enabled = tabletModeRadioButton.Checked;
        }
        
        void TextBox_Enter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        // Storage
        void CustConnectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var conn = custConnectionComboBox.SelectedItem as Connection;
            if (conn != null)
            {
                // The share list and its buttons appear only for the default connection. Unshare
                // is enabled only when the list has entries.
                if (conn.IsDefault)
                {
                    sharesListBox.Visible = true;
                    shareButton.Visible = true;
                    unshareButton.Visible = true;
                    shareButton.Enabled = true;
                    unshareButton.Enabled = sharesListBox.Items.Count > 0;
                }
                else
                {
                    sharesListBox.Visible = false;
                    shareButton.Visible = false;
                    unshareButton.Visible = false;
                    shareButton.Enabled = false;
                    unshareButton.Enabled = false;
                }
            }
        }

        void SharesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because this depends on shareButton.Enabled, unshare stays disabled whenever the
            // selected connection is not the default.
            unshareButton.Enabled = shareButton.Enabled && (sharesListBox.Items.Count > 0);
        }

        void ShareButton_Click(object sender, EventArgs e)
        {
            AddShared();
        }

        void UnshareButton_Click(object sender, EventArgs e)
        {
            RemoveShared();
        }
        #endregion

        #region METHODS
        void SaveChanges()
        {
            // The front camera is saved by its combo index. The rear camera is saved by matching
            // the displayed name, so if two devices share a name, the first one is used.
            if (devices != null && frontCameraComboBox.SelectedIndex > -1)
            {
                Config.FrontCamera = devices[frontCameraComboBox.SelectedIndex].DevicePath;
            }
            if (devices != null && rearCameraComboBox.SelectedItem != null)
            {
                string camName = rearCameraComboBox.SelectedItem.ToString();
                foreach (var device in devices)
                {
                    if (camName == device.DeviceName)
                    {
                        Config.RearCamera = device.DevicePath;
                        break;
                    }
                }
            }
            Config.Decimals = decimalsCheckBox.Checked;
            Config.CompConv = compConvSpinner.Position;
            Config.PupilStep = pupilStepSpinner.Position;
            Config.Cbump = cbumpSpinner.Position;
            Config.HBox = hboxSpinner.Position;
            Config.VBox = vboxSpinner.Position;
            Config.Dbl = dblSpinner.Position;
            Config.BoxVertPos = blpSpinner.Position;
            Config.Ipd = ipdSpinner.Position;
            Config.VertEyePos = vepSpinner.Position;
            Config.MarkerDistHorz = markerDistHorzSpinner.Position;
            Config.ColorBox = boxColorSpinner.SelectedColorRGB;
            Config.ColorEye = eyeColorSpinner.SelectedColorRGB;
            Config.ColorFED = fedColorSpinner.SelectedColorRGB;
            Config.ColorQuotes = quotesColorSpinner.SelectedColorRGB;
            // Position is a double and is rounded to an int here. The spinner's step of 10
            // normally keeps it on whole tens.
            Config.DrawingTransparency = Convert.ToInt32(drawingTransparencySpinner.Position);
            Config.AberrationsMapGrayscale = abMapGrayscaleRadioButton.Checked;
            // This is the inverse of the load mapping. For example, slider value 3 is stored as
            // 96.
            Config.BinarizationMargin = binMarginSlider.Value * 32;
            Config.Bvd = bvdSpinner.Position;
            Config.Rvd = rvdSpinner.Position;
            Config.Panto = pantoSpinner.Position;
            Config.ZTilt = ztiltSpinner.Position;
            // If no mode radio button is checked, WorkingMode keeps its previous value.
            if (tabletModeRadioButton.Checked)
            {
                Config.WorkingMode = WorkingModeEnum.Tablet;
            }
            else if (desktopModeRadioButton.Checked)
            {
                Config.WorkingMode = WorkingModeEnum.PC;
            }
            else if (mobileModeRadioButton.Checked)
            {
                Config.WorkingMode = WorkingModeEnum.Mobile;
            }
            Config.Accuracy = accuracySlider.Value;
            Config.MirrorSmoothing = mirrorSmoothingCheckBox.Checked;
            Config.StartWithWindows = startWithWindowsCheckBox.Checked;
            Config.ShowAllMaps = showAllMapsCheckBox.Checked;
            // Applies the startup choice right away, in addition to storing it in Config.
            MyApp.StartWithWindows(Config.StartWithWindows);

            // Storage
            var conn = custConnectionComboBox.SelectedItem as Connection;
            // A fresh Account is read, the selected connection's token is written into its
            // customer data, and the data is assigned back.
            if (conn != null)
            {
                Account account = new Account();
                AccountData data = account.AccountData;
                data.Customer.Token = conn.Token;
                account.AccountData = data;
            }
            
            // Save changes
            Config.SaveChanges();
        }

        // Storage
        void AddShared()
        {
            // Nothing happens if the dialog returns an empty string or there is no account data.
            string email = InputDlg.Show(string.Empty, Properties.Resources.MsgShareConnection, Text);
            if (!string.IsNullOrEmpty(email) && account.AccountData != null)
            {
                cds.LoginName = account.AccountData.Customer.Email;
                cds.Password = account.AccountData.Customer.Password;
                // The wait cursor covers the blocking share call.
                Cursor = Cursors.WaitCursor;
                var response = cds.Share(email);
                Cursor = Cursors.Default;
                if (response.IsOK)
                {
                    MessageDlg.Show(string.Format(Properties.Resources.MsgDatabaseShareSuccess, email), Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                }
                else
                {
                    MessageDlg.Show(response.Message, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                }
                // The list is reloaded after both success and failure.
                RefreshShared();
            }            
        }

        void RemoveShared()
        {
            // Needs account data and a selected entry. The entry must be a string, which is the
            // user's email.
            if (account.AccountData != null && sharesListBox.SelectedIndex > -1)
            {
                string email = sharesListBox.SelectedItem as string;
                if (email != null && MessageDlg.Show(string.Format(Properties.Resources.MsgUnshare, email), Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    cds.LoginName = account.AccountData.Customer.Email;
                    cds.Password = account.AccountData.Customer.Password;
                    Cursor = Cursors.WaitCursor;
                    var response = cds.Unshare(email);
                    Cursor = Cursors.Default;
                    if (response.IsOK)
                    {
                        MessageDlg.Show(string.Format(Properties.Resources.MsgDatabaseUnshareSuccess, email), Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageDlg.Show(response.Message, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                    }
                    RefreshShared();                    
                }
            }
        }

        void RefreshShared()
        {
            Cursor = Cursors.WaitCursor;
            // Every caller reaches this only after confirming that AccountData is not null. The
            // token is set before Login, and Shares is called after it.
            cds.Token = account.AccountData.Customer.Token;
            cds.Login();
            var response = cds.Shares();
            if (response.IsOK)
            {
                // On failure the list keeps its previous data source.
                sharesListBox.DataSource = response.List;
            }
            // The unshare button is recalculated from whatever the list now holds, even when the
            // refresh failed.
            unshareButton.Enabled = sharesListBox.Items.Count > 0;
            Cursor = Cursors.Default;
        }
        #endregion
    }
}
