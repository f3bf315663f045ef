/*
 * Tests the optical calculator the way a user drives it, reaching its private controls through
 * reflection. Calculate writes pairs of box name and text, chooses a tab by index (0 crossed
 * cylinders, 1 transposition, 2 vertex distance, 3 office lens, 4 prism) and clicks the button.
 * The results are then read from labels or boxes. xUnit builds a new form for each test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// The five tabs of the optical calculator, driven as a user does: text in the boxes, the tab
    /// chosen, the Calculate button clicked. Expected values are worked out by hand (see the report).
    /// An empty box counts as 0.
    /// </summary>
    public class CalculatorTests : IDisposable
    {
        /// <summary>
        /// A new instance per test, so no entry carries over between cases.
        /// </summary>
        private readonly CalculatorForm form = new CalculatorForm();

        public CalculatorTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Get<T>(string name)
        {
            return (T)typeof(CalculatorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        private void Calculate(int tab, params string[] boxesAndTexts)
        {
            // The arguments come in pairs of control name and text.
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
            {
                Get<Control>(boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
            }
            // The calculation done depends on the selected tab, so the tab is chosen before the
            // click.
            Get<TabControl>("tabControl").SelectedIndex = tab;
            Get<Button>("calculateButton").PerformClick();
        }

        [Theory]
        [InlineData("-2.00", "-1.00", "30", "+0.50", "-1.50", "75", false, "-1.88", "-1.75", "58")]
        [InlineData("+1.00", "+1.00", "180", "-0.50", "-0.75", "90", true, "-0.25", "+1.75", "0")]
        [InlineData("0.00", "-0.50", "90", "0.00", "-0.50", "", false, "-0.50", "0.00", null)]
        public void CrossedCylinders(string s0, string c0, string a0, string s1, string c1, string a1, bool plus, string sph, string cyl, string ax)
        {
            // Chooses whether the result is given in plus- or minus-cylinder form.
            Get<RadioButton>(plus ? "posCYLRadioButton" : "negCYLRadioButton").Checked = true;
            Calculate(0, "sph0TextBox", s0, "cyl0TextBox", c0, "ax0TextBox", a0, "sph1TextBox", s1, "cyl1TextBox", c1, "ax1TextBox", a1);
            Assert.Equal(sph, Text("sph0Label"));
            Assert.Equal(cyl, Text("cyl0Label"));
            // A null ax skips the axis check, as in the third case, whose result has no cylinder.
            if (ax != null)
            {
                Assert.Equal(ax, Text("ax0Label"));
            }
            if (plus)
            {
                // The inputs are written back in minus-cylinder form.
                Assert.Equal(new[] { "+2.00", "-1.00", "90" }, new[] { Text("sph0TextBox"), Text("cyl0TextBox"), Text("ax0TextBox") });
            }
        }

        [Fact]
        public void ZeroCylinderClearsOnlyItsOwnAxis()
        {
            Get<Control>("ax0TextBox").Text = "45";
            Get<Control>("ax1TextBox").Text = "120";
            Get<Control>("ax2TextBox").Text = "30";
            // Leaving the second cylinder box with 0 in it, as a user tabbing past it does.
            TextBox cyl1 = Get<TextBox>("cyl1TextBox");
            cyl1.Text = "0";
            // Calls the Validated handler directly with the box as sender, as leaving the box
            // does.
            typeof(CalculatorForm).GetMethod("CYLTextBox_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cyl1, EventArgs.Empty });
            // Only the axis next to the zero cylinder is cleared; the other two keep their values.
            Assert.Equal(new[] { "45", "0", "30" }, new[] { Text("ax0TextBox"), Text("ax1TextBox"), Text("ax2TextBox") });
        }

        [Theory]
        [InlineData("+1.00", "-0.50", "30", "+0.50", "+0.50", "120")]
        [InlineData("-2.25", "+1.75", "165", "-0.50", "-1.75", "75")]
        [InlineData("+1.50", "", "20", "+1.50", "0.00", "20")]
        public void Transposition(string s, string c, string a, string sph, string cyl, string ax)
        {
            // Transposition: sphere plus cylinder, cylinder negated, axis moved by 90. For
            // example, +1.00 −0.50 ×30 gives +0.50 +0.50 ×120, and with no cylinder the axis stays
            // at 20.
            Calculate(1, "sph2TextBox", s, "cyl2TextBox", c, "ax2TextBox", a);
            Assert.Equal(new[] { sph, cyl, ax }, new[] { Text("sph1Label"), Text("cyl1Label"), Text("ax1Label") });
        }

        [Theory]
        [InlineData("+10.00", "-2.00", "14", "12", "+10.20", "-2.07")]
        [InlineData("-8.00", "-1.50", "12", "15", "-8.20", "-1.58")]
        [InlineData("+4.00", "-1.00", "12", "", "+4.20", "-1.09")]
        public void VertexDistance(string s, string c, string rvd, string bvd, string sph, string cyl)
        {
            // The expected values follow F/(1+(bvd−rvd)/1000·F) for each meridian. For example,
            // +10.00 from 14 to 12 gives 10/0.98=+10.20, and the other meridian, 8/0.984=8.13,
            // gives cylinder −2.07.
            Calculate(2, "sph3TextBox", s, "cyl3TextBox", c, "rvdTextBox", rvd, "bvdTextBox", bvd);
            Assert.Equal(new[] { sph, cyl }, new[] { Text("sph2Label"), Text("cyl2Label") });
        }

        [Theory]
        [InlineData("0.00", "0.00", "2.00", "oflRadioButton", "+0.67", "2.00", "0.00")]
        [InlineData("-1.00", "-0.50", "2.50", "ofcRadioButton", "+0.33", "1.50", "-0.50")]
        [InlineData("0.00", "-0.50", "1.25", "ofcRadioButton", "--", "--", "-0.50")]
        [InlineData("+1.00", "", "", "ofrRadioButton", "--", "--", "0.00")]
        public void OfficeLensDegression(string s, string c, string add, string distance, string top, string near, string cyl)
        {
            Get<RadioButton>(distance).Checked = true;
            Calculate(3, "sph4TextBox", s, "cyl4TextBox", c, "addTextBox", add);
            // Both cylinder labels show the input cylinder, with an empty box shown as 0.00.
            Assert.Equal(new[] { top, near, cyl, cyl }, new[] { Text("irpLabel"), Text("drpLabel"), Text("cyl4Label"), Text("cyl5Label") });
        }

        [Fact]
        public void AnEntryThatCannotBeRead_GivesBackThePreviousValue()
        {
            Get<RadioButton>("ofcRadioButton").Checked = true;
            Calculate(3, "sph4TextBox", "-1.00", "cyl4TextBox", "-0.50", "addTextBox", "2.50");
            // The user enters the box (its text is selected), types over it and leaves it.
            TextBox sph = Get<TextBox>("sph4TextBox");
            // The box gets focus, so leaving it later raises its validation.
            sph.Focus();
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in "1..5")
            {
                // Sends each character as WM_CHAR to the box's window procedure, as typing does.
                wndProc.Invoke(sph, new object[] { Message.Create(sph.Handle, 0x0102 /* WM_CHAR */, (IntPtr)key, IntPtr.Zero) });
            }
            Assert.Equal("1..5", sph.Text);
            // Moving focus away from the box makes it validate the unreadable text.
            Get<Button>("calculateButton").Focus();
            Calculate(3);
            // The box is back to −1.00, so the results match the first calculation.
            Assert.Equal(new[] { "-1.00", "+0.33", "1.50" }, new[] { sph.Text, Text("irpLabel"), Text("drpLabel") });
        }

        [Theory]
        [InlineData("3", 1, "4", 0, "2", 1, "2", 1, "5.00", "53", "2.75", "225")]
        [InlineData("2", 0, "0", 0, "1.5", 0, "1", 0, "2.00", "180", "1.75", "34")]
        [InlineData("", 1, "", 1, "0.5", 1, "", 0, "0.00", "0", "0.50", "180")]
        public void PrismResultant(string rx, int rxBase, string ry, int ryBase, string lx, int lxBase, string ly, int lyBase,
                                   string rMagnitude, string rAngle, string lMagnitude, string lAngle)
        {
            // Horizontal bases are listed Temporal, Nasal; vertical ones Up, Down.
            Get<ComboBox>("rightPXComboBox").SelectedIndex = rxBase;
            // The expected magnitudes match the hypotenuse rounded to a quarter: √(3²+4²)=5.00 at
            // atan(4/3)≈53°, √(2²+2²)=2.83 shown as 2.75, and √(1.5²+1²)=1.80 shown as 1.75.
            Get<ComboBox>("rightPYComboBox").SelectedIndex = ryBase;
            Get<ComboBox>("leftPXComboBox").SelectedIndex = lxBase;
            Get<ComboBox>("leftPYComboBox").SelectedIndex = lyBase;
            Calculate(4, "rightPXTextBox", rx, "rightPYTextBox", ry, "leftPXTextBox", lx, "leftPYTextBox", ly);
            Assert.Equal(new[] { rMagnitude, rAngle, lMagnitude, lAngle },
                         new[] { Text("rightPRVMTextBox"), Text("rightPRVATextBox"), Text("leftPRVMTextBox"), Text("leftPRVATextBox") });
        }
    }
}
