/*
 * Runs a serial-port terminal that sends typed or scripted lines as text or hex and decodes
 * incoming packets into three displays: a ten-channel scope chart, an X-Y chart, and pitch, yaw
 * and roll values handed to a MyView control. Opening the port enables timerReceive. Each tick
 * echoes the new bytes, appends them to the shared frame buffer and calls ReadFrames, which
 * consumes whole frames, scales each value by its factor box, plots it and appends it to the
 * matching save list. The scope's save list and its point counter must stay in step, because
 * bgWorkerCsv later reads that list ten values per row to write a CSV file under datapath. Control
 * settings are restored on load and saved on closing through SettingControl, which maps each
 * setting name to a form field by reflection, while a second background worker repeatedly invokes
 * the view's Loop on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;

namespace FourAxleTest
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by the constructor to the form being built, so a later Form1 replaces an earlier one
        /// here; it gives static access to the window.
        /// </summary>
        public static Form1 form;
        /// <summary>
        /// Placed in panel4 by the constructor; ReadFrames writes pitch, yaw and roll into it and
        /// invalidates it, and bgWorkerUpdataview calls its Loop.
        /// </summary>
        public MyView view;
        /// <summary>
        /// Ends in a backslash so a file name can be appended directly, as buttonSaveCsv_Click
        /// does; the constructor creates the folder.
        /// </summary>
        public string datapath = Application.StartupPath + "\\data\\";
        /// <summary>
        /// Running totals for the S: and R: labels; DataSend and timerReceive_Tick only add to
        /// them, and no method here sets them back to zero.
        /// </summary>
        private int send_count = 0;
        private int receive_count = 0;
        /// <summary>
        /// Receive buffer shared by timerReceive_Tick, which appends bytes in arrival order, and
        /// ReadFrames, which removes bytes only from the front; a frame cut between two reads stays
        /// here until its remaining bytes arrive.
        /// </summary>
        private List<byte> frame = new List<byte>();
        //示波器数据 (ten values a row)
        private int Xpoints = 0, SaveXpoints = 0;
        /// <summary>
        /// SavePoints holds the scaled scope values ten per sample in channel order, so sample k
        /// (counting from 1) fills indices 10(k-1) to 10k-1 and the count stays ten times Xpoints.
        /// Xpoints is also the X of the last plotted sample, and SaveXpoints is the copy taken when
        /// CSV export starts, which sets how many rows bgWorkerCsv writes.
        /// </summary>
        private List<double> SavePoints = new List<double>();
        /// <summary>
        /// Full path of the scope CSV, built from datapath and the current time when an export
        /// starts.
        /// </summary>
        private string XcsvPath;
        //二维数据 (x, y interleaved)
        private int TwoPoints = 0, SaveTwoPoints = 0;
        /// <summary>
        /// Alternates x and y, so it holds two entries for every point counted by TwoPoints.
        /// </summary>
        private List<double> TwoSavePoints = new List<double>();
        private string XYcsvPath;
        //三维数据 (pitch, yaw, roll triples)
        private int PYRcounts = 0, SavePYRcounts = 0;
        /// <summary>
        /// Holds pitch, yaw and roll in that order, three entries per frame counted by PYRcounts.
        /// </summary>
        private List<double> PYRSavePoints = new List<double>();
        private string PYRcsvPath;
        /// <summary>
        /// X position for the next test point plotted by ceshiyongdingshiqi_Tick; it grows by one
        /// per tick.
        /// </summary>
        private int ch = 0;

        /// <summary>
        /// InitializeComponent has to run first, since panel4 and every other designer control
        /// exist only after it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            form = this;
            // The view fills panel4 and resizes with it because of the Fill dock.
            view = new MyView();
            view.Dock = DockStyle.Fill;
            panel4.Controls.Add(view);
            // Creating a folder that already exists is not an error, so this can run at every
            // start.
            Directory.CreateDirectory(datapath);
        }
        /// <summary>
        /// 读取设置: each setting goes into the control field of its name (the port settings
        /// into comboBox + name); an empty text keeps the designer's default.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The port list is read once, when the form loads.
            comboBoxComNum.Items.AddRange(SerialPort.GetPortNames());
            // 全选 first: its handler ticks or clears all ten channels, which are then restored one by one.
            foreach (SettingsProperty p in Properties.Settings.Default.Properties.Cast<SettingsProperty>().OrderBy(p => p.Name != "checkBoxAllthorough"))
            {
                // Each stored value's type picks how it is applied: a bool goes to a check box, an
                // int becomes a combo box's SelectedIndex, and anything else is cast to string,
                // which throws for any other type.
                object value = Properties.Settings.Default[p.Name];
                Control c = SettingControl(p.Name);
                // A check box is recognised by the control's type and the other two cases by the
                // value's type, so an int setting must belong to a ComboBox or the cast fails.
                if (c is CheckBox)
                    ((CheckBox)c).Checked = (bool)value;
                else if (value is int)
                    ((ComboBox)c).SelectedIndex = (int)value;
                else if ((string)value != "")
                    c.Text = (string)value;
            }
            // CheckedChanged fires only when a value changes, so a check box restored to the
            // designer's own state never runs its handler; this loop sets each of the ten scope
            // series from its check box so the chart matches in every case.
            for (int i = 1; i < 11; i++)
                chartScope.Series["Series" + i].Enabled = ((CheckBox)SettingControl("checkBoxtd" + i)).Checked;
        }
        /// <summary>
        /// 保存设置
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes back every setting from its control, the mirror of Form1_Load; here the
            // setting's declared type, not the stored value, decides that an int setting takes the
            // combo box's SelectedIndex, which is -1 when no list item is selected.
            foreach (SettingsProperty p in Properties.Settings.Default.Properties)
            {
                Control c = SettingControl(p.Name);
                if (c is CheckBox)
                    Properties.Settings.Default[p.Name] = ((CheckBox)c).Checked;
                else if (p.PropertyType == typeof(int))
                    Properties.Settings.Default[p.Name] = ((ComboBox)c).SelectedIndex;
                else
                    Properties.Settings.Default[p.Name] = c.Text;
            }
            // Without Save the values assigned above would not persist to the next start.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Searches instance fields of any visibility, first by the exact name and then with
        /// comboBox put in front, so a setting named BaudRate would resolve to comboBoxBaudRate
        /// when no field BaudRate exists. If both lookups fail, GetValue is called on null and a
        /// NullReferenceException is thrown, so every setting needs such a control.
        /// </summary>
        private Control SettingControl(string name)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            return (Control)(typeof(Form1).GetField(name, flags) ?? typeof(Form1).GetField("comboBox" + name, flags)).GetValue(this);
        }
        /// <summary>
        /// 打开/关闭串口
        /// </summary>
        private void buttonOpenCom_Click(object sender, EventArgs e)
        {
            // The button's caption doubles as the port state: 打开串口 means closed. DataSend tests
            // for 关闭串口, so both captions must stay as written here.
            if (buttonOpenCom.Text == "打开串口")
            {
                try
                {
                    // Any bad entry, such as a non-numeric baud rate, an unknown port name or a
                    // port already in use, throws somewhere in this block; the message is shown
                    // and the method returns before the caption, indicator and timer change.
                    serialPortFourAxle.PortName = comboBoxComNum.Text;
                    serialPortFourAxle.BaudRate = Convert.ToInt32(comboBoxBaudRate.Text);
                    serialPortFourAxle.DataBits = Convert.ToInt32(comboBoxDataBits.Text);
                    // The stop bits list maps by position: index 0 is One, 1 OnePointFive, 2 Two.
                    // With nothing selected the index is -1 and the array lookup throws, which the
                    // catch reports.
                    serialPortFourAxle.StopBits = new StopBits[] { StopBits.One, StopBits.OnePointFive, StopBits.Two }[comboBoxStopBits.SelectedIndex];
                    // The parity list is in the order of the Parity enumeration.
                    serialPortFourAxle.Parity = (Parity)comboBoxParity.SelectedIndex;
                    serialPortFourAxle.Open();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                    return;
                }
                // Reached only when Open succeeded, so the receive timer never starts for a closed
                // port.
                buttonOpenCom.Text = "关闭串口";
                pictureBox1.Image = Properties.Resources.red;
                timerReceive.Enabled = true;
            }
            else
            {
                // The timer is stopped before Close so that no later tick reads from the port
                // after it has closed.
                timerReceive.Enabled = false;
                serialPortFourAxle.Close();
                buttonOpenCom.Text = "打开串口";
                pictureBox1.Image = Properties.Resources.black;
            }
        }
        /// <summary>
        /// 接收数据: Mono raises no DataReceived, so this timer reads what has arrived.
        /// </summary>
        private void timerReceive_Tick(object sender, EventArgs e)
        {
            // BytesToRead is a snapshot; Read may return fewer bytes, so n is replaced by the
            // actual count and only that many are used below.
            int n = serialPortFourAxle.BytesToRead;
            if (n == 0)
                return;
            byte[] data = new byte[n];
            n = serialPortFourAxle.Read(data, 0, n);
            receive_count = receive_count + n;
            ReceiveCount.Text = "R:" + receive_count.ToString();
            // In hex mode BitConverter gives text like F3-F4-01; the dashes become spaces and a
            // trailing space separates it from the next chunk, giving F3 F4 01 followed by a
            // space.
            if (checkBoxHexorStringRev.Checked)
                richTextBoxControlpage.AppendText(BitConverter.ToString(data, 0, n).Replace('-', ' ') + " ");
            else
                richTextBoxControlpage.AppendText(serialPortFourAxle.Encoding.GetString(data, 0, n));
            // Every byte goes to the frame buffer whatever the display mode, so parsing does not
            // depend on the hex check box.
            for (int i = 0; i < n; i++)
                frame.Add(data[i]);
            // ReadFrames consumes all complete frames and leaves any incomplete tail in frame for
            // the next tick.
            ReadFrames();
        }
        /// <summary>
        /// 帧解析: F3 F4 func n d1 … dn sum. A wrong sum or an unknown func or length drops the F3, and
        /// reading goes on from the next F3 F4; an incomplete frame waits for the next read.
        /// </summary>
        private void ReadFrames()
        {
            // Four bytes are the least needed to read the header, func and length. A full frame is
            // len + 5 bytes: 25 for func 1, 9 for func 2 and 11 for func 3.
            while (frame.Count >= 4)
            {
                int func = frame[2], len = frame[3];
                // Anything other than F3 F4 followed by one of the three func and length pairs
                // costs one byte, so the loop slides forward until a valid header lines up.
                if (frame[0] != 0xF3 || frame[1] != 0xF4 || !(func == 1 && len == 20 || func == 2 && len == 4 || func == 3 && len == 6))
                {
                    frame.RemoveAt(0);
                    continue;
                }
                // The header is good but the body has not all arrived; returning keeps every byte
                // for the next call.
                if (frame.Count < len + 5)
                    return;
                // The checksum is the sum of the header, func, length and data bytes kept to eight
                // bits, since byte addition wraps. Example: F3 F4 02 04 00 01 00 02 sums to 496,
                // which wraps to 240, so the ninth byte must be F0.
                byte sum = 0;
                for (int i = 0; i < len + 4; i++)
                    sum += frame[i];
                // On a bad sum only the first byte is dropped, not the whole frame, so a real
                // header inside the rejected bytes can still be found.
                if (sum != frame[len + 4])
                {
                    frame.RemoveAt(0);
                    continue;
                }
                // Each value is two data bytes, high byte first, read as a signed 16-bit number:
                // 00 01 gives 1 and FF FE gives -2, so raw values run from -32768 to 32767.
                double[] v = new double[len / 2];
                for (int i = 0; i < v.Length; i++)
                    v[i] = (short)(frame[4 + 2 * i] << 8 | frame[5 + 2 * i]);
                // The frame is removed before it is dispatched, so each valid frame is used once
                // and the loop goes on with what follows.
                frame.RemoveRange(0, len + 5);
                // A valid frame whose display check box is off is still consumed, and its values
                // are dropped.
                if (func == 1 && checkBoxifMessage.Checked)
                {
                    // Channel i is scaled by the i-th box in this list; Factor turns a box without
                    // a number into 1.
                    TextBox[] factor = { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10 };
                    // After a clear the buffer starts again with the new points.
                    if (Xpoints == 0)
                        SavePoints.Clear();
                    // Counting before plotting makes the first sample X = 1, matching the row
                    // numbers bgWorkerCsv writes. Clearing only when the count is zero keeps
                    // SavePoints at ten entries per counted sample after button2_Click resets
                    // Xpoints.
                    Xpoints++;
                    for (int i = 0; i < 10; i++)
                    {
                        // For example a raw value of -2 with factor 0.5 is stored and plotted as
                        // -1. Points are added even to a series hidden by its check box.
                        double y = v[i] * Factor(factor[i]);
                        chartScope.Series["Series" + (i + 1)].Points.AddXY(Xpoints, y);
                        SavePoints.Add(y);
                    }
                    X轴点数.Text = Xpoints.ToString();
                }
                if (func == 2 && checkBoxifMessageTwo.Checked)
                {
                    // Same rule as the scope: the list is emptied only when the point count is
                    // zero.
                    if (TwoPoints == 0)
                        TwoSavePoints.Clear();
                    // x uses the factor in textBox11 and y the factor in textBox12.
                    double x = v[0] * Factor(textBox11), y = v[1] * Factor(textBox12);
                    chartTwo.Series["Series1"].Points.AddXY(x, y);
                    TwoSavePoints.Add(x);
                    TwoSavePoints.Add(y);
                    TwoPoints++;
                    二维点数.Text = TwoPoints.ToString();
                }
                if (func == 3 && checkBoxPYR.Checked)
                {
                    if (PYRcounts == 0)
                        PYRSavePoints.Clear();
                    // The three values are cast to float before they reach the view, and the list
                    // stores what the view then holds.
                    view.pitch = (float)(v[0] * Factor(textBox17));
                    view.yaw = (float)(v[1] * Factor(textBox18));
                    view.roll = (float)(v[2] * Factor(textBox19));
                    PYRSavePoints.Add(view.pitch);
                    PYRSavePoints.Add(view.yaw);
                    PYRSavePoints.Add(view.roll);
                    PYRcounts++;
                    角度调整计数.Text = PYRcounts.ToString();
                    // Invalidate asks the view to repaint with the new angles.
                    view.Invalidate();
                }
            }
        }
        /// <summary>
        /// 系数: a box that holds no number counts as 1.
        /// </summary>
        private static double Factor(TextBox box)
        {
            // TryParse follows the current culture; empty text or text such as a lone minus gives
            // 1, while 0 parses and makes every value scaled by that box zero.
            double f;
            return double.TryParse(box.Text, out f) ? f : 1;
        }

        private void checkBoxwhiteblack_CheckedChanged(object sender, EventArgs e)
        {
            richTextBoxControlpage.BackColor = checkBoxwhiteblack.Checked ? Color.Black : SystemColors.Window;
            richTextBoxControlpage.ForeColor = checkBoxwhiteblack.Checked ? Color.White : SystemColors.WindowText;
        }
        /// <summary>
        /// 发送数据子程序
        /// </summary>
        public void DataSend()
        {
            //数据为空
            if (richTextBoxSend.Text == "" || richTextBoxSend.Text == null || richTextBoxSend.Text.Trim().Length == 0)
            {
                // Empty or whitespace-only text sends nothing and leaves the counter unchanged.
                return;
            }
            // The port counts as open only when the open button's caption contains 关闭串口, as set by
            // buttonOpenCom_Click after a successful Open.
            if (buttonOpenCom.Text.Contains("关闭串口") == false)
            {
                return;
            }
            // The text is split on line feeds only; Trim removes any carriage return left at a
            // line's end as well as surrounding spaces. Each line is written on its own and the S:
            // counter is updated after each line.
            int num_senddata = 0;
            //分行提取
            string[] senddatapro = richTextBoxSend.Text.Split('\n');
            //循环行处理发送数据
            for (int i = 0; i < senddatapro.Length; i++)
            {
                //hex格式发送
                if (checkBoxHexorStringSend.Checked)
                {
                    // The two conditions exclude each other: Length - i == 1 marks the last line.
                    // Every line but the last passes true to Function.convertToByte, and the last
                    // passes the newline check box's state.
                    if (senddatapro.Length - i != 1)
                    {
                        //hex数据 按换行发送 非hex加换行
                        byte[] hexBytes = Function.convertToByte(senddatapro[i].Trim(), true);
                        serialPortFourAxle.Write(hexBytes, 0, hexBytes.Length);
                        num_senddata = hexBytes.Length;
                    }
                    if (senddatapro.Length - i == 1)
                    {
                        //hex数据 按换行发送 非hex加换行
                        byte[] hexBytes = Function.convertToByte(senddatapro[i].Trim(), checkBoxSendnew.Checked);
                        serialPortFourAxle.Write(hexBytes, 0, hexBytes.Length);
                        num_senddata = hexBytes.Length;
                    }

                }
                else
                {
                    // With the newline box ticked every line, the last included, is sent with
                    // WriteLine; each is counted as its trimmed length plus 2.
                    if (checkBoxSendnew.Checked)
                    {
                        //字符数据 按1号换行发送  hex自动换行
                        serialPortFourAxle.WriteLine(senddatapro[i].Trim());
                        num_senddata = senddatapro[i].Trim().Length + 2;
                    }
                    else
                    {
                        // Otherwise every line but the last still goes out with WriteLine, and
                        // only the last is written without a line ending. Example: AB, a line
                        // feed, then CD sends AB with a line ending and then CD alone, counted 4
                        // and 2.
                        if (senddatapro.Length - i != 1)
                        {
                            //字符数据 按1号换行发送  hex自动换行
                            serialPortFourAxle.WriteLine(senddatapro[i].Trim());
                            num_senddata = senddatapro[i].Trim().Length + 2;
                        }
                        if (senddatapro.Length - i == 1)
                        {
                            // 字符数据 不加换行符
                            serialPortFourAxle.Write(senddatapro[i].Trim());
                            num_senddata = senddatapro[i].Trim().Length;
                        }
                    }
                }
                //更新发送数据统计
                send_count = send_count + num_senddata;
                // The label shows the running total after each line, not only at the end.
                SendCount.Text = ("S:" + send_count.ToString());
            }

        }
        /// <summary>
        /// 发送数据按钮
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Sends once with the current text; Sendtimer_Tick calls the same method for repeated
            // sends.
            this.DataSend();
        }
        /// <summary>
        /// 发送数据周期
        /// </summary>
        private void textBoxCyc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) pass; any other key is swallowed, which keeps the
            // period box numeric for the Convert.ToInt32 in checkBoxTiming_CheckedChanged.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 定时发送按钮
        /// </summary>
        private void checkBoxTiming_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is the timing check box itself; unticking it in the catch below raises
            // this handler again and runs the else branch, which re-enables the period box.
            CheckBox TmpChk = (CheckBox)sender;
            if (TmpChk.Checked)
            {
                //使能定时器
                this.textBoxCyc.Enabled = false;
                // The key filter passes only digits and backspace, and textBoxCyc_Leave refills an
                // empty box, so this parse normally sees digits. A value above int range, or a
                // period below 1, shows its message and unticks the box.
                try
                {
                    Sendtimer.Interval = Convert.ToInt32(this.textBoxCyc.Text);
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                    TmpChk.Checked = false;
                    return;
                }
                // The timer starts only after its interval has been set; the interval is in
                // milliseconds, so the refill value 1000 sends once a second.
                Sendtimer.Enabled = true;
            }
            else
            {
                this.textBoxCyc.Enabled = true;
                Sendtimer.Enabled = false;
            }
        }
        /// <summary>
        /// 定时发送数据处理
        /// </summary>
        private void Sendtimer_Tick(object sender, EventArgs e)
        {
            // The timer is off while DataSend runs and is switched on again afterwards; if the
            // timing box was unticked in the meantime, the check below leaves it off.
            this.Sendtimer.Enabled = false;
            this.DataSend();
            this.Sendtimer.Enabled = true;
            if (!this.checkBoxTiming.Checked)
            {
                this.Sendtimer.Enabled = false;
            }
        }
        /// <summary>
        /// 保存接收缓冲区数据
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.AddExtension = true;
            fileDialog.DefaultExt = "txt";
            fileDialog.CheckPathExists = true;
            fileDialog.Filter = "TXT格式文件(*.txt)|*.txt";
            fileDialog.OverwritePrompt = true;
            // Both the OK result and a non-empty file name are required before anything is
            // written.
            if (fileDialog.ShowDialog() == DialogResult.OK & fileDialog.FileName.Length > 0)
            {
                try
                {
                    // The text replaces the file, as the overwrite prompt confirmed, and the file is
                    // created if absent.
                    File.WriteAllText(fileDialog.FileName, richTextBoxControlpage.Text);
                }
                catch (Exception exp)
                {
                    // The full exception text, stack trace included, is shown for any write
                    // failure.
                    MessageBox.Show(exp.ToString());
                }
            }
        }
        /// <summary>
        /// 获取Jb脚本路径
        /// </summary>
        private void buttonJbPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Select a file";
            openFileDialog1.Filter = "(*.txt)|*.txt";
            // The dialog's result is not checked: after Cancel FileName is still empty, so the
            // path box is cleared.
            openFileDialog1.ShowDialog();
            textBoxJbPath.Text = openFileDialog1.FileName;
        }
        /// <summary>
        /// 打开脚本
        /// </summary>
        private void buttonopenJbPath_Click(object sender, EventArgs e)
        {
            // Loads at most 20 lines of the script file and appends them, each followed by CRLF,
            // to whatever is already in the send box.
            string line = "";
            // textBoxJbPath must name an existing file; on an empty or missing path StreamReader
            // throws, and its message is shown.
            StreamReader read;
            try
            {
                read = new StreamReader(textBoxJbPath.Text);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
                return;
            }
            // The count includes the read that returns null, so at most 20 lines are copied. When
            // the file ends first, the null read still appends one empty line break before the
            // loop stops: a two-line file adds three line breaks.
            int lineCount = 0;
            while (true)
            {
                lineCount += 1;
                line = read.ReadLine();
                richTextBoxSend.Text = richTextBoxSend.Text + line + "\r\n";
                if (line == null || lineCount == 20)
                {
                    // Close runs on the loop's only exit, so the reader is released as soon as
                    // reading ends.
                    read.Close();
                    break;
                }
            }
        }
        /// <summary>
        /// 清除发送
        /// </summary>
        private void buttonCleans_Click(object sender, EventArgs e)
        {
            richTextBoxSend.Text = "";
        }
        /// <summary>
        /// 清除接收
        /// </summary>
        private void buttonCleanr_Click(object sender, EventArgs e)
        {
            // Clears only the display; the frame buffer and the counters keep their contents.
            richTextBoxControlpage.Text = "";
        }
        /// <summary>
        /// 用于测试的定时器
        /// </summary>
        private void ceshiyongdingshiqi_Tick(object sender, EventArgs e)
        {
            // Plots test data into chartTwo: each tick adds one point at X = ch with Y from -10.00
            // to 9.99, since Next(-1000, 1000) returns -1000 to 999 and is divided by 100.
            Random random = new Random();
            chartTwo.Series["Series1"].Points.AddXY(ch, random.Next(-1000, 1000) / 100.0);
            ch++;

        }
        /// <summary>
        /// 全选所有通道显示
        /// </summary>
        private void checkBoxAllthorough_CheckedChanged(object sender, EventArgs e)
        {
            // Each assignment raises that box's CheckedChanged only if its state changes, and that
            // handler shows or hides the matching scope series.
            if (checkBoxAllthorough.Checked)
            {
                checkBoxtd1.Checked = true;
                checkBoxtd2.Checked = true;
                checkBoxtd3.Checked = true;
                checkBoxtd4.Checked = true;
                checkBoxtd5.Checked = true;
                checkBoxtd6.Checked = true;
                checkBoxtd7.Checked = true;
                checkBoxtd8.Checked = true;
                checkBoxtd9.Checked = true;
                checkBoxtd10.Checked = true;
            }
            else
            {
                checkBoxtd1.Checked = false;
                checkBoxtd2.Checked = false;
                checkBoxtd3.Checked = false;
                checkBoxtd4.Checked = false;
                checkBoxtd5.Checked = false;
                checkBoxtd6.Checked = false;
                checkBoxtd7.Checked = false;
                checkBoxtd8.Checked = false;
                checkBoxtd9.Checked = false;
                checkBoxtd10.Checked = false;
            }
        }
        /// <summary>
        /// 手动（自动）设置坐标系
        /// </summary>
        private void checkBoxuserdefine_CheckedChanged(object sender, EventArgs e)
        {
            // DropDown lets the user type any value into both axis boxes; DropDownList limits them
            // to the list items.
            if (checkBoxuserdefine.Checked)
            {
                comboBoxXPoints.DropDownStyle = ComboBoxStyle.DropDown;
                comboBoxYAbs.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                comboBoxXPoints.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBoxYAbs.DropDownStyle = ComboBoxStyle.DropDownList;
                // Going back to list mode selects item 2 for the X points and item 1 for the Y
                // range; when the text changes, the TextChanged handlers below run and the axes
                // follow.
                comboBoxXPoints.SelectedIndex = 2;
                comboBoxYAbs.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// 改变窗口大小
        /// </summary>
        private void comboBoxXPoints_TextChanged(object sender, EventArgs e)
        {

            // Auto sets the maximum to NaN, which lets the chart choose it from the data again.
            if (comboBoxXPoints.Text.Trim() == "Auto")
            {
                chartScope.ChartAreas["ChartArea1"].AxisX.Maximum = double.NaN;
            }
            else
            {
                //输入框只允许输入数字
                ComboBox TmpComboBox = (ComboBox)sender;
                // Text that is not all digits, checked before trimming, is cleared, so only
                // unsigned whole numbers reach the axis; a sign, a decimal point or a space
                // empties the box.
                string pattern = @"^\d+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(TmpComboBox.Text, pattern))
                {
                    TmpComboBox.Text = "";
                }
                // The || stops at the first true test, so Parse runs only on non-blank text. Blank
                // text or a value within 0.0001 of zero leaves the axis as it was; for example 500
                // sets the X maximum to 500.
                if (comboBoxXPoints.Text.Trim() == null || comboBoxXPoints.Text.Trim() == "" || 0.0001 > Math.Abs(double.Parse(comboBoxXPoints.Text) - 0.0))
                {

                }
                else
                {
                    try
                    {
                        chartScope.ChartAreas["ChartArea1"].AxisX.Maximum = double.Parse(comboBoxXPoints.Text);

                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("请输入数字" + error.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Sets the scope's Y axis to a range symmetric about zero; the digit filter works as in
        /// comboBoxXPoints_TextChanged.
        /// </summary>
        private void comboBoxYAbs_TextChanged(object sender, EventArgs e)
        {
            // Auto returns maximum, minimum and grid spacing to NaN, which hands them back to the
            // chart's automatic scaling.
            if (comboBoxYAbs.Text.Trim() == "Auto")
            {

                chartScope.ChartAreas["ChartArea1"].AxisY.Maximum = double.NaN;
                chartScope.ChartAreas["ChartArea1"].AxisY.Minimum = double.NaN;
                chartScope.ChartAreas["ChartArea1"].AxisY.MajorGrid.Interval = double.NaN;
            }
            else
            {
                //输入框只允许输入数字
                ComboBox TmpComboBox = (ComboBox)sender;
                string pattern = @"^\d+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(TmpComboBox.Text, pattern))
                {
                    TmpComboBox.Text = "";
                }
                if (comboBoxYAbs.Text.Trim() == null || comboBoxYAbs.Text.Trim() == "" || 0.0001 > Math.Abs(double.Parse(comboBoxYAbs.Text) - 0.0))
                {
                }
                else
                {
                    try
                    {
                        // An entry V gives a range from -V to V with grid lines and labels every
                        // V/5, five steps on each side: 50 gives -50 to 50 with lines every 10.
                        double TmpV = double.Parse(comboBoxYAbs.Text);
                        chartScope.ChartAreas["ChartArea1"].AxisY.Maximum = TmpV;
                        chartScope.ChartAreas["ChartArea1"].AxisY.Minimum = -TmpV;
                        chartScope.ChartAreas["ChartArea1"].AxisY.MajorGrid.Interval = TmpV / 5.0;
                        chartScope.ChartAreas["ChartArea1"].AxisY.Interval = TmpV / 5.0;
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("请输入数字" + error.ToString());
                    }
                }
            }

        }
        /// <summary>
        /// 更新前端动画
        /// </summary>
        private void bgWorkerUpdataview_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // The worker keeps the pace: each pass runs on the UI thread, and Sleep(1) between calls
            // gives up the processor on each pass until cancellation is requested.
            while (!bgWorkerUpdataview.CancellationPending)
            {

                // Invoke blocks the worker until view.Loop has finished on the UI thread, so the
                // worker starts no new call while one is still running.
                Invoke(new MethodInvoker(view.Loop));
                System.Threading.Thread.Sleep(1);
            }

        }
        private void bgWorkerUpdataview_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }
        private void bgWorkerUpdataview_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// 开启前端动画
        /// </summary>
        private void checkBox3Dcontrol_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Ticking starts the animation worker and unticking requests its end; the loop in
        /// bgWorkerUpdataview_DoWork sees the request at its next check. Starting a worker that is
        /// still busy throws, and the message is shown.
        /// </summary>
        private void checkBox3Dcontrol_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBox3Dcontrol.Checked)
            {
                try
                {
                    bgWorkerUpdataview.RunWorkerAsync();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }
            }
            else
            {
                try
                {
                    bgWorkerUpdataview.CancelAsync();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }
            }
        }

        /// <summary>
        /// Gives panel4 the focus when it is clicked.
        /// </summary>
        public void panel4_Click(object sender, EventArgs e)
        {
            panel4.Select();
        }
        /// <summary>
        /// Same action without event arguments, for callers that have none.
        /// </summary>
        public void panel4_Click()
        {
            panel4.Select();
        }

        /// <summary>
        /// An emptied period box is refilled with 1000 when focus leaves it, so
        /// checkBoxTiming_CheckedChanged finds a number.
        /// </summary>
        private void textBoxCyc_Leave(object sender, EventArgs e)
        {
            if (textBoxCyc.Text == "" || textBoxCyc.Text == null)
            {
                textBoxCyc.Text = "1000";
            }
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void label26_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Passes Char.IsNumber characters, Enter (13), backspace (8), the point (46) and the minus
        /// sign (45). Their position is not checked, so text such as 1-2 can be typed, and Factor
        /// then reads that box as 1.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框

            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as textBox1_KeyPress, for channel 2's factor box.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 3's factor box.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 4's factor box.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 5's factor box.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 6's factor box.
        /// </summary>
        private void textBox6_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 9's factor box.
        /// </summary>
        private void textBox9_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 8's factor box.
        /// </summary>
        private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 7's factor box.
        /// </summary>
        private void textBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for channel 10's factor box.
        /// </summary>
        private void textBox10_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 是否显示波形
        /// </summary>
        private void checkBoxtd1_CheckedChanged(object sender, EventArgs e)
        {
            // A hidden series keeps its points and still receives new ones from ReadFrames;
            // ticking the box shows them all again.
            if (checkBoxtd1.Checked)
            {
                chartScope.Series["Series1"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series1"].Enabled = false;
            }
        }

        /// <summary>
        /// Same as checkBoxtd1_CheckedChanged, for Series2.
        /// </summary>
        private void checkBoxtd2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd2.Checked)
            {
                chartScope.Series["Series2"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series2"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series3.
        /// </summary>
        private void checkBoxtd3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd3.Checked)
            {
                chartScope.Series["Series3"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series3"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series4.
        /// </summary>
        private void checkBoxtd4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd4.Checked)
            {
                chartScope.Series["Series4"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series4"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series5.
        /// </summary>
        private void checkBoxtd5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd5.Checked)
            {
                chartScope.Series["Series5"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series5"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series6.
        /// </summary>
        private void checkBoxtd6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd6.Checked)
            {
                chartScope.Series["Series6"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series6"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series7.
        /// </summary>
        private void checkBoxtd7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd7.Checked)
            {
                chartScope.Series["Series7"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series7"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series8.
        /// </summary>
        private void checkBoxtd8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd8.Checked)
            {
                chartScope.Series["Series8"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series8"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series9.
        /// </summary>
        private void checkBoxtd9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd9.Checked)
            {
                chartScope.Series["Series9"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series9"].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for Series10.
        /// </summary>
        private void checkBoxtd10_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxtd10.Checked)
            {
                chartScope.Series["Series10"].Enabled = true;
            }
            else
            {
                chartScope.Series["Series10"].Enabled = false;
            }
        }

        /// <summary>
        /// Resets all ten scope factors to 1 and selects the thin line width through radioButton1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            textBox1.Text = "1";
            textBox2.Text = "1";
            textBox3.Text = "1";
            textBox4.Text = "1";
            textBox5.Text = "1";
            textBox6.Text = "1";
            textBox7.Text = "1";
            textBox8.Text = "1";
            textBox9.Text = "1";
            textBox10.Text = "1";
            radioButton1.Checked = true;
        }



        /// <summary>
        /// Width 1 while radioButton1 is selected and 2 while radioButton2 is; with neither
        /// selected the widths stay as they were.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {

                chartScope.Series["Series1"].BorderWidth = 1;
                chartScope.Series["Series2"].BorderWidth = 1;
                chartScope.Series["Series3"].BorderWidth = 1;
                chartScope.Series["Series4"].BorderWidth = 1;
                chartScope.Series["Series5"].BorderWidth = 1;
                chartScope.Series["Series6"].BorderWidth = 1;
                chartScope.Series["Series7"].BorderWidth = 1;
                chartScope.Series["Series8"].BorderWidth = 1;
                chartScope.Series["Series9"].BorderWidth = 1;
                chartScope.Series["Series10"].BorderWidth = 1;

            }
            if (radioButton2.Checked)
            {
                chartScope.Series["Series1"].BorderWidth = 2;
                chartScope.Series["Series2"].BorderWidth = 2;
                chartScope.Series["Series3"].BorderWidth = 2;
                chartScope.Series["Series4"].BorderWidth = 2;
                chartScope.Series["Series5"].BorderWidth = 2;
                chartScope.Series["Series6"].BorderWidth = 2;
                chartScope.Series["Series7"].BorderWidth = 2;
                chartScope.Series["Series8"].BorderWidth = 2;
                chartScope.Series["Series9"].BorderWidth = 2;
                chartScope.Series["Series10"].BorderWidth = 2;
            }
        }



        /// <summary>
        /// The caption is the export state: 保存CSV starts an export and 停止 requests cancellation.
        /// bgWorkerCsv_RunWorkerCompleted puts 保存CSV back when the worker ends.
        /// </summary>
        private void buttonSaveCsv_Click(object sender, EventArgs e)
        {
            if (buttonSaveCsv.Text == "保存CSV")
            {
                // The file name is Y plus the local time to the second, so two exports in the same
                // second share a name and the later one replaces the earlier file.
                XcsvPath = datapath + "Y" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".csv";
                // Copying the count here sets the number of rows; samples that arrive during the
                // export add to Xpoints but are not written.
                SaveXpoints = Xpoints;
                try
                {
                    // If the worker is still busy, RunWorkerAsync throws and its message is shown.
                    bgWorkerCsv.RunWorkerAsync();

                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }
                buttonSaveCsv.Text = "停止";
            }
            else if (buttonSaveCsv.Text == "停止")
            {
                try
                {
                    // CancelAsync only sets CancellationPending; the worker closes the file at its
                    // next row check.
                    bgWorkerCsv.CancelAsync();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }
                buttonSaveCsv.Text = "保存CSV";
            }
        }



        /// <summary>
        /// Clears the ten scope series and resets Xpoints, so the next scope frame empties
        /// SavePoints; until then the old values stay in the list but are not exported, since a
        /// zero count makes bgWorkerCsv cancel at once.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < 11; i++)
            {
                string seriesname = "Series" + i.ToString();
                chartScope.Series[seriesname].Points.Clear();
            }
            Xpoints = 0;
            LabelX.Text = Xpoints.ToString();
            LabelY.Text = Xpoints.ToString();
            X轴点数.Text = Xpoints.ToString();
            // Unticking stops recording scope frames until the box is ticked again.
            checkBoxifMessage.Checked = false;
        }
        /// <summary>
        /// 点击点出现X，Y值
        /// </summary>
        private void chartScope_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // Only a data point hit gives a tooltip; it shows X and Y to six decimals, for example
            // X:3.000000;Y:-1.000000, and copies both to LabelX and LabelY.
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int i = e.HitTestResult.PointIndex;
                DataPoint dp = e.HitTestResult.Series.Points[i];
                e.Text = string.Format("X:{0:F6};Y:{1:F6} ", dp.XValue, dp.YValues[0]);
                LabelX.Text = dp.XValue.ToString();
                LabelY.Text = dp.YValues[0].ToString();
            }
        }
        /// <summary>
        /// 文本框，不能输入空值，空则为1
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Refills an emptied factor box with 1 right after the key is released, so the box is
            // not left empty.
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same as textBox1_KeyUp, for channel 2's factor.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 3's factor.
        /// </summary>
        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 4's factor.
        /// </summary>
        private void textBox4_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 5's factor.
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 6's factor.
        /// </summary>
        private void textBox6_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 7's factor.
        /// </summary>
        private void textBox7_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 8's factor.
        /// </summary>
        private void textBox8_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 9's factor.
        /// </summary>
        private void textBox9_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Same refill, for channel 10's factor.
        /// </summary>
        private void textBox10_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Runs on a worker thread and reads SavePoints using the count held in SaveXpoints.
        /// </summary>
        private void bgWorkerCsv_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // With no samples the run ends as cancelled and no file is created.
            if (SaveXpoints == 0)
            {
                e.Cancel = true;
            }
            else
            {
                // CreateText creates the file or replaces an existing one; the header row is X
                // followed by Y1 to Y10.
                StreamWriter wstream = File.CreateText(XcsvPath);
                //写标题
                wstream.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}", "X", "Y1", "Y2", "Y3", "Y4", "Y5", "Y6", "Y7", "Y8", "Y9", "Y10");
                //循环写数据

                for (int i = 0; i < SaveXpoints; i++)
                {

                    if (bgWorkerCsv.CancellationPending == false)
                    {
                        // Row i takes SavePoints[10i] to [10i+9] and is numbered i + 1, the X
                        // value the sample had on the chart; the first row reads 1 followed by ten
                        // values.
                        int start = i * 10;
                        wstream.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}", i + 1, SavePoints[start + 0], SavePoints[start + 1], SavePoints[start + 2],
                                                         SavePoints[start + 3], SavePoints[start + 4], SavePoints[start + 5], SavePoints[start + 6], SavePoints[start + 7],
                                                        SavePoints[start + 8], SavePoints[start + 9]);
                        // Integer division gives the share of rows written before this one, 0 to
                        // 99: with 4 rows the reports are 0, 25, 50 and 75.
                        int pro = (i) * 100 / SaveXpoints;
                        // Each row waits at least a millisecond here, so 1000 rows take at least a
                        // second.
                        System.Threading.Thread.Sleep(1);
                        bgWorkerCsv.ReportProgress(pro, "1");
                    }
                    else
                    {
                        // On cancellation the file is closed with the rows written so far and the
                        // loop stops.
                        wstream.Close();
                        break;
                    }

                }
                wstream.Close();
            }
        }

        private void bgWorkerCsv_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the progress bar can be set directly.
            progressBarSavePoints.Value = e.ProgressPercentage;
        }
        private void bgWorkerCsv_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after completion, cancellation or an exception in DoWork, so the button and bar
            // return to their idle state; an exception's message is shown.
            buttonSaveCsv.Text = "保存CSV";
            progressBarSavePoints.Value = 0;
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
        }

        private void X轴点数_Click(object sender, EventArgs e)
        {

        }
        /**********************************************第二个页面****/
        private void textBox11_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                // Same key filter as textBox1_KeyPress, for the X-Y chart's x factor box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for the X-Y chart's y factor box.
        /// </summary>
        private void textBox12_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Refills the x factor box with 1 when it is emptied.
        /// </summary>
        private void textBox11_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }

        /// <summary>
        /// Refills the y factor box with 1 when it is emptied.
        /// </summary>
        private void textBox12_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1";
            }
        }
        /// <summary>
        /// 默认值
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // The factor and range boxes are set before the check boxes: unticking an auto box
            // runs its handler, which reads these boxes, so it applies the new defaults.
            textBox11.Text = "1";
            textBox12.Text = "1";
            textBox13.Text = "-1000";
            textBox15.Text = "-1000";
            textBox14.Text = "1000";
            textBox16.Text = "1000";
            checkBoxErWeiPointsXAuto.Checked = false;
            checkBoxErWeiPointsYAuto.Checked = false;
            checkBoxifMessageTwo.Checked = true;
            // The axes are also set directly, because a check box that was already unticked raises
            // no event and its range would otherwise stay unchanged.
            chartTwo.ChartAreas["ChartArea1"].AxisX.Minimum = -1000;
            chartTwo.ChartAreas["ChartArea1"].AxisX.Maximum = 1000;
            chartTwo.ChartAreas["ChartArea1"].AxisY.Minimum = -1000;
            chartTwo.ChartAreas["ChartArea1"].AxisY.Maximum = 1000;
        }
        /// <summary>
        /// 二维图点击值响应
        /// </summary>
        private void chartTwo_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // As in chartScope_GetToolTipText, but the values go to label2X and label2Y.
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int i = e.HitTestResult.PointIndex;
                DataPoint dp = e.HitTestResult.Series.Points[i];
                e.Text = string.Format("X:{0:F6};Y:{1:F6} ", dp.XValue, dp.YValues[0]);
                label2X.Text = dp.XValue.ToString();
                label2Y.Text = dp.YValues[0].ToString();
            }
        }
        /// <summary>
        /// 二维图自动范围
        /// </summary>
        private void checkBoxErWeiPointsXAuto_CheckedChanged(object sender, EventArgs e)
        {
            // NaN returns both X limits to automatic scaling.
            if (checkBoxErWeiPointsXAuto.Checked)
            {
                chartTwo.ChartAreas["ChartArea1"].AxisX.Minimum = double.NaN;
                chartTwo.ChartAreas["ChartArea1"].AxisX.Maximum = double.NaN;
            }
            else
            {
                // The range boxes' own handlers put the manual range back.
                textBox13_KeyUp(textBox13, null);
                // Passing null works because the key handlers never read their event arguments.
                textBox14_KeyUp(textBox14, null);
            }
        }

        private void checkBoxErWeiPointsYAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The Y axis works the same way, with textBox15 and textBox16 restoring the manual
            // range.
            if (checkBoxErWeiPointsYAuto.Checked)
            {
                chartTwo.ChartAreas["ChartArea1"].AxisY.Minimum = double.NaN;
                chartTwo.ChartAreas["ChartArea1"].AxisY.Maximum = double.NaN;
            }
            else
            {
                textBox15_KeyUp(textBox15, null);
                textBox16_KeyUp(textBox16, null);
            }
        }
        /**********限制文本************************************/
        private void textBox13_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                // Same key filter as textBox1_KeyPress, for the X-Y chart's X minimum box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for the X maximum box.
        /// </summary>
        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for the Y minimum box.
        /// </summary>
        private void textBox15_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter, for the Y maximum box.
        /// </summary>
        private void textBox16_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制数值文本框
            if (!(Char.IsNumber(e.KeyChar)) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)46 && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }
        /********限制文本框输入数字**************/
        private void textBox13_KeyUp(object sender, KeyEventArgs e)
        {
            // Sets the X-Y chart's X minimum from the box on every key release, whether or not the
            // auto box is ticked. Text that does not parse, such as a lone minus, leaves the axis
            // as it was.
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                // Refilling an empty box with -1000 does not itself move the axis; the next key
                // release or unticking the auto box applies it.
                TmpTxt.Text = "-1000";
            }
            else
            {
                try
                {
                    chartTwo.ChartAreas["ChartArea1"].AxisX.Minimum = double.Parse(TmpTxt.Text);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Same as textBox13_KeyUp for the X maximum, with 1000 as the refill.
        /// </summary>
        private void textBox14_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1000";
            }
            else
            {
                try
                {
                    chartTwo.ChartAreas["ChartArea1"].AxisX.Maximum = double.Parse(TmpTxt.Text);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Same as textBox13_KeyUp for the Y minimum, with -1000 as the refill.
        /// </summary>
        private void textBox15_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "-1000";
            }
            else
            {
                try
                {
                    chartTwo.ChartAreas["ChartArea1"].AxisY.Minimum = double.Parse(TmpTxt.Text);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Same as textBox13_KeyUp for the Y maximum, with 1000 as the refill.
        /// </summary>
        private void textBox16_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox TmpTxt = (TextBox)sender;
            if (TmpTxt.Text == "" || TmpTxt.Text == null)
            {
                TmpTxt.Text = "1000";
            }
            else
            {
                try
                {
                    chartTwo.ChartAreas["ChartArea1"].AxisY.Maximum = double.Parse(TmpTxt.Text);
                }
                catch (Exception)
                { }
            }
        }
        /********限制文本框输入数字**************/

        private void chartTwo_Click(object sender, EventArgs e)
        {

        }

    }
}
