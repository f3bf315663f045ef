/*
 * Turns keyed-in lens values into results on five tab pages, each worked out by one Calc method
 * that CalculateButton_Click picks from the selected tab index. Each text box filters keystrokes
 * in a KeyPress handler, saves its text into Tag on Enter, and reformats itself on Validated,
 * putting the saved text back when the parse fails. Because of that cycle, the Calc methods ignore
 * the TryParse results and read the boxes as they stand. The fourth page is also recomputed
 * whenever a sph, cyl or add box is validated and whenever a distance radio button changes, not
 * only on the button. The constructor seeds every input with zero, and Form_Load then binds the
 * prism combo boxes and zeroes the prism boxes.
 */
using System;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Metrics;

namespace RalroNo
{
    public partial class CalculatorForm : Form
    {
        /// <summary>
        /// Combined results are rounded to multiples of this step.
        /// </summary>
        private const double ROUND_VALUE1 = 0.125;
        private const double ROUND_VALUE2 = 0.25;

        /// <summary>
        /// Inclusive range for the add box: ADDTextBox_Validated rejects values outside it, and
        /// CalcOccupationalLensDegression shows no result below ADD_MIN.
        /// </summary>
        private const double ADD_MIN = 1;
        private const double ADD_MAX = 4;

        /// <summary>
        /// Lower bound checked before dividing by the selected distance; all five distances below
        /// exceed it, so with these values the check always passes.
        /// </summary>
        private const double DIST_MIN = 0.33;
        /// <summary>
        /// One distance per radio button, used as 1 / distance in CalcOccupationalLensDegression;
        /// for example DIST_OFL gives 1 / 1.50 = 0.667.
        /// </summary>
        private const double DIST_OFC = 0.75;
        private const double DIST_OFD = 1.30;
        private const double DIST_OFL = 1.50;
        private const double DIST_OFM = 2.00;
        private const double DIST_OFR = 4.00;

        #region Initialize

        public CalculatorForm()
        {
            // The designer layout must exist before the text boxes below can be filled.
            InitializeComponent();
            this.EnableTabletModeKeyBoard();

            // Every input starts as a parseable zero, so a Calc method run before any typing reads
            // 0 rather than an empty string.
            this.sph0TextBox.Text = Utils.FormatWithSign(0);
            this.cyl0TextBox.Text = Utils.FormatWithSign(0);
            this.ax0TextBox.Text = string.Format("{0}", 0);

            this.sph1TextBox.Text = Utils.FormatWithSign(0);
            this.cyl1TextBox.Text = Utils.FormatWithSign(0);
            this.ax1TextBox.Text = string.Format("{0}", 0);

            this.sph2TextBox.Text = Utils.FormatWithSign(0);
            this.cyl2TextBox.Text = Utils.FormatWithSign(0);
            this.ax2TextBox.Text = string.Format("{0}", 0);

            this.sph3TextBox.Text = Utils.FormatWithSign(0);
            this.cyl3TextBox.Text = Utils.FormatWithSign(0);
            this.rvdTextBox.Text = string.Format("{0}", 0);
            this.bvdTextBox.Text = string.Format("{0}", 0);

            this.sph4TextBox.Text = Utils.FormatWithSign(0);
            this.cyl4TextBox.Text = Utils.FormatWithSign(0);
            this.ax4TextBox.Text = string.Format("{0}", 0);
            this.addTextBox.Text = Utils.FormatWithSign(0);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The right and left combo boxes share the same data lists.
            rightPXComboBox.DataSource = PrismDataSource.XDataSource;
            rightPXComboBox.DisplayMember = "Text";

            rightPYComboBox.DataSource = PrismDataSource.YDataSource;
            rightPYComboBox.DisplayMember = "Text";

            // A separate BindingContext gives each left combo box its own position in the shared
            // list; without it, choosing an item on one side would move the matching box on the
            // other side too.
            leftPXComboBox.BindingContext = new BindingContext();
            leftPXComboBox.DataSource = PrismDataSource.XDataSource;
            leftPXComboBox.DisplayMember = "Text";

            leftPYComboBox.BindingContext = new BindingContext();
            leftPYComboBox.DataSource = PrismDataSource.YDataSource;
            leftPYComboBox.DisplayMember = "Text";

            string zeroText = string.Format("{0:0.00}", 0);
            this.rightPXTextBox.Text = zeroText;
            this.leftPXTextBox.Text = zeroText;
            this.rightPYTextBox.Text = zeroText;
            this.leftPYTextBox.Text = zeroText;

            // Matches oflRadioButton, which the designer checks by default, until the first
            // recalculation sets the image itself.
            ocPictureBox.Image = DCR.Properties.Resources.OFL_Dist;
        }
        #endregion Initialize
        #region Event

