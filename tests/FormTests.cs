/*
 * Checks how Form1 starts up and that its settings outlive a restart. The second test changes
 * several controls and closes the form, then opens a new Harness without resetting settings and
 * expects the same values back.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FourAxleTest.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartsWithFourPagesAndTheViewInPanel4()
        {
            using (Harness h = new Harness())
            {
                TabControl tabs = h.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "串口", "示波器", "二维", "三维" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text, tabs.TabPages[3].Text });
                Assert.Same(h.Form, Form1.form);
                Assert.Same(h.Form.view, h.Get<Panel>("panel4").Controls[0]);
                // datapath may be written with backslashes; swapping them for '/' lets
                // Directory.Exists find the folder where '/' is the separator.
                Assert.True(Directory.Exists(h.Form.datapath.Replace('\\', '/')));
            }
        }

        [Fact]
        public void SettingsComeBackAfterClosingAndStartingAgain()
        {
            using (Harness h = new Harness())
            {
                Assert.Equal("1000", h.Get<TextBox>("textBoxCyc").Text);
                h.Get<ComboBox>("comboBoxBaudRate").Text = "9600";
                h.Get<ComboBox>("comboBoxYAbs").SelectedIndex = 3;
                h.Get<TextBox>("textBoxTD2").Text = "gyro";
                h.Get<CheckBox>("checkBoxtd2").Checked = true;
                h.Get<TextBox>("textBox17").Text = "0.5";
                h.Form.Close();
            }
            using (Harness h = new Harness(false))
            {
                Assert.Equal("9600", h.Get<ComboBox>("comboBoxBaudRate").Text);
                Assert.Equal(3, h.Get<ComboBox>("comboBoxYAbs").SelectedIndex);
                Assert.Equal("gyro", h.Get<TextBox>("textBoxTD2").Text);
                Assert.True(h.Get<CheckBox>("checkBoxtd2").Checked);
                Assert.Equal("0.5", h.Get<TextBox>("textBox17").Text);
                // A text setting still empty keeps the designer's default, and each series follows its box.
                Assert.Equal("1000", h.Get<TextBox>("textBoxCyc").Text);
                var scope = h.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chartScope");
                // Series2 follows checkBoxtd2, ticked before closing; Series1's box was left
                // unticked, so it stays hidden.
                Assert.True(scope.Series["Series2"].Enabled);
                Assert.False(scope.Series["Series1"].Enabled);
            }
            // Harness(false) did not reset, so the values stored by this test are cleared here and
            // do not stay behind.
            Properties.Settings.Default.Reset();
        }
    }
}
