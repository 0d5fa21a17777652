/*
 * Handles the 2D and 3D data panels: it clears the collected X/Y points and pitch/yaw/roll counts,
 * exports them to CSV files through two BackgroundWorkers, limits three text boxes to numeric
 * keys, opens the data folder, sets the 3D view speed and camera, and sends one checksummed serial
 * frame. Each save button switches between start and stop by reading its own caption. Before
 * starting a worker, the click handler copies the current count into a Save* field, so only that
 * many entries are written even if more arrive during the export. Both workers report to one
 * shared progress bar, and their completion handlers restore the caption and zero the bar.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;

using System.IO.Ports;

namespace FourAxleTest
{
    public partial class Form1 : Form
    {
        /*
         * 函数-START
         */
        //二维数据
        #region
        private void button5_Click(object sender, EventArgs e)
        {
            // With TwoPoints at zero, the next save copies a zero count, and DoWork then cancels
            // at once without creating a file.
            TwoPoints = 0;
            label2X.Text = "0";
            label2Y.Text = "0";
            二维点数.Text = TwoPoints.ToString();
            chartTwo.Series["Series1"].Points.Clear();
            checkBoxifMessageTwo.Checked = false;
        }
        private void button4_Click(object sender, EventArgs e)
        {
            if (button4.Text == "保存CSV")
            {
                // The timestamp is precise to the second, so two saves started within the same
                // second get the same path, and File.CreateText replaces the earlier file.
                XYcsvPath = datapath +"XY"+ System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".csv";
                SaveTwoPoints = TwoPoints;
                try
                {
                    // RunWorkerAsync throws if the worker is still busy; the message is shown, but
                    // the caption below still changes to 停止.
                    bgWorkerCsvTwo.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                button4.Text = "停止";
            }
            else if (button4.Text == "停止")
            {
                try
                {
                    // CancelAsync only raises CancellationPending, which DoWork checks once per
                    // row; the caption is restored here and again in RunWorkerCompleted.
                    bgWorkerCsvTwo.CancelAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                button4.Text = "保存CSV";
            }
        }
        
        private void bgWorkerCsvTwo_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Setting e.Cancel still lets RunWorkerCompleted run, so the button and progress bar
            // are reset even when nothing was saved.
            if (SaveTwoPoints == 0)
                e.Cancel = true;
            else
            {
                StreamWriter stream;
                stream = File.CreateText(XYcsvPath);
                stream.WriteLine("{0},{1}", "X", "Y");
                // TwoSavePoints holds flat X,Y pairs and rows are counted from 1, so row i reads
                // indices 2i-2 and 2i-1; for example, i = 3 reads indices 4 and 5.
                for (int i = 1; i <= SaveTwoPoints; i++)
                {
                    if (!bgWorkerCsvTwo.CancellationPending)
                    {
                        stream.WriteLine("{0},{1}", TwoSavePoints[2 * i - 2], TwoSavePoints[2 * i - 1]);
                        // Integer division gives whole percentages: row 3 of 7 gives 300 / 7 = 42,
                        // and the last row always gives 100, which stays within the bar's range.
                        int progress = i * 100 / SaveTwoPoints;
                        Thread.Sleep(1);
                        bgWorkerCsvTwo.ReportProgress(progress, "1");
                    }
                    else
                        stream.Close();
                }
                stream.Close();
            }
        }
        private void bgWorkerCsvTwo_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The worker raises this event on the thread that created it, which lets the handler
            // set the form's progress bar directly.
            progressBarSavePoints.Value = e.ProgressPercentage;
        }
        private void bgWorkerCsvTwo_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This handler runs after a normal finish, a cancel, or an exception in DoWork;
            // e.Error carries that exception, for example one thrown by File.CreateText.
            button4.Text = "保存CSV";
            progressBarSavePoints.Value = 0;
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
        }
        //限制只能输入数字
        private void textBox17_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, Enter (13), Backspace (8), '.' (46) and '-' (45) are let through, and any
            // other key is dropped by setting Handled; where '.' or '-' appears in the text is not
            // checked.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)(46) && e.KeyChar != (char)(45))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as textBox17_KeyPress.
        /// </summary>
        private void textBox18_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)(46) && e.KeyChar != (char)(45))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same key filter as textBox17_KeyPress.
        /// </summary>
        private void textBox19_KeyPress(object sender, KeyPressEventArgs e)
        {
          
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && e.KeyChar != (char)(46) && e.KeyChar != (char)(45))
                {
                    e.Handled = true;
                }
           
        }

        /// <summary>
        /// When a key release leaves the box empty, "1" is put back, so the box never stays blank.
        /// </summary>
        private void textBox17_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tx;
            tx = (TextBox)sender;
            if(tx.Text=="" || tx.Text==null)
            {
                tx.Text = "1";
            }
        }

        private void textBox18_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tx;
            tx = (TextBox)sender;
            if (tx.Text == "" || tx.Text == null)
            {
                tx.Text = "1";
            }
        }

        private void textBox19_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tx;
            tx = (TextBox)sender;
            if (tx.Text == "" || tx.Text == null)
            {
                tx.Text = "1";
            }
        }
        #endregion

        //三维数据
        #region

        private void button6_Click(object sender, EventArgs e)
        {
            // Resets the angle count and puts the view back at pitch 0, yaw 180 and roll 0.
            PYRcounts = 0;
            角度调整计数.Text = PYRcounts.ToString();
            view.pitch = 0.0f;
            view.yaw = 180.0f;
            view.roll = 0.0f;
            checkBoxPYR.Checked = false;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (button7.Text == "保存CSV")
            {
                // Same start pattern as the XY save: timestamped path, a copy of the count, then
                // the worker is started.
                PYRcsvPath = datapath + "PYR" + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".csv";
                SavePYRcounts = PYRcounts;
                try
                {
                    backgroundWorkerPYR.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                button7.Text = "停止";
            }
            else if (button7.Text == "停止")
            {
                try
                {
                    backgroundWorkerPYR.CancelAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                button7.Text = "保存CSV";
            }
        }

        private void backgroundWorkerPYR_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (SavePYRcounts == 0)
                e.Cancel = true;
            else
            {
                StreamWriter stream;
                stream = File.CreateText(PYRcsvPath);
                stream.WriteLine("{0},{1},{2}", "Pitch", "Yaw", "Roll");
                for (int i = 1; i <= SavePYRcounts; i++)
                {
                    if (!backgroundWorkerPYR.CancellationPending)
                    {
                        // PYRSavePoints holds flat pitch, yaw, roll triplets, so row i reads
                        // indices 3i-3 to 3i-1; for example, i = 2 reads indices 3, 4 and 5.
                        stream.WriteLine("{0},{1},{2}", PYRSavePoints[3 * i - 3], PYRSavePoints[3 * i - 2], PYRSavePoints[3 * i - 1]);
                        int progress = i * 100 / SavePYRcounts;
                        // Pauses 10 ms per row, compared with 1 ms per row in the XY export, so
                        // each row of this export takes longer.
                        Thread.Sleep(10);
                        backgroundWorkerPYR.ReportProgress(progress, "1");
                    }
                    else
                        stream.Close();
                }
                stream.Close();
            }
        }
        private void backgroundWorkerPYR_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // This is the same bar the XY worker uses, so if both run at once their values
            // interleave, and whichever finishes first resets it to 0.
            progressBarSavePoints.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerPYR_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            button7.Text = "保存CSV";
            progressBarSavePoints.Value = 0;
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
        }


        #endregion

        //展开文件夹
        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the data folder under the application directory in Explorer; any failure
                // to start the process is ignored.
                System.Diagnostics.Process.Start("explorer.exe", Application.StartupPath + @"\" + "data");
            }
            catch (System.Exception)
            {
              
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Application.StartupPath + @"\" + "data");
            }
            catch (System.Exception)
            {

            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Application.StartupPath + @"\" + "data");
            }
            catch (System.Exception)
            {

            }
        }

        //改变速度
        private void comboBoxSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Index 0 selects 0.5, and indices 1 to 8 rise from 0.001 to 1000; any other
                // index, such as -1 when nothing is selected, leaves the speed unchanged.
                switch (comboBoxSpeed.SelectedIndex)
                {
                    case 0: { view.m_Speed = 0.5f; break; }
                    case 1: { view.m_Speed = 0.001f; break; }
                    case 2: { view.m_Speed = 0.01f; break; }
                    case 3: { view.m_Speed = 0.1f; break; }
                    case 4: { view.m_Speed =1f; break; }
                    case 5: { view.m_Speed = 5f; break; }
                    case 6: { view.m_Speed = 10f; break; }
                    case 7: { view.m_Speed = 100f; break; }
                    case 8: { view.m_Speed = 1000f; break; }
                }
            
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Fixed vectors o, center and dw are passed to view.updateview, and the speed is set
            // back to 0.5, the same value as combo index 0.
            Vector3 o = new Vector3(-34.46737f, 23.7499f, -18.02031f);
            Vector3 center = new Vector3(-27.16673f, 18.41124f, -13.75071f);
            Vector3 dw= new Vector3(0, 1, 0);
            view.m_Speed = 0.5f;
            view.updateview(o, center, dw);
            checkBoxPYR.Checked = false;
        }

        private void button12_Click(object sender, EventArgs e)
        {
            try
            {
                // Each value is parsed as UInt32 and then cast to char, which keeps only the low 16
                // bits, so 70000 is sent as 4464. Empty, non-numeric or negative text makes Parse
                // throw, and a closed port makes Write throw; the message is shown and nothing is
                // sent.
                char sendx = (char)UInt32.Parse(textBox23.Text);
                char sendy = (char)UInt32.Parse(textBox24.Text);
                char sendz = (char)UInt32.Parse(textBox25.Text);

                // Each 16-bit value is split high byte first; for example, 4464 (0x1170) becomes
                // 0x11 then 0x70.
                byte[] showX = new byte[2] { (byte)(sendx >> 8), (byte)(sendx & 0xff) };
                byte[] showY = new byte[2] { (byte)(sendy >> 8), (byte)(sendy & 0xff) };
                byte[] showZ = new byte[2] { (byte)(sendz >> 8), (byte)(sendz & 0xff) };
                // The frame has four fixed lead bytes, the three values at two bytes each, and a
                // last slot for the checksum.
                byte[] writeBuffer = new byte[11] { 0xf3, 0xf4, 0x01, 0x06, showX[0], showX[1], showY[0], showY[1], showZ[0], showZ[1],0 };
                byte sumVal = 0x00;
                // The byte sum wraps at 256, so the checksum is the total of bytes 0 to 9 modulo
                // 256; the four lead bytes alone give 494, which wraps to 238 (0xEE) before the
                // data bytes are added.
                for (int i = 0; i < 10; i++)
                    sumVal += writeBuffer[i];
                writeBuffer[10] = sumVal;
                serialPortFourAxle.Write(writeBuffer, 0, 11);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the designer's Dispose pattern: the components container is released only on
            // an explicit Dispose, not when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
