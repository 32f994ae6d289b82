/*
 * Moves slider values onto the UI thread, saves the action grid to XML and loads it back, lays out
 * the servo panels for two arm styles, and sends ASCII text commands through s. The board buttons
 * share one pattern: check con and s.IsOpen, build a command string, encode it as ASCII and write
 * it. Only the connect button here sets con to 1 or 0, so it must succeed before any other board
 * button sends anything. Loading a file rebuilds the grid, then parses the first row's position
 * text to check channels in checkedListBox1 and call move_position for each one. User messages are
 * chosen by comparing comboBox5's selection with ENGLISH, and the drag handlers for panels 12 to
 * 16 share the one pt field.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace USB_Servo_Control
{
    public partial class servo : Form
    {
      #region  跨进程调用
        //跨进程调用滚动条 
        private void update_track(int k, int pwm)
        {
            // BeginInvoke queues TrackValue on the thread that owns the slider and returns at
            // once, so this can be called from a non-UI thread. The catch only sees errors raised
            // by BeginInvoke itself, such as the control having no window handle yet, because an
            // exception inside TrackValue happens later on the UI thread.
            try
            {
               
                            // k picks one of the 32 sliders, trackBar0 to trackBar31; any other k
                            // matches no case and nothing is queued. The slider and pwm are passed
                            // in the object array as TrackValue's two arguments, in that order.
                            switch (k)
                            {
                                case 0: trackBar0.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar0, pwm }); break;
                                case 1: trackBar1.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar1, pwm }); break;
                                case 2: trackBar2.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar2,pwm }); break;
                                case 3: trackBar3.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar3,pwm }); break;
                                case 4: trackBar4.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar4,pwm }); break;
                                case 5: trackBar5.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar5,pwm }); break;
                                case 6: trackBar6.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar6,pwm }); break;
                                case 7: trackBar7.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar7,pwm }); break;
                                case 8: trackBar8.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar8,pwm }); break;
                                case 9: trackBar9.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar9,pwm }); break;
                                case 10: trackBar10.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar10,pwm }); break;
                                case 11: trackBar11.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar11,pwm }); break;
                                case 12: trackBar12.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar12,pwm }); break;
                                case 13: trackBar13.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar13,pwm }); break;
                                case 14: trackBar14.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar14,pwm }); break;
                                case 15: trackBar15.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar15,pwm }); break;
                                case 16: trackBar16.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar16,pwm }); break;
                                case 17: trackBar17.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar17,pwm }); break;
                                case 18: trackBar18.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar18,pwm }); break;
                                case 19: trackBar19.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar19,pwm });break;
                                case 20: trackBar20.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar20,pwm }); break;
                                case 21: trackBar21.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar21,pwm });break;
                                case 22: trackBar22.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar22,pwm });break;
                                case 23: trackBar23.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar23,pwm });break;
                                case 24: trackBar24.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar24,pwm });break;
                                case 25: trackBar25.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar25,pwm });break;
                                case 26: trackBar26.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar26,pwm });break;
                                case 27: trackBar27.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar27,pwm });break;
                                case 28: trackBar28.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar28,pwm });break;
                                case 29: trackBar29.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar29,pwm });break;
                                case 30: trackBar30.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar30,pwm });break;
                                case 31: trackBar31.BeginInvoke(new TrackValueDelegate(TrackValue), new object[] { trackBar31,pwm }); break;
                                 
                            }
                        }
         
            catch (Exception ex) { MessageBox.Show(ex.Message); }
                
        }
        //跨进程调用设置滚动条
        private void update(int k, int pwm)
        {
            // Unlike update_track, this sets Value directly, so it must run on the thread that
            // created the sliders. A k outside 0 to 31 is ignored. A pwm outside the slider's
            // Minimum to Maximum range makes TrackBar throw ArgumentOutOfRangeException, which is
            // not caught here.
            switch (k)
            {
                case 0: trackBar0.Value = pwm; break;
                case 1: trackBar1.Value = pwm; break;
                case 2: trackBar2.Value = pwm; break;
                case 3: trackBar3.Value = pwm; break;
                case 4: trackBar4.Value = pwm; break;
                case 5: trackBar5.Value = pwm; break;
                case 6: trackBar6.Value = pwm; break;
                case 7: trackBar7.Value = pwm; break;
                case 8: trackBar8.Value = pwm; break;
                case 9: trackBar9.Value = pwm; break;

                case 10: trackBar10.Value = pwm; break;
                case 11: trackBar11.Value = pwm; break;
                case 12: trackBar12.Value = pwm; break;
                case 13: trackBar13.Value = pwm; break;
                case 14: trackBar14.Value = pwm; break;
                case 15: trackBar15.Value = pwm; break;
                case 16: trackBar16.Value = pwm; break;
                case 17: trackBar17.Value = pwm; break;
                case 18: trackBar18.Value = pwm; break;
                case 19: trackBar19.Value = pwm; break;

                case 20: trackBar20.Value = pwm; break;
                case 21: trackBar21.Value = pwm; break;
                case 22: trackBar22.Value = pwm; break;
                case 23: trackBar23.Value = pwm; break;
                case 24: trackBar24.Value = pwm; break;
                case 25: trackBar25.Value = pwm; break;
                case 26: trackBar26.Value = pwm; break;
                case 27: trackBar27.Value = pwm; break;
                case 28: trackBar28.Value = pwm; break;
                case 29: trackBar29.Value = pwm; break;

                case 30: trackBar30.Value = pwm; break;
                case 31: trackBar31.Value = pwm; break;
            }
        }
        #endregion
        #region 保存xml
        /// <summary>
        /// Saves the action grid as XML, either through a save dialog or, when checkBox5 is
        /// checked, straight to a time-stamped file. Each message appears in English or Chinese
        /// depending on comboBox5.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // More than one row is needed; with one row or none, only the no-actions message is
            // shown and nothing is written.
            if (dataGridView1.Rows.Count > 1)
            {
                // DataSet.WriteXml writes each column value as a child element named after its
                // column. button9 reads the columns back by position 0 to 3, so this order must
                // match the grid's first four cells.
                DataTable dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("Move");
                dt.Columns.Add("Time");
                dt.Columns.Add("position");

                DataSet ds = new DataSet();
                // Every grid row, including the last, is copied cell by cell. Each new DataRow is
                // added first so that dt.Rows[i] refers to it. ShowProgress gets the count done
                // and the total, for example 3 and 10 after the third of ten rows.
                for (int i = 0;i< dataGridView1.Rows.Count; i++)
                {
                    DataRow dtr = dt.NewRow();
                    dt.Rows.Add(dtr);
                    dt.Rows[i][0] = dataGridView1.Rows[i].Cells[0].Value;
                    dt.Rows[i][1] = dataGridView1.Rows[i].Cells[1].Value;
                    dt.Rows[i][2] = dataGridView1.Rows[i].Cells[2].Value;
                    dt.Rows[i][3] = dataGridView1.Rows[i].Cells[3].Value;
                    ShowProgress(i + 1, dataGridView1.Rows.Count);
                }
                ds.Tables.Add(dt);
                if (!checkBox5.Checked)
                {
                    // A new dialog is created on each press and filtered to .xml files.
                    // RestoreDirectory puts the working directory back after the dialog closes.
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.Filter = "XML files(*.xml)|*.xml";
                    saveFileDialog1.FilterIndex = 0;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.Title = "保存文件到";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // A blank trimmed name shows a warning and returns without writing, so the
                        // progress display keeps the value set by the copy loop.
                        if (saveFileDialog1.FileName.Trim() == "")
                        {
                            if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                            {
                                MessageBox.Show("Please enter a filename to save", "System prompt");
                            }
                            else
                            {
                                MessageBox.Show("请输入要保存的文件名", "提示");
                            }
                            return;
                        }
                        // A file that already has this name is replaced.
                        ds.WriteXml(saveFileDialog1.FileName.Trim());                        
                    }
                    else
                    {
                        // Cancelled: nothing is written, so no success is shown.
                        ShowProgress(0, 1);
                        return;
                    }
                }
                else
                {
                  
                    // With checkBox5 set, the file is written next to the executable with no
                    // dialog. The name is built from year, month, day, hour, minute and second.
                    ds.WriteXml(
                          Application.StartupPath + "\\robot" + DateTime.Now.Year.ToString() + "_" +
                          DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" +
                          DateTime.Now.Minute + "_" + DateTime.Now.Second + ".xml");
                }
                 
                // Success is reported for both the dialog path and the checkBox5 path; the cancel
                // and blank-name paths have already returned.
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Save OK！", "System prompt");
                }
                else
                {
                    MessageBox.Show("保存成功！", "系统提示");
                }
              
                // Resets the progress display to 0 of 1 after a successful save.
                ShowProgress(0, 1);
            }
            else
            {
                // This path is reached when the grid has one row or none.
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Can't save without add actions", "System prompt");
                }
                else
                {
                    MessageBox.Show("没有添加动作不能保存", "提示");
                }
            }
        }

        #endregion
        #region 打xml
        /// <summary>
        /// Replaces the grid with the actions in a chosen XML file. Then it uses the position text
        /// of the first action to set which channels are checked and to place each checked channel
        /// with move_position.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // Only a file chosen with OK is loaded, and an empty FileName is skipped.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName != "")
                {
                    if (dataGridView1.RowCount > 0)
                    {
                        // Rows are removed from index RowCount-2 down to 0, so the last row stays.
                        // Going backwards means an earlier removal never shifts an index still to
                        // be removed. With 5 rows, indices 3, 2, 1 and 0 go and row 4 remains.
                        int s = dataGridView1.RowCount;
                        for (int k = s - 2; k >= 0; k--)
                        {
                            dataGridView1.Rows.RemoveAt(k);
                        }
                    }
                    DataSet ds = new DataSet();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTD processing is prohibited and no resolver is set, so a file containing a
                    // DTD makes the reader throw instead of being parsed, and no outside resource
                    // is loaded while reading.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(openFileDialog1.FileName, settings))
                    {
                        // ReadXml infers the tables from the file. Only Tables[0] is used below,
                        // and its columns are read by position, in the order button8 writes them.
                        ds.ReadXml(reader);
                    }

                    // Adds enough rows for the grid count to equal the file's row count, counting
                    // the row kept by the clear above. For a file of 6 rows and 1 remaining grid
                    // row, 5 are added.
                    dataGridView1.Rows.Add(ds.Tables[0].Rows.Count - dataGridView1.Rows.Count); 
                    // Each of the first four columns is copied as text into the matching grid
                    // cell.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dataGridView1.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                        dataGridView1.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                        dataGridView1.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
                        dataGridView1.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();                         
                    }
                 
                    // Only row 0's position cell is parsed. The other rows' positions are loaded
                    // into the grid but are not applied here.
                    string s_addr = dataGridView1.Rows[0].Cells[3].Value.ToString();
                    // These parse variables are shared across channels; start and end are
                    // overwritten for each channel that is found.
                    int s1 = 0;
                    int e1 = 0;
                    int e2=0;
                    int start = 0;
                    int end = 0;
                    // Scans all 32 channels, so checkedListBox1 must hold at least 32 items. Each
                    // item's text must be a whole number, because that text is also used as the
                    // index to check or uncheck.
                    for (int i = 0; i < 32; i++)
                    {
                        string s2 = checkedListBox1.Items[i].ToString();
                        // The search key is POS, then the channel text, then X. For channel 3 the
                        // key is POS3X, which does not match inside POS13X.
                        s1 = s_addr.IndexOf("POS" + s2 + "X", 0);

                        if (s1 != -1)
                        {
                             
                            e1 = s_addr.IndexOf("Y", s1);
                            // start begins 2 characters past the end of POS plus the channel text,
                            // which skips the X and one separator character, and it runs up to the
                            // next Y. For POS3X=120Y=45 POS4X=..., s1 + 3 + 1 + 2 lands on the 1,
                            // so start is 120.
                            start = System.Convert.ToInt32(s_addr.Substring(s1 + 3 + s2.Length+2, e1 - (s1 +3+ s2.Length+2)));
                            // end likewise skips the Y and one separator. It stops at the next
                            // POS, or at the end of the string for the last channel, and is
                            // trimmed. In the example above end is 45, because Trim drops the
                            // space before POS4X.
                            e2 = s_addr.IndexOf("POS", e1 + 1);
                            if (e2 != -1)
                            {
                                end = System.Convert.ToInt32(s_addr.Substring(e1+2,e2-(e1+2)).Trim());
                            }
                            else
                                end = System.Convert.ToInt32(s_addr.Substring(e1 + 2, s_addr.Length - (e1 + 2)).Trim());

                            // A channel that is found is checked, and move_position receives start
                            // and end as the Point's X and Y.
                            checkedListBox1.SetItemChecked(System.Convert.ToInt32(s2), true);
                            move_position(System.Convert.ToInt32(s2), new Point(start, end));
                        }
                        else
                        {
                            // A channel absent from the text is unchecked, which clears any check
                            // left by a previous load or layout.
                            checkedListBox1.SetItemChecked(System.Convert.ToInt32(s2), false);
                        }
                    }
                }
            }
        }

        #endregion

        #region 机器臂样式设置
        /// <summary>
        /// Lays out the 13-panel arm style. Panels 0 to 12 move to fixed places and are shown,
        /// while panels 13 to 16 are parked in a row at y 480, 30 pixels apart, and hidden.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            Point[] locations = new Point[] {
                new Point (106, 53),
                new Point(48, 144),
                new Point(26, 238),
                new Point(563, 53),
                new Point(594, 141),
                new Point(629, 232),
                new Point(413, 122),
                new Point(444, 216),
                new Point(467, 303),
                new Point(261, 122),
                new Point(242, 213),
                new Point(219, 304),
                new Point(338, 31),
                new Point(0, 480),
                new Point(30, 480),
                new Point(60, 480),
                new Point(90, 480)
           };
            // Index n of locations belongs to panel n, so reordering the array moves the panels.
            panel0.Location = locations[0];
            panel1.Location = locations[1];
            panel2.Location = locations[2];
            panel3.Location = locations[3];
            panel4.Location = locations[4];
            panel5.Location = locations[5];
            panel6.Location = locations[6];
            panel7.Location = locations[7];
            panel8.Location = locations[8];
            panel9.Location = locations[9];
            panel10.Location = locations[10];
            panel11.Location = locations[11];
            panel12.Location = locations[12];
            panel13.Location = locations[13];
            panel14.Location = locations[14];
            panel15.Location = locations[15];
            panel16.Location = locations[16];

            // Panels 13 to 16 are hidden in this style, which matches the channels left unchecked
            // below.
            panel13.Visible = false;
            panel14.Visible = false;
            panel15.Visible = false;
            panel16.Visible = false;
            panel0.Visible = true;
            panel1.Visible = true;
            panel2.Visible = true;
            panel3.Visible = true;
            panel4.Visible = true;
            panel5.Visible = true;
            panel6.Visible = true;
            panel7.Visible = true;
            panel8.Visible = true;
            panel9.Visible = true;
            panel10.Visible = true;
            panel11.Visible = true;
            panel12.Visible = true;
            // The channel checks follow the visible panels: items 0 to 12 are checked and 13 to 31
            // unchecked, which needs at least 32 items in checkedListBox1.
            for (int i = 0; i < 13; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
            for (int i = 13; i < 32; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Lays out the 17-panel style. Every panel 0 to 16 is placed and shown, channels 0 to 16
        /// are checked and channels 17 to 31 are unchecked.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            Point[] locations = new Point[] {
                new Point (32, 92),
                new Point(33, 186),
                new Point(182, 94),
                new Point(245, 188),
                new Point(224, 279),
                new Point(221, 370),
                new Point(207, 463),
                new Point(57, 467),
                new Point(619, 93),
                new Point(619, 188),
                new Point(468, 94),
                new Point(405, 189),
                new Point(422, 280),
                new Point(422, 370),
                new Point(496, 461),
                new Point(647, 464),
                new Point(325, 5)
           };
            panel0.Location = locations[0];
            panel1.Location = locations[1];
            panel2.Location = locations[2];
            panel3.Location = locations[3];
            panel4.Location = locations[4];
            panel5.Location = locations[5];
            panel6.Location = locations[6];
            panel7.Location = locations[7];
            panel8.Location = locations[8];
            panel9.Location = locations[9];
            panel10.Location = locations[10];
            panel11.Location = locations[11];
            panel12.Location = locations[12];
            panel13.Location = locations[13];
            panel14.Location = locations[14];
            panel15.Location = locations[15];
            panel16.Location = locations[16];
            panel0.Visible = true;
            panel1.Visible = true;
            panel2.Visible = true;
            panel3.Visible = true;
            panel4.Visible = true;
            panel5.Visible = true;
            panel6.Visible = true;
            panel7.Visible = true;
            panel8.Visible = true;
            panel9.Visible = true;
            panel10.Visible = true;
            panel11.Visible = true;
            panel12.Visible = true;
            panel13.Visible = true;
            panel14.Visible = true;
            panel15.Visible = true;
            panel16.Visible = true;
            for (int i = 0; i < 17; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
            for (int i = 17; i < 32; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
        }
        #endregion

        #region 下载动作组到控制器 
        //下载动作组到控制器 
        private void button14_Click(object sender, EventArgs e)
        {
            // Like the other board buttons, nothing is written until a port is connected.
            if (con != 1 || !s.IsOpen)
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Haven't connect", "System prompt");
                }
                else
                {
                    MessageBox.Show("还未连接！");
                }
                return;
            }
             
            // start is the fixed base 256 for the records below. start / 256 and start % 256 split
            // it into a high part of 1 and a low part of 0 for the first command.
            int start = 256;  
            // Not used by this fixed group; a start address that is not a number is ignored.
            int end;
            int.TryParse(txtstart.Text, out end);
            string sendstr = "";
            byte[] WriteByte;
            // comboBox2 must hold a whole number, or Convert throws here, after the connection
            // check and before anything is written.
            int execute_id = Convert.ToInt32(comboBox2.Text);
            // The first address is execute_id doubled. With execute_id 3, the four lines sent
            // begin EEW -6,1,0, then EEW -256, 3, 2, 3, then EEW -262 and then EEW -268, because
            // 256 + 3 + 3 = 262 and 9 + 256 + 3 = 268.
            sendstr = "EEW -" + (execute_id*2) + "," + (start / 256) + "," + (start % 256) + "\r\n";
            WriteByte = System.Text.Encoding.ASCII.GetBytes(sendstr);            
            // The byte count passed is the string length, which equals the array length because
            // ASCII encodes one byte per character.
            s.Write(WriteByte, 0, sendstr.Length);
             
            sendstr = "EEW -" + start +", "+ execute_id + ", 2, 3" + "\r\n";
            WriteByte = System.Text.Encoding.ASCII.GetBytes(sendstr);
            s.Write(WriteByte, 0, sendstr.Length);
             
            sendstr = "EEW -" + (start + 3 + execute_id)  + ", 11, 255, 255, 9, 255, 255" + "\r\n";
            WriteByte = System.Text.Encoding.ASCII.GetBytes(sendstr);
            s.Write(WriteByte, 0, sendstr.Length);
             
            sendstr = "EEW -" +( 9 + start+execute_id) + ", 9,96,5,220,5,220,2,88,3,232,5,220,4,176,3,232,7,208,9,96" + "\r\n";
            WriteByte = System.Text.Encoding.ASCII.GetBytes(sendstr);
            s.Write(WriteByte, 0, sendstr.Length);
            // ko is set to 1 only after all four writes return. No reply is read before the
            // success message is shown.
            ko = 1;
            if (comboBox5.SelectedItem.ToString() == "ENGLISH")
            {
                MessageBox.Show("Download successful！", "System prompt");
            }
            else
            {
                MessageBox.Show("下载成功OK！");
            }
        }

        #endregion

        #region 动作组控制
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
            }
            else
            {
            }
        }
        //开始动作组 
        private void button15_Click(object sender, EventArgs e)
        {
            string t="";
            byte[] sendint;
            // Nothing is sent and no message is shown when con is 1 but s is closed or lbl_s is
            // empty. The not-connected box appears only when con is not 1.
            if (con == 1)
            {
                if (s.IsOpen)
                {
                    if (lbl_s.Text != "")
                    {
                        // The group number is comboBox2's selected item. With group 2 and
                        // checkBox2 checked, the text is PL 0 SQ 2once followed by a space and CR
                        // LF; with checkBox2 clear it is PL 0 SQ 2 followed by CR LF.
                        t="PL 0 SQ "+comboBox2.SelectedItem;
                        if (checkBox2.Checked)
                        {
                            t = t + "once \r\n";
                        }
                        else
                        {
                            t = t + "\r\n";
                        }
                        sendint = System.Text.Encoding.ASCII.GetBytes(t);
                        s.Write(sendint, 0, t.Length);
                    }
                }
            }
            else
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Haven't connect！", "System prompt");
                }
                else
                {
                    MessageBox.Show("还未连接！");
                }
            }
        }

        //反复执行动作组所有动作
        private void button30_Click(object sender, EventArgs e)
        {
            string t = "";
            byte[] sendint;
            if (con == 1)
            {
                if (s.IsOpen)
                {
                    if (lbl_s.Text != "")
                    {
                        // Builds a single write whose parts are separated by CR: SSDEL 255, R0=1,
                        // then SSCAT followed by the same PL 0 SQ command as button15, then SS,
                        // GOBOOT and g0000. Apart from spaces, group 2 with checkBox2 clear gives
                        // SSDEL 255, R0=1, SSCAT PL 0 SQ 2;, SS, GOBOOT, g0000, ending with CR LF.
                        t = "SSDEL 255 \r R0=1 \r SSCAT PL 0 SQ " + comboBox2.SelectedItem;
                        if (checkBox2.Checked)
                        {
                            // The checked branch adds once; and a CR LF before SS, where the
                            // unchecked branch puts only a CR.
                            t = t + "once;\r\nSS\r GOBOOT\r g0000" + "\r\n";
                        }
                        else
                        {
                            t = t + ";\r SS\r GOBOOT\r g0000" + "\r\n";
                        }
                        sendint = System.Text.Encoding.ASCII.GetBytes(t);
                        s.Write(sendint, 0, t.Length);
                    }
                }
            }
            else
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Haven't connect", "System prompt");
                }
                else
                {
                    MessageBox.Show("还未连接！");
                }
            }
        }

        private void button31_Click(object sender, EventArgs e)
        {
            string t = "";
            byte[] sendint;
            if (con == 1)
            {
                if (s.IsOpen)
                {
                    if (lbl_s.Text != "")
                    {
                        // The same sequence as button30, but with R0=0 and no SSCAT part, so no
                        // action group command is included.
                        t = "SSDEL 255\r R0=0\r SS\r GOBOOT\r g0000";
                        t = t + "\r\n";
                        sendint = System.Text.Encoding.ASCII.GetBytes(t);
                        s.Write(sendint, 0, t.Length);
                    }
                }
            }
            else
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Haven't connect", "System prompt");
                }
                else
                {
                    MessageBox.Show("还未连接！");
                }
            }
        } 
        #endregion
        #region 机器臂开启与释放
        private void button17_Click(object sender, EventArgs e)
        {
            if (con == 1)
            {
                if (s.IsOpen)
                {
                    {
                        // Sends PL 0 on its own. It uses the same connection checks as button15
                        // but does not check lbl_s.
                        string sendstr = "PL 0 \r\n";
                        byte[] WriteByte = System.Text.Encoding.ASCII.GetBytes(sendstr);
                        s.Write(WriteByte, 0, sendstr.Length);                       
                    }
                  
                }
            }
            else
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Haven't connect", "System prompt");
                }
                else
                {
                    MessageBox.Show("还未连接！");
                }
            }

        }
        #endregion
        #region 查询端口
        private void button16_Click(object sender, EventArgs e)
        {
            // Refills the port list in comboBox1 from the registry.
            getport();
        }
        //连接端口,再按一次断开
        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                // One button both connects and disconnects, and con follows the last successful
                // open (1) or close (0).
                if (s.IsOpen)
                {
                    s.Close();
                    con = 0;
                }
                else
                {
                    // PortName and BaudRate are set before Open. A non-numeric baud text throws
                    // before Open. Any failure leaves con unchanged and shows the exception's
                    // message.
                    s.PortName = comboBox1.Text;
                    s.BaudRate = Convert.ToInt32(comboBox3.Text);
                    s.Open();
                    con = 1;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        //发送
        private void button1_Click(object sender, EventArgs e)
        {
            st();
        }
        private void getport()
        {
            RegistryKey keyCom = Registry.LocalMachine;
            RegistryKey hardware = keyCom.OpenSubKey("HARDWARE");
            RegistryKey myDevicemap = hardware?.OpenSubKey("DEVICEMAP");
            RegistryKey mySerialcomm = myDevicemap?.OpenSubKey("SERIALCOMM");
            try
            {
                // The values under SERIALCOMM hold the port names, such as COM3. If this key is
                // missing, there are no ports: the OpenSubKey chain returns null, the exception is
                // swallowed and the list is cleared.
                string[] sSubKeys = mySerialcomm.GetValueNames();
                int valueCount = mySerialcomm.ValueCount;
                // The list is cleared before refilling, so repeated presses do not add duplicate
                // entries. GetValue reads each value's data using the names returned by
                // GetValueNames.
                comboBox1.Items.Clear();
                for (int j = 0; j < valueCount; j++)
                {
                    comboBox1.Items.Add(mySerialcomm.GetValue(sSubKeys[j]));
                }
            }
            catch
            {
                comboBox1.Items.Clear();
            }
            finally
            {
                // Keys are closed from the deepest up, and the null-conditional calls skip any key
                // that was never opened. LocalMachine itself is not closed.
                mySerialcomm?.Close();
                myDevicemap?.Close();
                hardware?.Close();
            }
        }
        #endregion
        #region 机器臂XZ轴拖动
        /// <summary>
        /// Pressing any draggable panel stores the screen mouse position in pt as the starting
        /// point for the next MouseMove. Panels 12 to 16 all share this one field, which works
        /// because only one panel is dragged at a time.
        /// </summary>
        private void panel12_MouseDown_1(object sender, MouseEventArgs e)
        {
            pt = Control.MousePosition;
        }
        private void panel13_MouseDown_1(object sender, MouseEventArgs e)
        {
            pt = Control.MousePosition;
        }
        private void panel14_MouseDown_1(object sender, MouseEventArgs e)
        {
            pt = Control.MousePosition;
        }
        private void panel15_MouseDown_1(object sender, MouseEventArgs e)
        {
            pt = Control.MousePosition;
        }
        /// <summary>
        /// BringToFront runs on every move, even when no button is held. While the left button is
        /// down, the panel moves by the screen distance since the last event and pt is updated, so
        /// motion adds up step by step. With pt at (100, 200) and the mouse at (105, 198), the
        /// panel moves 5 right and 2 up.
        /// </summary>
        private void panel12_MouseMove_1(object sender, MouseEventArgs e)
        {
            panel12.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int dx = Control.MousePosition.X - pt.X;
                int dy = Control.MousePosition.Y - pt.Y;
                pt = Control.MousePosition;
                panel12.Location = new Point(panel12.Location.X + dx, panel12.Location.Y + dy);
            }
        }

        /// <summary>
        /// Pressing panel16 also resets the shared pt.
        /// </summary>
        private void panel16_MouseDown_1(object sender, MouseEventArgs e)
        {
            pt = Control.MousePosition;
        }

         
        /// <summary>
        /// Same drag steps as panel12.
        /// </summary>
        private void panel13_MouseMove_1(object sender, MouseEventArgs e)
        {
            panel13.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int dx = Control.MousePosition.X - pt.X;
                int dy = Control.MousePosition.Y - pt.Y;
                pt = Control.MousePosition;
                panel13.Location = new Point(panel13.Location.X + dx, panel13.Location.Y + dy);
            }
        }

        /// <summary>
        /// pt is updated after the move here rather than before. The result is the same, because dx
        /// and dy have already been taken.
        /// </summary>
        private void panel14_MouseMove_1(object sender, MouseEventArgs e)
        {
            panel14.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int dx = Control.MousePosition.X - pt.X;
                int dy = Control.MousePosition.Y - pt.Y;
                panel14.Location = new Point(panel14.Location.X + dx, panel14.Location.Y + dy);
                pt = Control.MousePosition;
            }
        }

        /// <summary>
        /// Same drag steps as panel12.
        /// </summary>
        private void panel15_MouseMove_1(object sender, MouseEventArgs e)
        {
            panel15.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int dx = Control.MousePosition.X - pt.X;
                int dy = Control.MousePosition.Y - pt.Y;
                pt = Control.MousePosition;
                panel15.Location = new Point(panel15.Location.X + dx, panel15.Location.Y + dy);
            }
        }
        #endregion

        #region 数字更改设置脉宽值
        private void numericUpDown_p0_ValueChanged(object sender, EventArgs e)
        {
            // Copies the number box into trackBar0. Convert.ToInt32 rounds a fractional decimal to
            // the nearest integer, with .5 going to the even one. A result outside the slider's
            // Minimum to Maximum range makes TrackBar throw ArgumentOutOfRangeException.
            trackBar0.Value = Convert.ToInt32(numericUpDown_p0.Value);
        }
        #endregion

        #region 手动调整数字
        private void lab_s0_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the label toggles whether numericUpDown_s0 can be edited.
            if (numericUpDown_s0.Enabled)
            {
                numericUpDown_s0.Enabled = false;
            }
            else
            {
                numericUpDown_s0.Enabled = true;
            }
        }
        #endregion

    }
}
