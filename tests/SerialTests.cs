/*
 * Exercises Form1's serial page against a simulated board. Board opens the master side of a Unix
 * pseudo-terminal, and the form opens the slave side named by ptsname as its port. Bytes the form
 * writes come out of Board.Read, and bytes Board.Send writes reach the form's receive path. Frame
 * builds the board's packets: an F3 F4 header, a function byte, a length byte, big-endian 16-bit
 * values and a one-byte sum. The tests send frames, pump the message loop until a label shows the
 * expected count, then check chart points, saved lists and labels through the Harness.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace FourAxleTest.Tests
{
    /// <summary>The board's end of a pseudo-terminal; the form opens the other end (ptyshim.so preloaded).</summary>
    sealed class Board : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, int count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, int count);
        [DllImport("libc")] static extern int close(int fd);

        readonly int fd;
        public readonly string Port;

        public Board()
        {
            fd = posix_openpt(0x902); // O_RDWR | O_NOCTTY | O_NONBLOCK
            // grantpt and unlockpt must both succeed before the slave side can be opened by the
            // form.
            Assert.True(fd >= 0 && grantpt(fd) == 0 && unlockpt(fd) == 0);
            // ptsname returns the slave device's path, which Open types into comboBoxComNum.
            Port = Marshal.PtrToStringAnsi(ptsname(fd));
        }

        public void Send(params byte[] data)
        {
            // write must take the whole buffer in one call, or the test fails.
            Assert.Equal(data.Length, write(fd, data, data.Length));
        }

        /// <summary>
        /// Collects up to count bytes within three seconds. Fewer come back if the form sent fewer,
        /// so comparing the result also catches a short send, and asking for more than expected
        /// catches an extra byte.
        /// </summary>
        public byte[] Read(int count)
        {
            byte[] data = new byte[count];
            int got = 0;
            Stopwatch watch = Stopwatch.StartNew();
            while (got < count && watch.ElapsedMilliseconds < 3000)
            {
                byte[] part = new byte[count - got];
                // The descriptor is non-blocking, so read returns at once when nothing is waiting;
                // that case sleeps 10 ms and tries again.
                int n = read(fd, part, part.Length);
                if (n > 0)
                {
                    Array.Copy(part, 0, data, got, n);
                    got += n;
                }
                else
                    Thread.Sleep(10);
            }
            return data.Take(got).ToArray();
        }

        public static byte[] Frame(byte func, params short[] values)
        {
            // Five bytes besides the values: two header bytes, function, length and sum. The
            // length counts only the value bytes.
            byte[] frame = new byte[values.Length * 2 + 5];
            frame[0] = 0xF3; frame[1] = 0xF4; frame[2] = func; frame[3] = (byte)(values.Length * 2);
            for (int i = 0; i < values.Length; i++)
            {
                frame[4 + 2 * i] = (byte)(values[i] >> 8);
                frame[5 + 2 * i] = (byte)values[i];
            }
            // The sum of all earlier bytes, kept to its low byte. Frame(2, 10, -20) gives F3 F4 02
            // 04 00 0A FF EC, whose bytes add up to 994, so the sum byte is 0xE2.
            frame[frame.Length - 1] = (byte)frame.Take(frame.Length - 1).Sum(b => b);
            return frame;
        }

        public void Dispose()
        {
            close(fd);
        }
    }

    public class SerialTests
    {
        /// <summary>
        /// Ten values, one per scope series. Frame(1, Scope) is 10 × 2 + 5 = 25 bytes, which is
        /// what R:25 waits for below.
        /// </summary>
        static readonly short[] Scope = { 100, -100, 200, -200, 300, -300, 400, -400, 500, -500 };

        /// <summary>
        /// Opens a fresh form on the board's port and checks that the button caption switched to
        /// 关闭串口, which is how the form shows the port is open.
        /// </summary>
        static Harness Open(Board board)
        {
            Harness h = new Harness();
            h.Get<ComboBox>("comboBoxComNum").Text = board.Port;
            h.Call("buttonOpenCom_Click");
            Assert.Equal("关闭串口", h.Get<Button>("buttonOpenCom").Text);
            return h;
        }

        [Fact]
        public void OpenAndCloseSwitchThePortCaptionAndReceiveTimer()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                Assert.True(h.Get<SerialPort>("serialPortFourAxle").IsOpen);
                Assert.True(h.Get<System.Windows.Forms.Timer>("timerReceive").Enabled);
                // A second click on the same button closes the port and stops the receive timer.
                h.Call("buttonOpenCom_Click");
                Assert.Equal("打开串口", h.Get<Button>("buttonOpenCom").Text);
                Assert.False(h.Get<SerialPort>("serialPortFourAxle").IsOpen);
                Assert.False(h.Get<System.Windows.Forms.Timer>("timerReceive").Enabled);
            }
        }

        [Fact]
        public void OpeningAMissingPortShowsAMessageAndStaysClosed()
        {
            using (Harness h = new Harness())
            {
                h.Get<ComboBox>("comboBoxComNum").Text = "/dev/ttyNoSuchPort";
                // Opening fails; ExpectMessage closes the message box that the failure brings up.
                Harness.ExpectMessage(() => h.Call("buttonOpenCom_Click"));
                Assert.Equal("打开串口", h.Get<Button>("buttonOpenCom").Text);
                Assert.False(h.Get<SerialPort>("serialPortFourAxle").IsOpen);
            }
        }

        [Fact]
        public void SendingTextAndHexLinesWritesTheirBytesAndCountsThem()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                h.Get<RichTextBox>("richTextBoxSend").Text = "ab\ncd";
                h.Call("buttonSend_Click");
                // Each newline in the send box goes out as \r\n, so "ab\ncd" is six bytes and the
                // count shows S:6.
                Assert.Equal(Encoding.ASCII.GetBytes("ab\r\ncd"), board.Read(6));
                Assert.Equal("S:6", h.Get<Label>("SendCount").Text);

                h.Get<CheckBox>("checkBoxHexorStringSend").Checked = true;
                h.Get<RichTextBox>("richTextBoxSend").Text = "F3,f4 1\n0A";
                h.Call("buttonSend_Click");
                // In hex mode the first line gives F3 F4 01 0D 0A, as Function.convertToByte makes
                // of "F3,f4 1" with newline true, and the second line gives 0A. That is six bytes,
                // taking the total to S:12.
                Assert.Equal(new byte[] { 0xF3, 0xF4, 0x01, 0x0D, 0x0A, 0x0A }, board.Read(7));
                Assert.Equal("S:12", h.Get<Label>("SendCount").Text);
            }
        }

        [Fact]
        public void TimedSendRepeatsTheTextUntilUntickedAndLocksThePeriod()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                h.Get<RichTextBox>("richTextBoxSend").Text = "ab";
                CheckBox timing = h.Get<CheckBox>("checkBoxTiming");
                // A period the timer refuses shows its message and leaves timed send off.
                h.Get<TextBox>("textBoxCyc").Text = "0";
                Harness.ExpectMessage(() => timing.Checked = true);
                Assert.False(timing.Checked);
                Assert.True(h.Get<TextBox>("textBoxCyc").Enabled);
                h.Get<TextBox>("textBoxCyc").Text = "50";
                // With a 50 ms period, timed send starts and the period box locks.
                timing.Checked = true;
                Assert.False(h.Get<TextBox>("textBoxCyc").Enabled);
                Label sent = h.Get<Label>("SendCount");
                // Each send is two bytes, so S:4 means two sends have gone out.
                Harness.Pump(() => sent.Text == "S:4");
                timing.Checked = false;
                Assert.True(h.Get<TextBox>("textBoxCyc").Enabled);
                string count = sent.Text;
                Stopwatch watch = Stopwatch.StartNew();
                Harness.Pump(() => watch.ElapsedMilliseconds > 300);
                // After unticking, the count must not move for 300 ms.
                Assert.Equal(count, sent.Text);
                // Each send is two bytes, so S:10 would mean five sends, and the board must then
                // have read "ab" exactly five times.
                int sends = int.Parse(count.Substring(2)) / 2;
                Assert.Equal(Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("ab", sends))), board.Read(100));
            }
        }

        [Fact]
        public void OpeningAScriptAddsItsFirstTwentyLinesAfterTheSendText()
        {
            string path = Path.GetTempFileName();
            // Of these 25 lines, only the first 20 are expected to be added, each ending in \r\n,
            // after the text already in the box.
            File.WriteAllLines(path, Enumerable.Range(1, 25).Select(i => "line" + i));
            using (Harness h = new Harness())
            {
                h.Get<RichTextBox>("richTextBoxSend").Text = "held";
                // An empty path shows the reader's message and adds nothing.
                Harness.ExpectMessage(() => h.Call("buttonopenJbPath_Click"));
                h.Get<TextBox>("textBoxJbPath").Text = path;
                h.Call("buttonopenJbPath_Click");
                // Deleted before the check, so a failing assertion does not leave the temp file
                // behind.
                File.Delete(path);
                Assert.Equal("held" + string.Concat(Enumerable.Range(1, 20).Select(i => "line" + i + "\r\n")), h.Get<RichTextBox>("richTextBoxSend").Text);
            }
        }

        [Fact]
        public void ReceivedBytesShowAsTextOrHexAndAreCounted()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                board.Send(0x48, 0x69);
                Harness.Pump(() => h.Get<Label>("ReceiveCount").Text == "R:2");
                h.Get<CheckBox>("checkBoxHexorStringRev").Checked = true;
                board.Send(0xF3, 0x01);
                Harness.Pump(() => h.Get<Label>("ReceiveCount").Text == "R:4");
                // 0x48 0x69 arrived in text mode and show as "Hi". Once hex is ticked, F3 01 shows
                // as upper-case pairs, each followed by a space. The count covers all four bytes.
                Assert.Equal("HiF3 01 ", h.Get<RichTextBox>("richTextBoxControlpage").Text);
            }
        }

        [Fact]
        public void EachFrameKindReachesItsChartBufferAndCountTimesItsFactor()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                // Sent before any box is ticked; waiting for R:25 makes sure the frame was read
                // before the point count is checked.
                board.Send(Board.Frame(1, Scope));
                Harness.Pump(() => h.Get<Label>("ReceiveCount").Text == "R:25");
                // The scope frame before its box was ticked is not taken.
                Assert.Equal(0, h.Get<int>("Xpoints"));
                h.Get<CheckBox>("checkBoxifMessage").Checked = true;
                h.Get<CheckBox>("checkBoxifMessageTwo").Checked = true;
                h.Get<CheckBox>("checkBoxPYR").Checked = true;
                // Among the expected values below, only channel 1 (100 × 2) and pitch (30 × 0.5)
                // differ from what was sent. So the "-" in textBox11 is expected to scale nothing.
                h.Get<TextBox>("textBox1").Text = "2";
                h.Get<TextBox>("textBox11").Text = "-";
                h.Get<TextBox>("textBox17").Text = "0.5";

                // Three frames in one write: function 1 for the scope, 2 for the two-dimensional
                // point, and 3 for pitch, yaw and roll. The wait is on the angle counter because
                // frame 3 comes last.
                board.Send(Board.Frame(1, Scope).Concat(Board.Frame(2, 10, -20)).Concat(Board.Frame(3, 30, 40, -50)).ToArray());
                Harness.Pump(() => h.Get<Label>("角度调整计数").Text == "1");

                Chart scope = h.Get<Chart>("chartScope");
                // X is the point counter, 1 for the first point; Series1's Y is 100 × 2 = 200.
                Assert.Equal(new[] { 1.0, 200.0 }, new[] { scope.Series["Series1"].Points[0].XValue, scope.Series["Series1"].Points[0].YValues[0] });
                Assert.Equal(-500.0, scope.Series["Series10"].Points[0].YValues[0]);
                Assert.Equal(new double[] { 200, -100, 200, -200, 300, -300, 400, -400, 500, -500 }, h.Get<System.Collections.Generic.List<double>>("SavePoints"));
                Assert.Equal("1", h.Get<Label>("X轴点数").Text);

                DataPoint xy = h.Get<Chart>("chartTwo").Series["Series1"].Points[0];
                Assert.Equal(new[] { 10.0, -20.0 }, new[] { xy.XValue, xy.YValues[0] });
                Assert.Equal(new double[] { 10, -20 }, h.Get<System.Collections.Generic.List<double>>("TwoSavePoints"));
                Assert.Equal("1", h.Get<Label>("二维点数").Text);

                // Pitch is 30 × 0.5 = 15; yaw and roll reach the 3D view unchanged.
                Assert.Equal(new[] { 15f, 40f, -50f }, new[] { h.Form.view.pitch, h.Form.view.yaw, h.Form.view.roll });
                Assert.Equal(new double[] { 15, 40, -50 }, h.Get<System.Collections.Generic.List<double>>("PYRSavePoints"));
            }
        }

        [Fact]
        public void WrongSumsAndUnknownFramesAreDroppedAndASplitFrameIsStillRead()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                h.Get<CheckBox>("checkBoxifMessageTwo").Checked = true;
                byte[] bad = Board.Frame(2, 1, 1);
                bad[bad.Length - 1]++;
                byte[] good = Board.Frame(2, 7, 8);
                // The stream holds a stray 00 and a lone F3, then a two-dimensional frame whose
                // sum is one too high, then the header of function 09 claiming four value bytes,
                // then the first five bytes of a good frame. None of it may add a point.
                byte[] first = new byte[] { 0x00, 0xF3 }.Concat(bad).Concat(new byte[] { 0xF3, 0xF4, 0x09, 0x04 }).Concat(good.Take(5)).ToArray();
                board.Send(first);
                Harness.Pump(() => h.Get<Label>("ReceiveCount").Text == "R:" + first.Length);
                Assert.Equal(0, h.Get<int>("TwoPoints"));
                // The remaining six bytes complete the good frame, which must then be read as 7,
                // 8.
                board.Send(good.Skip(5).ToArray());
                Harness.Pump(() => h.Get<Label>("二维点数").Text == "1");
                Assert.Equal(new double[] { 7, 8 }, h.Get<System.Collections.Generic.List<double>>("TwoSavePoints"));
            }
        }

        [Fact]
        public void SendCoordinatesWritesTheXyzFrameWithItsSum()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                // An empty box shows the parse message and sends nothing.
                h.Get<TextBox>("textBox24").Text = "";
                Harness.ExpectMessage(() => h.Call("button12_Click"));
                h.Get<TextBox>("textBox23").Text = "300";
                h.Get<TextBox>("textBox24").Text = "2";
                h.Get<TextBox>("textBox25").Text = "65535";
                h.Call("button12_Click");
                // 300 is 01 2C and 2 is 00 02. 65535 is expected as FF FF, its low 16 bits. The
                // function byte is 01 and the length is 06 for three values.
                byte[] body = { 0xF3, 0xF4, 0x01, 0x06, 0x01, 0x2C, 0x00, 0x02, 0xFF, 0xFF };
                // The body bytes add up to 1051, so the sum byte is 0x1B. Read(12) asks for one
                // more than the eleven expected, so an extra byte would show.
                Assert.Equal(body.Concat(new[] { (byte)body.Sum(b => b) }), board.Read(12));
            }
        }

        [Fact]
        public void ScopeCsvExportWritesOneRowPerPoint()
        {
            using (Board board = new Board())
            using (Harness h = Open(board))
            {
                h.Get<CheckBox>("checkBoxifMessage").Checked = true;
                // Two identical scope frames give X values 1 and 2.
                board.Send(Board.Frame(1, Scope).Concat(Board.Frame(1, Scope)).ToArray());
                Harness.Pump(() => h.Get<Label>("X轴点数").Text == "2");
                h.Call("buttonSaveCsv_Click");
                Button save = h.Get<Button>("buttonSaveCsv");
                // The file is read only after the caption returns to 保存CSV.
                Harness.Pump(() => save.Text == "保存CSV");
                string[] rows = File.ReadAllLines(h.Get<string>("XcsvPath").Replace('\\', '/'));
                // A header row, then one row per X holding the ten values as sent.
                Assert.Equal(new[] { "X,Y1,Y2,Y3,Y4,Y5,Y6,Y7,Y8,Y9,Y10", "1,100,-100,200,-200,300,-300,400,-400,500,-500", "2,100,-100,200,-200,300,-300,400,-400,500,-500" }, rows);
            }
        }

        [Fact]
        public void CsvExportIntoAMissingFolderShowsTheErrorOnEachPage()
        {
            using (Harness h = new Harness())
            {
                h.Form.datapath = "/no/such/folder/";
                // For each page (scope, two-dimensional, angles), the point counter is set to 1
                // before the save button is clicked. With datapath pointing at a missing folder,
                // each save must show a message and put its caption back.
                foreach (string[] page in new[] { new[] { "Xpoints", "buttonSaveCsv" }, new[] { "TwoPoints", "button4" }, new[] { "PYRcounts", "button7" } })
                {
                    h.Set(page[0], 1);
                    Harness.ExpectMessage(() => h.Call(page[1] + "_Click"));
                    Assert.Equal("保存CSV", h.Get<Button>(page[1]).Text);
                }
            }
        }
    }
}