        /// <summary>
        /// Works as a pair with Control_KeyUp: Return is swallowed here so it neither beeps nor
        /// reaches the control, and focus moves on key release.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;        // Stop the beep
                e.Handled = true;
            }
        }
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moving focus away raises Validated on the box being left, so Return also commits
                // and reformats the entry.
                this.SelectNextControl((Control)sender,       // The starting point of the search. 
                                       true, // True to search forward or false to search backward.
                                       true, // True to include nested (child) controls in the search.
                                       true, // True to include only controls with the System.Windows.Forms.Control.TabStop property value set to true. 
                                       true  // True to include only controls located on the same form.
                                       );
            }
        }

        /// <summary>
        /// Selecting all lets a new number replace the old one instead of being appended to it.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
                // The text before this entry, put back when the entry can't be read (Mono's Undo leaves it empty).
                (sender as TextBox).Tag = (sender as TextBox).Text;
            }
        }
        /// <summary>
        /// A click places the caret and drops the selection made on Enter, so the text is selected
        /// again.
        /// </summary>
        private void TextBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }
        /// <summary>
        /// Allows digits, both signs, control keys such as Backspace, and punctuation, which covers
        /// '.' and ',' as decimal separators; anything else that still gets through is reverted by
        /// the Validated handler.
        /// </summary>
        private void SPHCYLTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar == '+' || e.KeyChar == '-' || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }
        /// <summary>
        /// Axis entries are whole numbers, so only digits and control keys pass; there is no sign
        /// or separator, which matches the int.TryParse in AXTextBox_Validated.
        /// </summary>
        private void AXTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }
        /// <summary>
        /// Like SPHCYLTextBox_KeyPress but without the explicit '+'; '-' still passes because
        /// char.IsPunctuation counts it as dash punctuation, while '+' is a math symbol and is
        /// rejected.
        /// </summary>
        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void SPHTextBox_Validated(object sender, EventArgs e)
        {
            double result;
            // On a failed parse, the text from before the entry comes back, so the boxes keep a
            // value the calculations can parse.
            if (Utils.DoubleTryParseIntl((sender as TextBox).Text, out result))
            {
                //Rounding..
                (sender as TextBox).Text = Utils.FormatWithSign(Utils.RoundToD(result));
                // Called for every sph box, not just sph4TextBox; the recalculation reads only the
                // fourth page's boxes, so edits on other pages just refresh that page.
                CalcOccupationalLensDegression();
            }
            else
            {
                (sender as TextBox).Text = (string)(sender as TextBox).Tag;
            }
        }
        private void CYLTextBox_Validated(object sender, EventArgs e)
        {
            double result;
            if (Utils.DoubleTryParseIntl((sender as TextBox).Text, out result))
            {
                (sender as TextBox).Text = Utils.FormatWithSign(Utils.RoundToD(result));
                // A zero cylinder clears its own axis box (ax4TextBox is never read).
                if (result == 0)
                {
                    // Example: validating cyl1TextBox as 0 resets ax1TextBox to "0".
                    string zeroAxis = string.Format("{0}", 0);
                    if (sender == cyl0TextBox) ax0TextBox.Text = zeroAxis;
                    if (sender == cyl1TextBox) ax1TextBox.Text = zeroAxis;
                    if (sender == cyl2TextBox) ax2TextBox.Text = zeroAxis;
                }
                CalcOccupationalLensDegression();
            }
            else
            {
                (sender as TextBox).Text = (string)(sender as TextBox).Tag;
                // The restored text is not recalculated here, so both cylinder result labels are
                // blanked.
                cyl4Label.Text = string.Empty;
                cyl5Label.Text = string.Empty;
            }
        }
        /// <summary>
        /// No range check is made; CalcXCyl folds axes above 180 itself, for example 200 becomes
        /// 20.
        /// </summary>
        private void AXTextBox_Validated(object sender, EventArgs e)
        {
            int result;
            if (int.TryParse((sender as TextBox).Text, out result))
            {
                (sender as TextBox).Text = string.Format("{0}", result);
            }
            else
            {
                (sender as TextBox).Text = (string)(sender as TextBox).Tag;
            }
        }
        /// <summary>
        /// The "0.0" format rounds to one decimal for display, so 12.34 becomes "12.3"; CalcVDComp
        /// reads that rounded text.
        /// </summary>
        private void VDTextBox_Validated(object sender, EventArgs e)
        {
            double result;
            if (Utils.DoubleTryParseIntl((sender as TextBox).Text, out result))
            {
                (sender as TextBox).Text = string.Format("{0:0.0}", result);
            }
            else
            {
                (sender as TextBox).Text = (string)(sender as TextBox).Tag;
            }
        }
        /// <summary>
        /// Example: 0.50 or 4.25 fails the ADD_MIN..ADD_MAX range and the previous entry comes
        /// back, while 2.00 is accepted.
        /// </summary>
        private void ADDTextBox_Validated(object sender, EventArgs e)
        {
            double result;
            if (Utils.DoubleTryParseIntl((sender as TextBox).Text, out result) &&
                (ADD_MIN <= result && result <= ADD_MAX))
            {
                (sender as TextBox).Text = drpLabel.Text = string.Format("{0:0.00}", Utils.RoundToD(result));
                // This recomputes drpLabel, replacing the text just written on the line above.
                CalcOccupationalLensDegression();
            }
            else
            {
                (sender as TextBox).Text = (string)(sender as TextBox).Tag;
                drpLabel.Text = string.Empty;
            }
        }
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            // The indices follow the order in which the designer adds the tab pages to tabControl,
            // so reordering the pages would change which calculation each tab runs.
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    CalcXCyl();
                    break;
                case 1:
                    CalcInv();
                    break;
                case 2:
                    CalcVDComp();
                    break;
                case 3:
                    CalcOccupationalLensDegression();
                    break;
                case 4:
                    CalcPrism();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being checked, so one
        /// switch recalculates twice with the same final result.
        /// </summary>
        private void OfficeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            CalcOccupationalLensDegression();
        }
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Event
        #region  Calculate Method

        /// <summary>
        /// Combines two sph/cyl/axis entries. Each is put into negative-cylinder form, and half its
        /// cylinder becomes a vector at twice its axis angle. The vectors are added: twice the
        /// resultant length is the cylinder, the summed sph + cyl/2 minus that length is the sph,
        /// and half the resultant angle is the axis. Example: 0/-1.00x0 twice gives 0/-2.00x0.
        /// </summary>
        private void CalcXCyl()
        {
            int[] ax = new int[2];
            double[] sph = new double[2];
            double[] cyl = new double[2];
            double[] ax_x = new double[2], ax_y = new double[2];

            int.TryParse(ax0TextBox.Text, out ax[0]);
            int.TryParse(ax1TextBox.Text, out ax[1]);
            Utils.DoubleTryParseIntl(cyl0TextBox.Text, out cyl[0]);
            Utils.DoubleTryParseIntl(cyl1TextBox.Text, out cyl[1]);
            Utils.DoubleTryParseIntl(sph0TextBox.Text, out sph[0]);
            Utils.DoubleTryParseIntl(sph1TextBox.Text, out sph[1]);

            for (int i = 0; i < 2; i++)
            {
                // Axis entries above 180 are folded once, for example 190 becomes 10.
                if (ax[i] > 180)
                {
                    ax[i] -= 180;
                }
                // A positive cylinder is transposed to negative form, so +1.00/+0.50x30 becomes
                // +1.50/-0.50x120.
                if (cyl[i] > 0)
                {
                    sph[i] += cyl[i];
                    cyl[i] *= -1;
                    ax[i] += 90;
                }
                if (ax[i] > 180)
                {
                    ax[i] -= 180;
                }

                // The angle is doubled so that axes 180 degrees apart, which are the same axis,
                // map to the same vector.
                ax_x[i] = (cyl[i] / 2) * Math.Cos(2 * ax[i] * Math.PI / 180);
                ax_y[i] = (cyl[i] / 2) * Math.Sin(2 * ax[i] * Math.PI / 180);
            }

            // This magnitude is never negative, so s_cyl starts at 0 or above.
            double s_cyl = 2 * Math.Sqrt(Math.Pow((ax_x[0] + ax_x[1]), 2) + Math.Pow((ax_y[0] + ax_y[1]), 2));
            double s_sph = sph[0] + cyl[0] / 2 + sph[1] + cyl[1] / 2 - Math.Sqrt(Math.Pow((ax_x[0] + ax_x[1]), 2) + Math.Pow((ax_y[0] + ax_y[1]), 2));
            // Atan2 gives -180 to 180 degrees and the division by 2 halves it, so s_ax lies
            // between -90 and 90 here.
            double s_ax = Math.Atan2((ax_y[0] + ax_y[1]), (ax_x[0] + ax_x[1])) * 180 / (2 * Math.PI);

            // This transposes the non-negative s_cyl into negative form and moves s_ax into the 0
            // to 180 range.
            s_sph += s_cyl; s_cyl *= -1; s_ax += 90;
            if (s_ax >= 180) s_ax -= 180;

            // The result is transposed again only when its sign differs from the selected form;
            // zero cylinder is left as it is.
            if (posCYLRadioButton.Checked)
            {
                if (s_cyl < 0)
                {
                    s_sph += s_cyl;
                    s_cyl *= -1;
                    s_ax += 90;
                }
            }
            else
            {
                if (s_cyl > 0)
                {
                    s_sph += s_cyl;
                    s_cyl *= -1;
                    s_ax += 90;
                }
            }
            if (s_ax >= 180)
            {
                s_ax -= 180;
            }

            // The inputs are written back in their normalised negative-cylinder form, so pressing
            // calculate can change what the user typed.
            sph0TextBox.Text = Utils.FormatWithSign(sph[0]);
            sph1TextBox.Text = Utils.FormatWithSign(sph[1]);
            cyl0TextBox.Text = Utils.FormatWithSign(cyl[0]);
            cyl1TextBox.Text = Utils.FormatWithSign(cyl[1]);
            ax0TextBox.Text = string.Format("{0}", ax[0]);
            ax1TextBox.Text = string.Format("{0}", ax[1]);

            // Rounded to the nearest 0.125 and whole degree: a cast would truncate rounding noise
            // such as -0.49999999 to -0.375.
            sph0Label.Text = Utils.FormatWithSign(Math.Round(s_sph / ROUND_VALUE1) * ROUND_VALUE1);
            cyl0Label.Text = Utils.FormatWithSign(Math.Round(s_cyl / ROUND_VALUE1) * ROUND_VALUE1);
            ax0Label.Text = string.Format("{0}", (int)Math.Round(s_ax));
        }
        /// <summary>
        /// Transposes one entry: sph becomes sph + cyl and cyl changes sign. For example
        /// +1.00/-0.50x30 becomes +0.50/+0.50x120.
        /// </summary>
        private void CalcInv()
        {
            double sph, cyl;
            int ax;
            Utils.DoubleTryParseIntl(sph2TextBox.Text, out sph);
            Utils.DoubleTryParseIntl(cyl2TextBox.Text, out cyl);
            int.TryParse(ax2TextBox.Text, out ax);

            sph1Label.Text = Utils.FormatWithSign(sph + cyl);
            cyl1Label.Text = Utils.FormatWithSign(-cyl);
            // With zero cylinder the axis has no meaning, so it is shown unchanged.
            if (cyl != 0)
            {
                ax += 90;
                // Example: 120 + 90 = 210, which folds to 30.
                if (ax > 180) ax -= 180;
            }
            ax1Label.Text = string.Format("{0}", ax);
        }
        /// <summary>
        /// Handles the two main meridians separately: sphb is the sph and cylb is sph + cyl. Each
        /// goes through F / (1 - d * F), where d is the distance difference in metres, and the
        /// cylinder is taken again as the difference of the two results.
        /// </summary>
        private void CalcVDComp()
        {
            double spha, cyla, rv, bv;
            Utils.DoubleTryParseIntl(sph3TextBox.Text, out spha);
            Utils.DoubleTryParseIntl(cyl3TextBox.Text, out cyla);
            Utils.DoubleTryParseIntl(rvdTextBox.Text, out rv);
            Utils.DoubleTryParseIntl(bvdTextBox.Text, out bv);

            double sphb = spha;
            double cylb = spha + cyla;
            // The distances are entered in millimetres and converted to metres here.
            bv /= 1000.0;
            rv /= 1000.0;

            // Example: sph -10, rvd 12 and bvd 0 give -10 / (1 + 0.12) = -8.93.
            double sph2 = sphb / (1 - (rv - bv) * sphb);
            double cyl2 = cylb / (1 - (rv - bv) * cylb);

            sph2Label.Text = Utils.FormatWithSign(sph2);
            cyl2Label.Text = Utils.FormatWithSign(cyl2 - sph2);
        }
        /// <summary>
        /// Reads only sph4TextBox, cyl4TextBox and addTextBox, and updates the distance picture to
        /// match the checked radio button. The cylinder is copied unchanged into both cylinder
        /// labels.
        /// </summary>
        private void CalcOccupationalLensDegression()
        {
            double sph, cyl;
            Utils.DoubleTryParseIntl(sph4TextBox.Text, out sph);
            Utils.DoubleTryParseIntl(cyl4TextBox.Text, out cyl);
            
            double add;
            Utils.DoubleTryParseIntl(addTextBox.Text, out add);

            double dis = 0;
            double sdis = 0;
            if (ofcRadioButton.Checked)         // 0.75m
            {
                ocPictureBox.Image = DCR.Properties.Resources.OFC_Dist;
                sdis = DIST_OFC;
            }
            else if (ofdRadioButton.Checked)    // 1.3m
            {
                ocPictureBox.Image = DCR.Properties.Resources.OFD_Dist;
                sdis = DIST_OFD;
            }
            else if (oflRadioButton.Checked)    // 1.5m
            {
                ocPictureBox.Image = DCR.Properties.Resources.OFL_Dist;
                sdis = DIST_OFL;
            }
            else if (ofmRadioButton.Checked)    // 2m
            {
                ocPictureBox.Image = DCR.Properties.Resources.OFM_Dist;
                sdis = DIST_OFM;
            }
            else                        // 4m
            {
                ocPictureBox.Image = DCR.Properties.Resources.OFR_Dist;
                sdis = DIST_OFR;
            }

            // Reset first, so inputs that fail the checks below show "--" instead of results left
            // from an earlier run.
            irpLabel.Text = "--";
            drpLabel.Text = "--";
            if (add >= ADD_MIN && sdis >= DIST_MIN)
            {
                // Example: add 2.00 at the 1.50 distance gives 2.00 - 0.667 = 1.333, so irpLabel
                // shows sph + 0.667 and drpLabel shows sph + 2.00. Add 1.00 at 0.75 gives 1.00 -
                // 1.333, which is below zero, so both labels stay "--".
                dis = add - (1.0 / sdis);
                if (dis > 0)
                {
                    irpLabel.Text = Utils.FormatWithSign(sph + add - dis);
                    drpLabel.Text = string.Format("{0:0.00}", (sph + add));
                }
            }
            cyl4Label.Text = cyl5Label.Text = Utils.FormatWithSign(cyl);
        }
        /// <summary>
        /// Builds a signed horizontal and vertical component for each eye and turns each pair into
        /// a magnitude and an angle from 0 to 360 degrees. A component stays 0 when its text does
        /// not parse or its combo box has no selection.
        /// </summary>
        private void CalcPrism()
        {
            double rightpx = 0;
            double rightpy = 0;
            double leftpx = 0;
            double leftpy = 0;

            double prv_magnitude_right;
            double prv_magnitude_left;
            double angle;

            double value;

            if (Utils.DoubleTryParseIntl(this.rightPXTextBox.Text, out value) == true)
            {
                DataSource<PrismDirection> item = rightPXComboBox.SelectedItem as DataSource<PrismDirection>;
                if (item != null)
                {
                    if (item.Value == PrismDirection.Temporal)
                    {
                        rightpx = -value;
                    }
                    else
                    {
                        rightpx = value;
                    }
                }
            }
            if (Utils.DoubleTryParseIntl(this.leftPXTextBox.Text, out value) == true)
            {
                DataSource<PrismDirection> item = leftPXComboBox.SelectedItem as DataSource<PrismDirection>;
                if (item != null)
                {
                    if (item.Value == PrismDirection.Nasal)
                    {
                        leftpx = -value;
                    }
                    else
                    {
                        leftpx = value;
                    }
                }
            }
            if (Utils.DoubleTryParseIntl(this.rightPYTextBox.Text, out value) == true)
            {
                DataSource<PrismDirection> item = rightPYComboBox.SelectedItem as DataSource<PrismDirection>;
                if (item != null)
                {
                    if (item.Value == PrismDirection.Down)
                    {
                        rightpy = -value;
                    }
                    else
                    {
                        rightpy = value;
                    }
                }
            }
            if (Utils.DoubleTryParseIntl(this.leftPYTextBox.Text, out value) == true)
            {
                DataSource<PrismDirection> item = leftPYComboBox.SelectedItem as DataSource<PrismDirection>;
                if (item != null)
                {
                    if (item.Value == PrismDirection.Down)
                    {
                        leftpy = -value;
                    }
                    else
                    {
                        leftpy = value;
                    }
                }
            }
            // Example: horizontal 3 and vertical 4 give a magnitude of 5.
            prv_magnitude_right = Utils.RoundToD(Math.Sqrt(Math.Pow(rightpx, 2) + Math.Pow(rightpy, 2)));
            prv_magnitude_left = Utils.RoundToD(Math.Sqrt(Math.Pow(leftpx, 2) + Math.Pow(leftpy, 2)));
            rightPRVMTextBox.Text = string.Format("{0:0.00}", prv_magnitude_right);
            leftPRVMTextBox.Text = string.Format("{0:0.00}", prv_magnitude_left);

            // Zero magnitude has no direction, so the angle is shown as 0 instead of being
            // computed.
            if (Math.Abs(prv_magnitude_right) == 0)
            {
                rightPRVATextBox.Text = string.Format("{0:0}", 0);
            }
            else
            {
                angle = Math.Atan2(rightpy, rightpx) * 180 / Math.PI;
                if (angle < 0)
                {
                    // Atan2 returns -180 to 180 degrees; adding 360 maps the result to 0 to 360,
                    // so horizontal 3 with vertical -4 gives -53.13 + 360, shown as 307.
                    angle += 360;
                }
                rightPRVATextBox.Text = string.Format("{0:0}", angle);
            }
            if (Math.Abs(prv_magnitude_left) == 0)
            {
                leftPRVATextBox.Text = string.Format("{0:0}", 0);
            }
            else
            {
                angle = Math.Atan2(leftpy, leftpx) * 180 / Math.PI;
                if (angle < 0)
                {
                    angle += 360;
                }
                leftPRVATextBox.Text = string.Format("{0:0}", angle);
            }
        }
        #endregion
    }
}
