/*
 * Checks two custom WinForms controls. The first test expects a radio-style toolstrip button to
 * uncheck the other radio buttons on its strip and to stay checked when clicked again, while a
 * plain ToolStripButton keeps its own state. The second test expects a tab control to switch pages
 * with no visible tab strip.
 */
using System.Windows.Forms;
using CoreLib.Controls;
using Xunit;

namespace RalroNo.Tests.Controls
{
    public class ControlsTests
    {
        [Fact]
        public void ToolStripRadioButtonUnchecksItsSiblingsAndStaysChecked()
        {
            using (var strip = new ToolStrip())
            {
                var box = new ToolStripRadioButton { Checked = true };
                var fed = new ToolStripRadioButton { CheckOnClick = true };
                var other = new ToolStripButton { CheckOnClick = true, Checked = true };
                strip.Items.AddRange(new ToolStripItem[] { box, fed, other });

                // The second click would turn a plain CheckOnClick button off. Checked staying
                // true after two clicks shows that clicking a radio button never unchecks it.
                fed.PerformClick();
                fed.PerformClick();

                Assert.True(fed.Checked);
                // The ToolStripButton 'other' is not a radio button, so it is expected to keep its
                // Checked state.
                Assert.False(box.Checked);
                Assert.True(other.Checked);
            }
        }

        [Fact]
        public void TablessControlSwitchesPagesWithoutATabStrip()
        {
            using (var form = new Form())
            {
                var tabs = new Core.TablessControl { Dock = DockStyle.Fill, SizeMode = TabSizeMode.Fixed };
                tabs.TabPages.Add(new TabPage("menu"));
                tabs.TabPages.Add(new TabPage("treatments"));
                form.Controls.Add(tabs);
                // The form must be shown for page visibility and bounds to be laid out.
                form.Show();

                tabs.SelectedIndex = 1;
                // DoEvents lets the page switch and layout take effect before the page states are
                // read.
                Application.DoEvents();

                Assert.True(tabs.TabPages[1].Visible);
                Assert.False(tabs.TabPages[0].Visible);
                // The page covers the whole control, so no strip is left to see or click.
                Assert.Equal(tabs.ClientRectangle, tabs.TabPages[1].Bounds);
            }
        }
    }
}
