/*
 * Drives Form1's scope and two-dimensional charts through the Harness, setting controls as a user
 * would and reading the series and axes back from the chart classes. Each test builds a fresh form
 * with settings reset and disposes it at the end.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace FourAxleTest.Tests
{
    public class ChartTests
    {
        [Fact]
        public void SelectAllShowsAndHidesEveryChannel()
        {
            using (Harness h = new Harness())
            {
                Chart scope = h.Get<Chart>("chartScope");
                CheckBox all = h.Get<CheckBox>("checkBoxAllthorough");
                // Ticking the select-all box is expected to enable all ten series, Series1 to
                // Series10, and unticking it to disable them again.
                all.Checked = true;
                for (int i = 1; i < 11; i++)
                    Assert.True(scope.Series["Series" + i].Enabled);
                all.Checked = false;
                for (int i = 1; i < 11; i++)
                    Assert.False(scope.Series["Series" + i].Enabled);
            }
        }

        [Fact]
        public void YRangeIsSymmetricWithFiveStepsAutoFreesItAndANonNumberEmptiesTheBox()
        {
            using (Harness h = new Harness())
            {
                Axis y = h.Get<Chart>("chartScope").ChartAreas["ChartArea1"].AxisY;
                ComboBox box = h.Get<ComboBox>("comboBoxYAbs");
                box.SelectedItem = "500";
                // Picking 500 is expected to give a range of -500 to 500 with a step of 100, a
                // fifth of the limit.
                Assert.Equal(new[] { 500.0, -500.0, 100.0 }, new[] { y.Maximum, y.Minimum, y.Interval });
                box.SelectedItem = "Auto";
                Assert.True(double.IsNaN(y.Maximum) && double.IsNaN(y.Minimum) && double.IsNaN(y.Interval));
                box.SelectedItem = "1000";
                // With the user-defined box ticked, text that is not a number is expected to empty
                // the box and leave the axis at its last value, 1000.
                h.Get<CheckBox>("checkBoxuserdefine").Checked = true;
                box.Text = "12a";
                Assert.Equal("", box.Text);
                Assert.Equal(1000.0, y.Maximum);
            }
        }

        [Fact]
        public void ClearingTheScopeEmptiesItsSeriesAndCount()
        {
            using (Harness h = new Harness())
            {
                Chart scope = h.Get<Chart>("chartScope");
                scope.Series["Series3"].Points.AddXY(1, 5);
                // The counter is set by hand because the point went straight into the series
                // rather than through a received frame.
                h.Set("Xpoints", 1);
                h.Get<CheckBox>("checkBoxifMessage").Checked = true;
                h.Call("button2_Click");
                Assert.Equal(0, h.Get<int>("Xpoints"));
                Assert.Equal(0, scope.Series["Series3"].Points.Count);
                Assert.Equal("0", h.Get<Label>("X轴点数").Text);
                Assert.False(h.Get<CheckBox>("checkBoxifMessage").Checked);
            }
        }

        [Fact]
        public void TwoDLimitBoxesMoveOnlyTheirOwnAxisEnd()
        {
            using (Harness h = new Harness())
            {
                ChartArea area = h.Get<Chart>("chartTwo").ChartAreas["ChartArea1"];
                // button3 is expected to put -1000 and 1000 into all four limit boxes.
                h.Call("button3_Click");
                Assert.Equal(new[] { "-1000", "1000", "-1000", "1000" },
                    new[] { h.Get<TextBox>("textBox13").Text, h.Get<TextBox>("textBox14").Text, h.Get<TextBox>("textBox15").Text, h.Get<TextBox>("textBox16").Text });
                TextBox yMin = h.Get<TextBox>("textBox15");
                yMin.Text = "-50";
                // The handler is called directly with a digit key and the box as sender, as a key
                // release in textBox15 would call it. Only the Y minimum may change.
                h.Call("textBox15_KeyUp", new KeyEventArgs(Keys.D0), yMin);
                Assert.Equal(-50.0, area.AxisY.Minimum);
                Assert.Equal(new[] { -1000.0, 1000.0, 1000.0 }, new[] { area.AxisX.Minimum, area.AxisX.Maximum, area.AxisY.Maximum });
            }
        }
    }
}
