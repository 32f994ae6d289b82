/*
 * Helpers for the servo form: readers for per-channel bias and pulse limits across 32 numbered
 * controls, parsers for action strings built from '#<servo>P<pwm>' pairs, and a block table kept
 * as EEPROM.xml in the program folder. button21_Click creates the table with 128 block rows plus a
 * parameter row at index 128. EEPROM_restore, EEPROM_read, EEPROM_save and EEPROM_over each reopen
 * the file; when it is absent they do nothing or show a message, so initialization must come
 * first. Draggable panels share the field pt, which is set on MouseDown and advanced on each
 * MouseMove. A background worker and ShowProgress drive toolStripProgressBar1, and button25_Click
 * resets the panel layout and channel check boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;


namespace USB_Servo_Control
{
    public partial class servo : Form
    {

        #region 功能函数

        /// <summary>
        /// Maps channel num to the value of numericUpDown_s&lt;num&gt;, converted to int. A num
        /// outside 0 to 31 falls to default and returns 0, which looks the same as a real bias of
        /// 0.
        /// </summary>
        private int get_bias(int num)
        {
            int bias = 0;

            switch (num)
            {
                case 0: bias = System.Convert.ToInt32(numericUpDown_s0.Value); break;
                case 1: bias = System.Convert.ToInt32(numericUpDown_s1.Value); break;
                case 2: bias = System.Convert.ToInt32(numericUpDown_s2.Value); break;
                case 3: bias = System.Convert.ToInt32(numericUpDown_s3.Value); break;
                case 4: bias = System.Convert.ToInt32(numericUpDown_s4.Value); break;
                case 5: bias = System.Convert.ToInt32(numericUpDown_s5.Value); break;
                case 6: bias = System.Convert.ToInt32(numericUpDown_s6.Value); break;
                case 7: bias = System.Convert.ToInt32(numericUpDown_s7.Value); break;
                case 8: bias = System.Convert.ToInt32(numericUpDown_s8.Value); break;
                case 9: bias = System.Convert.ToInt32(numericUpDown_s9.Value); break;
                case 10: bias = System.Convert.ToInt32(numericUpDown_s10.Value); break;
                case 11: bias = System.Convert.ToInt32(numericUpDown_s11.Value); break;
                case 12: bias = System.Convert.ToInt32(numericUpDown_s12.Value); break;
                case 13: bias = System.Convert.ToInt32(numericUpDown_s13.Value); break;
                case 14: bias = System.Convert.ToInt32(numericUpDown_s14.Value); break;
                case 15: bias = System.Convert.ToInt32(numericUpDown_s15.Value); break;
                case 16: bias = System.Convert.ToInt32(numericUpDown_s16.Value); break;
                case 17: bias = System.Convert.ToInt32(numericUpDown_s17.Value); break;
                case 18: bias = System.Convert.ToInt32(numericUpDown_s18.Value); break;
                case 19: bias = System.Convert.ToInt32(numericUpDown_s19.Value); break;
                case 20: bias = System.Convert.ToInt32(numericUpDown_s20.Value); break;
                case 21: bias = System.Convert.ToInt32(numericUpDown_s21.Value); break;
                case 22: bias = System.Convert.ToInt32(numericUpDown_s22.Value); break;
                case 23: bias = System.Convert.ToInt32(numericUpDown_s23.Value); break;
                case 24: bias = System.Convert.ToInt32(numericUpDown_s24.Value); break;
                case 25: bias = System.Convert.ToInt32(numericUpDown_s25.Value); break;
                case 26: bias = System.Convert.ToInt32(numericUpDown_s26.Value); break;
                case 27: bias = System.Convert.ToInt32(numericUpDown_s27.Value); break;
                case 28: bias = System.Convert.ToInt32(numericUpDown_s28.Value); break;
                case 29: bias = System.Convert.ToInt32(numericUpDown_s29.Value); break;
                case 30: bias = System.Convert.ToInt32(numericUpDown_s30.Value); break;
                case 31: bias = System.Convert.ToInt32(numericUpDown_s31.Value); break;
                default: break;
            }

            return bias;
        }

        /// <summary>
        /// Parses channel num's lower pulse limit from the text of mask_x_&lt;num&gt;. Empty or
        /// non-numeric text makes Convert.ToInt32 throw a FormatException. A num outside 0 to 31
        /// returns 0 without reading any box.
        /// </summary>
        private int get_pmin(int num)
        {
            int pmin = 0;

            switch (num)
            {
                case 0: pmin = System.Convert.ToInt32(mask_x_0.Text); break;
                case 1: pmin = System.Convert.ToInt32(mask_x_1.Text); break;
                case 2: pmin = System.Convert.ToInt32(mask_x_2.Text); break;
                case 3: pmin = System.Convert.ToInt32(mask_x_3.Text); break;
                case 4: pmin = System.Convert.ToInt32(mask_x_4.Text); break;
                case 5: pmin = System.Convert.ToInt32(mask_x_5.Text); break;
                case 6: pmin = System.Convert.ToInt32(mask_x_6.Text); break;
                case 7: pmin = System.Convert.ToInt32(mask_x_7.Text); break;
                case 8: pmin = System.Convert.ToInt32(mask_x_8.Text); break;
                case 9: pmin = System.Convert.ToInt32(mask_x_9.Text); break;
                case 10: pmin = System.Convert.ToInt32(mask_x_10.Text); break;
                case 11: pmin = System.Convert.ToInt32(mask_x_11.Text); break;
                case 12: pmin = System.Convert.ToInt32(mask_x_12.Text); break;
                case 13: pmin = System.Convert.ToInt32(mask_x_13.Text); break;
                case 14: pmin = System.Convert.ToInt32(mask_x_14.Text); break;
                case 15: pmin = System.Convert.ToInt32(mask_x_15.Text); break;
                case 16: pmin = System.Convert.ToInt32(mask_x_16.Text); break;
                case 17: pmin = System.Convert.ToInt32(mask_x_17.Text); break;
                case 18: pmin = System.Convert.ToInt32(mask_x_18.Text); break;
                case 19: pmin = System.Convert.ToInt32(mask_x_19.Text); break;
                case 20: pmin = System.Convert.ToInt32(mask_x_20.Text); break;
                case 21: pmin = System.Convert.ToInt32(mask_x_21.Text); break;
                case 22: pmin = System.Convert.ToInt32(mask_x_22.Text); break;
                case 23: pmin = System.Convert.ToInt32(mask_x_23.Text); break;
                case 24: pmin = System.Convert.ToInt32(mask_x_24.Text); break;
                case 25: pmin = System.Convert.ToInt32(mask_x_25.Text); break;
                case 26: pmin = System.Convert.ToInt32(mask_x_26.Text); break;
                case 27: pmin = System.Convert.ToInt32(mask_x_27.Text); break;
                case 28: pmin = System.Convert.ToInt32(mask_x_28.Text); break;
                case 29: pmin = System.Convert.ToInt32(mask_x_29.Text); break;
                case 30: pmin = System.Convert.ToInt32(mask_x_30.Text); break;
                case 31: pmin = System.Convert.ToInt32(mask_x_31.Text); break;
                default: break;
            }

            return pmin;
        }

        /// <summary>
        /// Returns channel num's upper pulse limit from the mask_d_ text box. Same range and parse
        /// rules as get_pmin.
        /// </summary>
        private int get_pmax(int num)
        {
            int pmax = 0;

            switch (num)
            {
                case 0: pmax = System.Convert.ToInt32(mask_d_0.Text); break;
                case 1: pmax = System.Convert.ToInt32(mask_d_1.Text); break;
                case 2: pmax = System.Convert.ToInt32(mask_d_2.Text); break;
                case 3: pmax = System.Convert.ToInt32(mask_d_3.Text); break;
                case 4: pmax = System.Convert.ToInt32(mask_d_4.Text); break;
                case 5: pmax = System.Convert.ToInt32(mask_d_5.Text); break;
                case 6: pmax = System.Convert.ToInt32(mask_d_6.Text); break;
                case 7: pmax = System.Convert.ToInt32(mask_d_7.Text); break;
                case 8: pmax = System.Convert.ToInt32(mask_d_8.Text); break;
                case 9: pmax = System.Convert.ToInt32(mask_d_9.Text); break;
                case 10: pmax = System.Convert.ToInt32(mask_d_10.Text); break;
                case 11: pmax = System.Convert.ToInt32(mask_d_11.Text); break;
                case 12: pmax = System.Convert.ToInt32(mask_d_12.Text); break;
                case 13: pmax = System.Convert.ToInt32(mask_d_13.Text); break;
                case 14: pmax = System.Convert.ToInt32(mask_d_14.Text); break;
                case 15: pmax = System.Convert.ToInt32(mask_d_15.Text); break;
                case 16: pmax = System.Convert.ToInt32(mask_d_16.Text); break;
                case 17: pmax = System.Convert.ToInt32(mask_d_17.Text); break;
                case 18: pmax = System.Convert.ToInt32(mask_d_18.Text); break;
                case 19: pmax = System.Convert.ToInt32(mask_d_19.Text); break;
                case 20: pmax = System.Convert.ToInt32(mask_d_20.Text); break;
                case 21: pmax = System.Convert.ToInt32(mask_d_21.Text); break;
                case 22: pmax = System.Convert.ToInt32(mask_d_22.Text); break;
                case 23: pmax = System.Convert.ToInt32(mask_d_23.Text); break;
                case 24: pmax = System.Convert.ToInt32(mask_d_24.Text); break;
                case 25: pmax = System.Convert.ToInt32(mask_d_25.Text); break;
                case 26: pmax = System.Convert.ToInt32(mask_d_26.Text); break;
                case 27: pmax = System.Convert.ToInt32(mask_d_27.Text); break;
                case 28: pmax = System.Convert.ToInt32(mask_d_28.Text); break;
                case 29: pmax = System.Convert.ToInt32(mask_d_29.Text); break;
                case 30: pmax = System.Convert.ToInt32(mask_d_30.Text); break;
                case 31: pmax = System.Convert.ToInt32(mask_d_31.Text); break;
                // Out-of-range channels return the initial 0 here too.
                default: break;
            }

            return pmax;
        }

        private void EEPROM_restore()
        {
            string file;
            // The table sits next to the executable, and every EEPROM method in this file builds
            // this same path.
            file = System.Windows.Forms.Application.StartupPath + @"\EEPROM.xml";
            if (File.Exists(file))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                // Row 128 is the parameter row written by button21_Click and EEPROM_save. Its
                // column 1 holds the next start address, for example 256 right after
                // initialization. A file with fewer than 129 rows makes this index throw.
                txtstart.Text = ds.Tables[0].Rows[128][1].ToString();
                lbl_s.Text = ds.Tables[0].Rows[0][1].ToString();
                lbl_e.Text = ds.Tables[0].Rows[0][2].ToString();
                lbl_byte.Text = ds.Tables[0].Rows[0][3].ToString();
                comboBox2.SelectedItem = 0;
                // The flag is set only when the file was found; with no file it is left untouched.
                eeprom = 1;
            }
        }

        /// <summary>
        /// Lists the saved layouts for comboBox4: the placeholder "-选择-" first, then the file
        /// name of each *.rob in the program's folder, where comboBox4_SelectedIndexChanged reads
        /// them from.
        /// </summary>
        private void list_layouts()
        {
            comboBox4.Items.Add("-选择-");
            // Only *.rob files directly in the program folder are listed, not subfolders. Each
            // call appends, so calling it twice lists every entry twice.
            foreach (string file in Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*.rob"))
            {
                comboBox4.Items.Add(Path.GetFileName(file));
            }
        }

        /// <summary>
        /// Returns the pulse value of the i-th (0-based) pair. Each pass finds the next 'P', then
        /// ends the number at the following '#', at an 'S', or at the end of the string; when a '#'
        /// exists, the 'S' is looked for only in the five characters after 'P'. Example with s = "
        /// #1P1500#2P2000" and i = 1: pass 0 gives a = 3, b = 8. Pass 1 gives a = 10, and no '#' or
        /// 'S' follows, so b = 15 and the four characters from 11 parse to 2000.
        /// </summary>
        private int pwm(string s, int i)
        {
            int a = 0;
            int b = 0;
            int index = 0;
            int num = 0;

            for (int n = 0; n <= i; n++)
            {
                // The search starts at a + 1, so a 'P' at index 0 is never found; servo_count and
                // servo_number skip index 0 the same way.
                a = s.IndexOf("P", a + 1);
                b = s.IndexOf("#", a + 1);
                if (b == -1)
                {
                    index = s.IndexOf("S", a + 1);
                }
                else index = s.IndexOf("S", a + 1, 5); //5:预估的pwm字符串长度。P1500#2000
                // This picks the end of the number. With no '#', it is an 'S' anywhere after the
                // 'P', or else the string's end. With a '#', an 'S' inside the five-character
                // window wins over the '#'.
                if (b == -1)
                {
                    if (index != -1)
                        b = index;
                    else b = s.Length;
                }
                else if (index != -1)
                {
                    b = index;
                }
            }
            // Trim drops spaces around the digits; any other non-digit text in the span makes
            // Convert.ToInt32 throw a FormatException.
            num = System.Convert.ToInt32(s.Substring(a + 1, b - a - 1).Trim());   // get pwm

            return num;
        }

        /// <summary>
        /// Counts the '#' markers after the first character. The loop runs once per hit plus once
        /// for the final -1, and the subtraction removes that extra pass. For " #1P1500#2P2000" the
        /// hits at 1 and 8 give num = 3, returned as 2. A string with no '#' after index 0 returns
        /// 0.
        /// </summary>
        private int servo_count(string s)
        {
            int ind = 0;
            int num = 0;

            while (ind != -1)
            {
                ind = s.IndexOf("#", ind + 1);
                num = num + 1;
            }
            num = num - 1;

            return num;
        }

        /// <summary>
        /// Returns the servo number of the i-th pair: the text between the (i+1)-th '#' and the
        /// (i+1)-th 'P' after index 0. For " #1P1500#2P2000" with i = 1, b = 8 and c = 10, so the
        /// one-character span "2" is returned. The two searches advance independently, so they stay
        /// paired only while every pair has its '#' before its 'P'. Otherwise the length goes
        /// negative and Substring throws.
        /// </summary>
        private int servo_number(string s, int i)
        {
            int a = -1;
            int b = 0;
            int c = 0;

            for (int n = 0; n <= i; n++)
            {
                b = s.IndexOf("#", b + 1);
                c = s.IndexOf("P", c + 1);
            }
            a = System.Convert.ToInt32(s.Substring(b + 1, c - b - 1).Trim());  //get servo number

            return a;
        }
        #endregion

        #region EEPROM读写

        /// <summary>
        /// Block numbers in comboBox2 are parsed as Int16, so an item whose text is not a number
        /// throws before any read. Every change of selection reloads the labels from the file,
        /// including the changes made by button21_Click and button23_Click.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int num = System.Convert.ToInt16(comboBox2.SelectedItem.ToString());
            EEPROM_read(num);
        }

        /// <summary>
        /// Creates or overwrites EEPROM.xml with four text columns and 128 empty block rows (0 to
        /// 127). Row 128 holds 128, 256, 256, 256, so after a reset the next start address is 256,
        /// which is also shown in txtstart.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)//初始化EEPROM文件,插入128行+1行参数，申请256区域
        {
            string file;
            int j = 0;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataRow dr;
            dt.Columns.Add("ID");
            dt.Columns.Add("START");
            dt.Columns.Add("END");
            dt.Columns.Add("BYTE");
            for (j = 0; j < 128; j++)
            {
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                // Cells get empty strings rather than staying null, so each block row writes all
                // four columns to the XML and reads back with them.
                dt.Rows[j][0] = "";
                dt.Rows[j][1] = "";
                dt.Rows[j][2] = "";
                dt.Rows[j][3] = "";
            }
            DataRow newRow2 = dt.NewRow();
            dt.Rows.Add(newRow2);
            dt.Rows[128][0] = 128;
            dt.Rows[128][1] = 256;
            dt.Rows[128][2] = 256;
            dt.Rows[128][3] = 256;
            ds.Tables.Add(dt);
            txtstart.Text = "256";
            file = System.Windows.Forms.Application.StartupPath + @"\EEPROM.xml";
            ds.WriteXml(file);
            // Selecting item 0 raises comboBox2_SelectedIndexChanged, which reads row 0 back.
            comboBox2.SelectedItem = comboBox2.Items[0];
            // The labels are cleared after the selection, so they end empty whether or not the
            // selection actually changed and fired a read.
            lbl_s.Text = "";
            lbl_e.Text = "";
            lbl_byte.Text = "";
            // The message language follows comboBox5: any selection other than "ENGLISH" gets the
            // Chinese text, and an empty selection makes ToString throw.
            if (comboBox5.SelectedItem.ToString() == "ENGLISH")
            {
                MessageBox.Show("EEPROM initialized successfully！", "System prompt");
            }
            else MessageBox.Show("EEPROM初始化成功！", "系统提示");
            // Marks the table as ready. EEPROM_restore() sets the same flag when the file already
            // exists.
            eeprom = 1;
        }

        /// <summary>
        /// Writes block i's labels into row i and stores y in all three columns of row 128, the
        /// parameter row that EEPROM_restore() reads the next start address from. The file is re-read
        /// first, so other rows keep what is on disk rather than what is on screen.
        /// </summary>
        private void EEPROM_save(int i, int y)
        {
            string file;

            file = System.Windows.Forms.Application.StartupPath + @"\EEPROM.xml";
            if (File.Exists(file))
            {
                DataSet ds = new DataSet();
                // The whole file is loaded and rewritten on every save; nothing is cached between
                // calls.
                ds.ReadXml(file);

                // Column 0 receives the block number, which initialization leaves empty for rows 0
                // to 127.
                ds.Tables[0].Rows[i][0] = i;
                ds.Tables[0].Rows[i][1] = lbl_s.Text;
                ds.Tables[0].Rows[i][2] = lbl_e.Text;
                ds.Tables[0].Rows[i][3] = lbl_byte.Text;
                // y is the new start address. Storing it in columns 1 to 3 keeps row 128 in the
                // same all-equal shape that button21_Click writes.
                ds.Tables[0].Rows[128][1] = y;
                ds.Tables[0].Rows[128][2] = y;
                ds.Tables[0].Rows[128][3] = y;
                ds.WriteXml(System.Windows.Forms.Application.StartupPath + @"\EEPROM.xml");
            }
            else
            {
                // With no file nothing is written, and the caller learns of it only through the
                // message box.
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Please first initialization block to EEPROM！", "System prompt");
                }
                else MessageBox.Show("请先进行EEPROM初始化！", "系统提示");
            }
        }

        /// <summary>
        /// Shows block i's START, END and BYTE values in the three labels. i is not range-checked:
        /// 128 shows the parameter row, and anything above 128 makes the row index throw.
        /// </summary>
        private void EEPROM_read(int i)
        {
            string file;
            file = System.Windows.Forms.Application.StartupPath + @"\EEPROM.xml";
            if (File.Exists(file))
            {
                DataSet ds = new DataSet();

                ds.ReadXml(file);
                lbl_s.Text = ds.Tables[0].Rows[i][1].ToString();
                lbl_e.Text = ds.Tables[0].Rows[i][2].ToString();
                lbl_byte.Text = ds.Tables[0].Rows[i][3].ToString();
            }
            else
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Please first initialization block to EEPROM！", "System prompt");
                }
                else MessageBox.Show("请先进行EEPROM初始化！", "系统提示");
            }
        }

        /// <summary>
        /// Returns true when the file exists and the start address s is at most 32768 - 11 = 32757.
        /// For example, s = 32757 passes and s = 32758 fails. The dataset is read, but the answer
        /// depends only on s and on the file existing.
        /// </summary>
        private bool EEPROM_over(int s, int e)
        {
            string file;
            file = System.Windows.Forms.Application.StartupPath + @"\EEPROM.xml";
            if (File.Exists(file))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                if (s <= 32768 - 11)
                {
                    return true;
                }
                else return false;
            }
            else
            {
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("Please first initialization block to EEPROM！", "System prompt");
                }
                else MessageBox.Show("请先进行EEPROM初始化！", "系统提示");
                // A missing file returns false, the same answer as an address past the limit.
                return false;
            }
        }
        #endregion

        #region 窗口移动

        /// <summary>
        /// Drags panel17 with the left button. Each move adds the cursor's screen-coordinate shift
        /// since pt to the panel's location, then moves pt to the cursor so no shift is counted
        /// twice. The panel is raised on every move over it, whether a button is pressed or not.
        /// </summary>
        private void panel17_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel17.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel17.Location = new Point(panel17.Location.X + disX, panel17.Location.Y + disY);

            }
        }

        /// <summary>
        /// pt is shared by every draggable panel, so each MouseDown must reset it. Otherwise the
        /// first move would jump by the distance from wherever the last panel drag ended.
        /// </summary>
        private void panel17_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Same drag as panel17, using the same shared pt.
        /// </summary>
        private void panel18_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel18.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel18.Location = new Point(panel18.Location.X + disX, panel18.Location.Y + disY);
            }
        }

        private void panel18_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel19_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel19.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel19.Location = new Point(panel19.Location.X + disX, panel19.Location.Y + disY);
            }
        }

        private void panel19_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel20_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel20.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel20.Location = new Point(panel20.Location.X + disX, panel20.Location.Y + disY);
            }
        }

        private void panel20_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel21_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel21.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel21.Location = new Point(panel21.Location.X + disX, panel21.Location.Y + disY);
            }
        }

        private void panel21_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel23_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel23.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel23.Location = new Point(panel23.Location.X + disX, panel23.Location.Y + disY);
            }
        }

        private void panel23_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel24_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel24.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel24.Location = new Point(panel24.Location.X + disX, panel24.Location.Y + disY);
            }
        }

        private void panel24_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel25_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel25.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel25.Location = new Point(panel25.Location.X + disX, panel25.Location.Y + disY);
            }
        }

        private void panel25_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel26_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel26.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel26.Location = new Point(panel26.Location.X + disX, panel26.Location.Y + disY);
            }
        }

        private void panel26_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel27_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel27.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel27.Location = new Point(panel27.Location.X + disX, panel27.Location.Y + disY);
            }
        }

        private void panel27_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel28_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel28.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel28.Location = new Point(panel28.Location.X + disX, panel28.Location.Y + disY);
            }
        }

        private void panel28_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel29_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel29.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel29.Location = new Point(panel29.Location.X + disX, panel29.Location.Y + disY);
            }
        }

        private void panel29_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel30_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel30.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel30.Location = new Point(panel30.Location.X + disX, panel30.Location.Y + disY);
            }
        }

        private void panel30_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        private void panel31_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel31.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;

                panel31.Location = new Point(panel31.Location.X + disX, panel31.Location.Y + disY);
            }
        }

        private void panel31_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// panel22 follows the same pattern, relying on panel22_MouseDown to reset pt first.
        /// </summary>
        private void panel22_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel22.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int disX = Cursor.Position.X - pt.X;
                int disY = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel22.Location = new Point(panel22.Location.X + disX, panel22.Location.Y + disY);
            }
        }

        private void panel22_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }
        #endregion 窗口移动

        #region FLAH操作

        /// <summary>
        /// button12's caption doubles as the toggle state. While it reads "全不选" (select none), a
        /// click unchecks every item and switches the caption to "全选" (select all). Any other
        /// caption makes a click check every item.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            int i;
            if (button12.Text == "全不选")
            {
                button12.Text = "全选";
                for (i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemChecked(i, false);
                }
            }
            else
            {
                button12.Text = "全不选";
                for (i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemChecked(i, true);
                }
            }
        }

        private void label53_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 流程图操作
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves to the next block and fires its read through SelectedIndexChanged. At the last
        /// block, 127, it stays where it is.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex != 127)//避免动作编号超出127
                comboBox2.SelectedItem = comboBox2.Items[comboBox2.SelectedIndex + 1];
        }

        /// <summary>
        /// Removes every row except the last, walking backwards so each RemoveAt index is still
        /// valid. In a grid that allows adding rows, the last row is the uncommitted new row, which
        /// cannot be removed. With one row or none, nothing happens.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 1)
            {
                int row_num = dataGridView1.Rows.Count;

                for (int i = row_num - 2; i >= 0; i--)
                {
                    dataGridView1.Rows.RemoveAt(i);
                }
            }
        }
        #endregion

        #region 进度条显示

        /// <summary>
        /// Sets toolStripProgressBar1 to pos as a whole percentage of sum; for example, pos = 3 and
        /// sum = 8 give 37. From another thread it re-posts itself to the UI thread with
        /// BeginInvoke and returns without waiting. sum = 0 throws DivideByZeroException, and pos
        /// above sum gives a value over 100.
        /// </summary>
        private void ShowProgress(int pos, int sum)
        {
            if (!this.InvokeRequired)
            {
                this.toolStripProgressBar1.Value = pos * 100 / sum;
            }
            else
            {

                ShowProgressDelegate spd = new ShowProgressDelegate(ShowProgress);
                this.BeginInvoke(spd, new object[] { pos, sum });
            }
        }

        /// <summary>
        /// Runs on the worker thread with the int passed to RunWorkerAsync. Result is set before
        /// the cancel check, and once Cancel is true, reading Result in the completed handler
        /// throws, so the partial sum cannot be read there.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            int maxNum = (int)e.Argument;
            e.Result = CalculateSum(bw, maxNum);
            if (bw.CancellationPending)
            {
                //取消标志被设为true
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Adds 0 through maxNum - 1, reporting i * 100 / maxNum and then sleeping half a second at
        /// each step. For maxNum = 4 it reports 0, 25, 50 and 75, never 100, and returns 6 after
        /// about two seconds. Cancellation is checked at the top of each step, so it takes effect
        /// within one sleep. A maxNum of 0 or less returns 0 without reporting.
        /// </summary>
        private int CalculateSum(BackgroundWorker bw, int maxNum)
        {
            int sum = 0;
            for (int i = 0; i < maxNum; i++)
            {
                if (bw.CancellationPending)
                {
                    break;
                }
                sum += i;
                bw.ReportProgress((i) * 100 / maxNum);
                System.Threading.Thread.Sleep(500);
            }
            return sum;
        }

        /// <summary>
        /// When the worker is started from the UI thread, this handler runs there, so the bar is
        /// set directly without the InvokeRequired check ShowProgress makes.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            toolStripProgressBar1.Value = e.ProgressPercentage;
        }
        #endregion

        private void button25_Click(object sender, EventArgs e)
        {
            // Twenty fixed positions, applied in order to the twenty panels below. The last seven
            // all sit at y = 480, and p[17] to p[19] repeat p[14] to p[16], so panels 24 to 26
            // start on top of panels 21 to 23.
            Point[] p =
        {
            new Point(106, 53),           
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
            new Point(90, 480), 
            new Point(30, 480),   
            new Point(60, 480), 
            new Point(90, 480), 
        };            //初始化每个panel的位置
            panel0.Location = p[0];
            panel1.Location = p[1];
            panel2.Location = p[2];
            panel5.Location = p[3];
           panel6.Location = p[4];
            panel7.Location = p[5];
            panel8.Location = p[6];
            panel9.Location = p[7];
            panel10.Location = p[8];
            panel14.Location = p[9];
            panel15.Location = p[10];
            panel16.Location = p[11];
            panel17.Location = p[12];
            panel18.Location = p[13];
            panel21.Location = p[14];
            panel22.Location = p[15];
            panel23.Location = p[16];
            panel24.Location = p[17];
            panel25.Location = p[18];
            panel26.Location = p[19];
            //初始化panel可见
            panel0.Visible = true;
            panel1.Visible = true;
            panel2.Visible = true;
            panel5.Visible = true;
            panel6.Visible = true;
            panel7.Visible = true;
            panel8.Visible = true;
            panel9.Visible = true;
            panel10.Visible = true;
            panel14.Visible = true;
            panel15.Visible = true;
            panel16.Visible = true;
            panel17.Visible = true;
            panel18.Visible = true;
            panel21.Visible = true;
            panel22.Visible = true;
            panel23.Visible = true;
            panel24.Visible = true;
            panel25.Visible = true;
            panel26.Visible = true;

            //初始化选框
            int i = 0;
            // Items 0 to 26 are checked and 27 to 31 unchecked, then 3, 4, 11, 12, 13, 19 and 20
            // are cleared. This leaves checked exactly the indices of the panels placed above. The
            // list needs at least 32 items, or SetItemChecked throws.
            for (i = 0; i < 27; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
            for (i = 27; i < 32; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
            checkedListBox1.SetItemChecked(3, false);
            checkedListBox1.SetItemChecked(4, false);
            checkedListBox1.SetItemChecked(11, false);
            checkedListBox1.SetItemChecked(12, false);
            checkedListBox1.SetItemChecked(13, false);
            checkedListBox1.SetItemChecked(19, false);
            checkedListBox1.SetItemChecked(20, false);
        }
    }
}
