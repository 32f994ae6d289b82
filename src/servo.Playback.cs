/*
 * Records servo poses as rows of a grid and plays them back over the link held in s. Each row
 * keeps command text of the form " #3 P1500 #4 P1200" in cell 1, a step time " T1000" in cell 2
 * and panel positions " POS3X=120Y=45" in cell 3, all built from the sliders, the step box and the
 * panel positions when a row is saved. On playback a worker thread walks the rows: it parses each
 * row's groups to move the sliders, adds each channel's offset from its numericUpDown_s box,
 * writes the result as ASCII, optionally moves the panels and then sleeps for the step time. The
 * fields move (stop request), moving (one playback at a time) and is_step (raised while sliders
 * follow a step) are shared between that thread and the window's thread. Clicking a row header
 * replays a single row on the window's thread instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace USB_Servo_Control
{
    public partial class servo : Form
    {
        /// <summary>
        /// Maps a channel number given as text ("0" to "31") to the current value of that channel's
        /// slider, as text. Any other text matches no case and comes back unchanged, so "32"
        /// returns "32".
        /// </summary>
        private string track(string t)
        {
            switch (t)
            {
                case "0":
                    t = trackBar0.Value.ToString();
                    break;
                case "1":
                    t = trackBar1.Value.ToString();
                    break;
                case "2":
                    t = trackBar2.Value.ToString();
                    break;
                case "3":
                    t = trackBar3.Value.ToString();
                    break;
                case "4":
                    t = trackBar4.Value.ToString();
                    break;
                case "5":
                    t = trackBar5.Value.ToString();
                    break;
                case "6":
                    t = trackBar6.Value.ToString();
                    break;
                case "7":
                    t = trackBar7.Value.ToString();
                    break;
                case "8":
                    t = trackBar8.Value.ToString();
                    break;
                case "9":
                    t = trackBar9.Value.ToString();
                    break;
                case "10":
                    t = trackBar10.Value.ToString();
                    break;
                case "11":
                    t = trackBar11.Value.ToString();
                    break;
                case "12":
                    t = trackBar12.Value.ToString();
                    break;
                case "13":
                    t = trackBar13.Value.ToString();
                    break;
                case "14":
                    t = trackBar14.Value.ToString();
                    break;
                case "15":
                    t = trackBar15.Value.ToString();
                    break;
                case "16":
                    t = trackBar16.Value.ToString();
                    break;
                case "17":
                    t = trackBar17.Value.ToString();
                    break;
                case "18":
                    t = trackBar18.Value.ToString();
                    break;
                case "19":
                    t = trackBar19.Value.ToString();
                    break;
                case "20":
                    t = trackBar20.Value.ToString();
                    break;
                case "21":
                    t = trackBar21.Value.ToString();
                    break;
                case "22":
                    t = trackBar22.Value.ToString();
                    break;
                case "23":
                    t = trackBar23.Value.ToString();
                    break;
                case "24":
                    t = trackBar24.Value.ToString();
                    break;
                case "25":
                    t = trackBar25.Value.ToString();
                    break;
                case "26":
                    t = trackBar26.Value.ToString();
                    break;
                case "27":
                    t = trackBar27.Value.ToString();
                    break;
                case "28":
                    t = trackBar28.Value.ToString();
                    break;
                case "29":
                    t = trackBar29.Value.ToString();
                    break;
                case "30":
                    t = trackBar30.Value.ToString();
                    break;
                case "31":
                    t = trackBar31.Value.ToString();
                    break;
            }
            return t;
        }
        /// <summary>
        /// Same mapping as track, but it reads the channel's offset box numericUpDown_sN. For a
        /// channel outside "0" to "31" the input text is returned as it is.
        /// </summary>
        private string numeric(string t)
        {
            switch (t)
            {
                case "0":
                    t = numericUpDown_s0.Value.ToString();
                    break;
                case "1":
                    t = numericUpDown_s1.Value.ToString();
                    break;
                case "2":
                    t = numericUpDown_s2.Value.ToString();
                    break;
                case "3":
                    t = numericUpDown_s3.Value.ToString();
                    break;
                case "4":
                    t = numericUpDown_s4.Value.ToString();
                    break;
                case "5":
                    t = numericUpDown_s5.Value.ToString();
                    break;
                case "6":
                    t = numericUpDown_s6.Value.ToString();
                    break;
                case "7":
                    t = numericUpDown_s7.Value.ToString();
                    break;
                case "8":
                    t = numericUpDown_s8.Value.ToString();
                    break;
                case "9":
                    t = numericUpDown_s9.Value.ToString();
                    break;
                case "10":
                    t = numericUpDown_s10.Value.ToString();
                    break;
                case "11":
                    t = numericUpDown_s11.Value.ToString();
                    break;
                case "12":
                    t = numericUpDown_s12.Value.ToString();
                    break;
                case "13":
                    t = numericUpDown_s13.Value.ToString();
                    break;
                case "14":
                    t = numericUpDown_s14.Value.ToString();
                    break;
                case "15":
                    t = numericUpDown_s15.Value.ToString();
                    break;
                case "16":
                    t = numericUpDown_s16.Value.ToString();
                    break;
                case "17":
                    t = numericUpDown_s17.Value.ToString();
                    break;
                case "18":
                    t = numericUpDown_s18.Value.ToString();
                    break;
                case "19":
                    t = numericUpDown_s19.Value.ToString();
                    break;
                case "20":
                    t = numericUpDown_s20.Value.ToString();
                    break;
                case "21":
                    t = numericUpDown_s21.Value.ToString();
                    break;
                case "22":
                    t = numericUpDown_s22.Value.ToString();
                    break;
                case "23":
                    t = numericUpDown_s23.Value.ToString();
                    break;
                case "24":
                    t = numericUpDown_s24.Value.ToString();
                    break;
                case "25":
                    t = numericUpDown_s25.Value.ToString();
                    break;
                case "26":
                    t = numericUpDown_s26.Value.ToString();
                    break;
                case "27":
                    t = numericUpDown_s27.Value.ToString();
                    break;
                case "28":
                    t = numericUpDown_s28.Value.ToString();
                    break;
                case "29":
                    t = numericUpDown_s29.Value.ToString();
                    break;
                case "30":
                    t = numericUpDown_s30.Value.ToString();
                    break;
                case "31":
                    t = numericUpDown_s31.Value.ToString();
                    break;
            }
            return t;
        }
        /// <summary>
        /// Deletes the selected row and renumbers the rows below it in cell 0. A grid with a count
        /// of 1 holds only the empty new-row line, and clicking that line deletes nothing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 1)
            {
                int select = dataGridView1.CurrentRow.Index;
                // count is the number of real rows before the deletion, since the last grid row is
                // the new-row line.
                int count = dataGridView1.Rows.Count - 1;
                if (select != dataGridView1.Rows.Count - 1)
                {
                    dataGridView1.Rows.RemoveAt(select);

                    // After the removal the real rows are indices 0 to count-2, so the loop
                    // renumbers every row from the deleted position down. For example, with 4 real
                    // rows (Rows.Count 5) and row 1 deleted, count is 4, i runs over 1 and 2, and
                    // those rows get "2" and "3".
                    for (int i = select; i < count - 1; i++)
                    {
                        DataGridViewRow dr = dataGridView1.Rows[i];
                        dr.Cells[0].Value = Convert.ToString(i + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Overwrites the selected row with the present pose: one group per checked channel, the
        /// step time, and the panel positions. Selecting the new-row line writes nothing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 1)
            {
                int select = dataGridView1.CurrentRow.Index;
                DataGridViewRow dr = dataGridView1.Rows[select];
                if (select != dataGridView1.Rows.Count - 1)
                {

                    // The three cells are emptied first because each loop pass appends to them.
                    // Without this the old text would stay in front of the new groups.
                    dr.Cells[1].Value = "";
                    dr.Cells[2].Value = "";
                    dr.Cells[3].Value = "";
                    for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                    {
                        string box_value = checkedListBox1.CheckedItems[i].ToString();

                        // With channels 3 and 4 checked and sliders at 1500 and 1200, cell 1 ends
                        // up " #3 P1500 #4 P1200". bias, imed and imed_track later split the text
                        // on these "#" and "P" marks.
                        dr.Cells[1].Value = dr.Cells[1].Value + " #" + box_value + " P" + track(box_value);
                        if (unlocked_offset(box_value) != "-1")
                        {
                        }

                        // The marker text has the form " POS3X=120Y=45", which
                        // thread_update_position takes apart by fixed offsets. The "X=" and "Y="
                        // spellings must not change.
                        dr.Cells[3].Value = dr.Cells[3].Value + " POS" + box_value + "X=" + position(box_value, "x") + "Y=" + position(box_value, "y");
                    }
                    // The step time is stored with a leading space and a "T", for example "
                    // T1000". Playback strips the "T" to get the sleep in milliseconds, and the
                    // parsers use the "T" to find where the last group ends.
                    dr.Cells[2].Value = " T" + numericUpDown_setp.Value.ToString();
                }
            }
        }
        /// <summary>
        /// Stops playback. The worker thread checks this flag only at the start of each step, so
        /// the step already running, including its sleep, finishes first. moving stays 1 until
        /// that thread ends, so a start click in the meantime does nothing.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            move = false;
        }
        /// <summary>
        /// The moving flag makes sure at most one playback thread runs at a time. A second click
        /// while it is 1 does nothing.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (moving == 0)
            {
                moving = 1;
                move = true;
                Thread thread = new Thread(new ThreadStart(move_go));
                thread.Start();
            }
        }
        /// <summary>
        /// Runs on the worker thread that button7 starts. It plays the rows in order until it
        /// reaches the end, until move is cleared, or forever when looping is checked. It lowers
        /// moving only on its way out, after both closing message boxes have been dismissed,
        /// because Invoke waits for MessageBox.Show to return.
        /// </summary>
        private void move_go()
        {
            if (dataGridView1.Rows.Count > 1)
            {
                // The bound uses Rows.Count - 1 so the new-row line is never played. The count is
                // read again on each pass.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (move == true)
                    {

                        // Grid rows are selected on the window's thread, not on this one.
                        this.Invoke(new MethodInvoker(delegate { dataGridView1.Rows[i].Selected = true; }));
                        // Builds one command from the two cells, for example " #3 P1500 #4 P1200"
                        // + " " + " T1000" + "\r\n". The raw slider positions are kept here, and
                        // the offsets are added later by bias.
                        string s = dataGridView1.Rows[i].Cells[1].Value.ToString() + " " + dataGridView1.Rows[i].Cells[2].Value.ToString() + "\r\n";
                        // imed_track runs while is_step is true and moves the sliders to the row's
                        // raw positions. It must run before bias, because bias rewrites the
                        // positions with the offsets added.
                        is_step = true;
                        imed_track(s);
                        // Cleared on the window's thread after the queued slider moves, so they
                        // send no commands of their own.
                        this.Invoke(new MethodInvoker(delegate { is_step = false; }));
                        // Only the text sent out carries the offsets. The sliders keep showing the
                        // recorded positions.
                        s = bias(s);
                        go(s);
                        // Progress is reported as steps done out of the number of real rows, for
                        // example 2 of 5 after the second row.
                        ShowProgress(i + 1, dataGridView1.Rows.Count - 1);
                        if (checkBox3.Checked)
                        {
                            // Panels move only when checkBox3 is checked, and only for channels
                            // that are checked at play time.
                            thread_update_position(dataGridView1.Rows[i].Cells[3].Value.ToString());
                        }
                        // The sleep comes from cell 2 with the "T" removed. Convert.ToInt16 allows
                        // the leading space but fails for values above 32767, so a step lasts at
                        // most about 32.7 seconds. The stop flag is checked only after this sleep
                        // ends.
                        Thread.Sleep(Convert.ToInt16(dataGridView1.Rows[i].Cells[2].Value.ToString().Replace("T", "")));
                        // On the last real row with checkBox4 checked, i is set to -1. The loop's
                        // i++ then brings it back to 0, so playback starts over from the first row
                        // until move is cleared.
                        if (i == dataGridView1.Rows.Count - 2 && checkBox4.Checked == true)
                        {
                            i = -1;
                        }
                    }
                    else
                    {
                        // Messages too are shown on the window's thread: under Mono, text drawn on
                        // two threads at once can bring the program down.
                        if (ENGLISH == 1)
                        {
                            this.Invoke(new MethodInvoker(delegate { MessageBox.Show("Stoped！", "System prompt"); }));
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(delegate { MessageBox.Show("己停止！", "系统提示"); }));
                        }
                        break;
                    }
                }

                // Once the loop ends, move is cleared whether playback finished or was stopped. A
                // stopped run shows "Stopped" first and then the end message as well.
                move = false;
                ShowProgress(0, 1);
                if (ENGLISH == 1)
                {
                    this.Invoke(new MethodInvoker(delegate { MessageBox.Show("End of the run！", "System prompt"); }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate { MessageBox.Show("运行结束！", "系统提示"); }));
                }
            }
            // Selects row 0 even when the grid holds only the new-row line, because that line is
            // still row 0.
            this.Invoke(new MethodInvoker(delegate { dataGridView1.Rows[0].Selected = true; }));
            // Cleared last, so button7 cannot start a second thread while this one is still
            // showing messages or selecting rows.
            moving = 0;
        }
        /// <summary>
        /// Returns the command with each "#n Pm" group's position raised by channel n's offset from
        /// update_p. For " #3 P1500 #4 P1200  T1000\r\n" with offset 20 on channel 3 and 0 on
        /// channel 4, the result is " #3 P1520 #4 P1200  T1000\r\n".
        /// </summary>
        private string bias(string s)
        {
            int start = 0;
            int p_start = 0;
            int end1 = 0;
            int end2 = 0;
            int t = 0;
            int sn = 0;
            int pn = 0;
            while (start != -1)
            {
                // The search for "#" starts one character past start, and start begins at 0, so a
                // "#" at index 0 would be skipped. Rows built by button6 start with a space, so
                // their first "#" sits at index 1.
                start = s.IndexOf("#", start + 1);
                if (start == -1) {
                    break;
                }
                // For each group, the text between "#" and "P" is the channel number. The position
                // runs from just after "P" to the first "S" after it if there is one, otherwise to
                // the next "#", or to "T" for the last group.
                p_start = s.IndexOf("P", start + 1);
                end1 = s.IndexOf("S", p_start + 1);

                end2 = s.IndexOf("#", p_start + 1);
                // For the example, start is 1 and p_start is 4, so Substring(2, 2) is "3 ", which
                // trims to channel 3.
                sn = Convert.ToInt32(s.Substring(start + 1, p_start - start - 1).Trim());
                // Tracing the example: the first group has no "S" and a next "#" at index 10, so
                // Substring(5, 5) gives "1500 ". The second group has neither, so its position
                // ends at the "T" at index 20 and reads "1200  ".
                if (end2 == -1)
                {
                    if (end1 == -1)
                    {
                        t = s.IndexOf("T", p_start + 1);
                        pn = Convert.ToInt32(s.Substring(p_start + 1, t - p_start - 1).Trim());
                        // Replace matches only the exact text "#n Pm" with one space and no
                        // leading zeros, which is how button6 writes groups. A group spelled
                        // differently is left unchanged. Replace also changes every identical
                        // group in the string, not just the one being parsed.
                        s = s.Replace("#" + sn.ToString() + " P" + pn.ToString(), "#" + sn.ToString() + " P" + update_p(sn, pn).ToString());
                    }
                    else
                    {//最后一个S
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end1 - p_start - 1).Trim());
                        s = s.Replace("#" + sn.ToString() + " P" + pn.ToString(), "#" + sn.ToString() + " P" + update_p(sn, pn).ToString());
                    }
                }
                else
                {
                    if (end1 == -1)
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end2 - p_start - 1).Trim());
                        s = s.Replace("#" + sn.ToString() + " P" + pn.ToString(), "#" + sn.ToString() + " P" + update_p(sn, pn).ToString());
                    }
                    else
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end1 - p_start - 1).Trim());
                        s = s.Replace("#" + sn.ToString() + " P" + pn.ToString(), "#" + sn.ToString() + " P" + update_p(sn, pn).ToString());
                    }
                }

            }
            return s;


        }
        /// <summary>
        /// Adds the value of channel s's offset box to pwm. Any channel outside 0 to 31 returns pwm
        /// unchanged. Convert.ToInt32 on the decimal box value rounds a fraction to the nearest
        /// integer, with halves going to the even number.
        /// </summary>
        private int update_p(int s, int pwm)
        {
            switch (s)
            {
                case 0:
                    pwm = Convert.ToInt32(numericUpDown_s0.Value) + pwm;
                    break;
                case 1:
                    pwm = Convert.ToInt32(numericUpDown_s1.Value) + pwm;
                    break;
                case 2:
                    pwm = Convert.ToInt32(numericUpDown_s2.Value) + pwm;
                    break;
                case 3:
                    pwm = Convert.ToInt32(numericUpDown_s3.Value) + pwm;
                    break;
                case 4:
                    pwm = Convert.ToInt32(numericUpDown_s4.Value) + pwm;
                    break;
                case 5:
                    pwm = Convert.ToInt32(numericUpDown_s5.Value) + pwm;
                    break;
                case 6:
                    pwm = Convert.ToInt32(numericUpDown_s6.Value) + pwm;
                    break;
                case 7:
                    pwm = Convert.ToInt32(numericUpDown_s7.Value) + pwm;
                    break;
                case 8:
                    pwm = Convert.ToInt32(numericUpDown_s8.Value) + pwm;
                    break;
                case 9:
                    pwm = Convert.ToInt32(numericUpDown_s9.Value) + pwm;
                    break;
                case 10:
                    pwm = Convert.ToInt32(numericUpDown_s10.Value) + pwm;
                    break;
                case 11:
                    pwm = Convert.ToInt32(numericUpDown_s11.Value) + pwm;
                    break;
                case 12:
                    pwm = Convert.ToInt32(numericUpDown_s12.Value) + pwm;
                    break;
                case 13:
                    pwm = Convert.ToInt32(numericUpDown_s13.Value) + pwm;
                    break;
                case 14:
                    pwm = Convert.ToInt32(numericUpDown_s14.Value) + pwm;
                    break;
                case 15:
                    pwm = Convert.ToInt32(numericUpDown_s15.Value) + pwm;
                    break;
                case 16:
                    pwm = Convert.ToInt32(numericUpDown_s16.Value) + pwm;
                    break;
                case 17:
                    pwm = Convert.ToInt32(numericUpDown_s17.Value) + pwm;
                    break;
                case 18:
                    pwm = Convert.ToInt32(numericUpDown_s18.Value) + pwm;
                    break;
                case 19:
                    pwm = Convert.ToInt32(numericUpDown_s19.Value) + pwm;
                    break;
                case 20:
                    pwm = Convert.ToInt32(numericUpDown_s20.Value) + pwm;
                    break;
                case 21:
                    pwm = Convert.ToInt32(numericUpDown_s21.Value) + pwm;
                    break;
                case 22:
                    pwm = Convert.ToInt32(numericUpDown_s22.Value) + pwm;
                    break;
                case 23:
                    pwm = Convert.ToInt32(numericUpDown_s23.Value) + pwm;
                    break;
                case 24:
                    pwm = Convert.ToInt32(numericUpDown_s24.Value) + pwm;
                    break;
                case 25:
                    pwm = Convert.ToInt32(numericUpDown_s25.Value) + pwm;
                    break;
                case 26:
                    pwm = Convert.ToInt32(numericUpDown_s26.Value) + pwm;
                    break;
                case 27:
                    pwm = Convert.ToInt32(numericUpDown_s27.Value) + pwm;
                    break;
                case 28:
                    pwm = Convert.ToInt32(numericUpDown_s28.Value) + pwm;
                    break;
                case 29:
                    pwm = Convert.ToInt32(numericUpDown_s29.Value) + pwm;
                    break;
                case 30:
                    pwm = Convert.ToInt32(numericUpDown_s30.Value) + pwm;
                    break;
                case 31:
                    pwm = Convert.ToInt32(numericUpDown_s31.Value) + pwm;
                    break;
            }
            return pwm;
        }
        /// <summary>
        /// Reads cell-3 marker text such as " POS3X=120Y=45 POS4X=10Y=7" and queues each checked
        /// channel's panel move to the X and Y found there. It is called from the worker thread, so
        /// the moves go through BeginInvoke.
        /// </summary>
        private void thread_update_position(string s)
        {
            int start = 0;

            int end = 0;

            int end2 = 0;

            int sn = 0;

            int pn = 0;

            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
            {
                string box_value = checkedListBox1.CheckedItems[i].ToString();
                // Searching for "POS3X" cannot match inside "POS13X", because "POS" must be
                // directly followed by the channel digits and "X".
                start = s.IndexOf("POS" + box_value + "X", 0);
                if (start != -1)
                {
                    end = s.IndexOf("Y", start);

                    // X starts after "POS", the channel digits and "X=", and ends at the next "Y".
                    // For "POS3X" at index 1 that is index 1+3+1+2 = 7, so Substring(7, 10-7)
                    // gives "120".
                    sn = Convert.ToInt32(s.Substring(start + 3 + box_value.Length + 2, end - (start + 3 + box_value.Length + 2)));

                    // Y runs from after "Y=" to the next "POS", or to the end of the text for the
                    // last marker. Trim removes the space in front of the next marker or any
                    // trailing whitespace, so the example yields 45.
                    end2 = s.IndexOf("POS", end + 1);
                    if (end2 != -1)
                    {
                        pn = Convert.ToInt32(s.Substring(end + 2, end2 - (end + 2)).Trim());
                    }
                    else
                    {
                        pn = Convert.ToInt32(s.Substring(end + 2).Trim());
                    }
                    Point newpoint = new Point(sn, pn);
                    // sn and pn hold the X and Y here, not a channel number and a position.
                    thread_move_position(Convert.ToInt32(box_value), newpoint);
                }
            }
        }
        /// <summary>
        /// Sets the panel's location. thread_move_position invokes it on the panel's own thread.
        /// </summary>
        public void PanelLocation(Panel pan, System.Drawing.Point value)
        {

            pan.Location = value;

        }
        /// <summary>
        /// Moves the status-bar progress up by 10 on each call and stops adding once it reads
        /// exactly 100.
        /// </summary>
        public void barValue()
        {
            if (toolStripProgressBar1.Value != 100)
            {
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 10;
            }
        }
        /// <summary>
        /// Picks panel t (0 to 31) and queues its move with BeginInvoke, which returns without
        /// waiting for the move. Any other number moves no panel.
        /// </summary>
        private void thread_move_position(int t, Point m)
        {
            switch (t)
            {
                case 0:
                    this.panel0.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel0, m);
                    break;
                case 1:
                    this.panel1.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel1, m);
                    break;
                case 2:
                    this.panel2.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel2, m);
                    break;
                case 3:
                    this.panel3.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel3, m);
                    break;
                case 4:
                    this.panel4.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel4, m);
                    break;
                case 5:
                    this.panel5.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel5, m);
                    break;
                case 6:
                    this.panel6.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel6, m);
                    break;
                case 7:
                    this.panel7.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel7, m);
                    break;
                case 8:
                    this.panel8.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel8, m);
                    break;
                case 9:
                    this.panel9.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel9, m);
                    break;
                case 10:
                    this.panel10.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel10, m);
                    break;
                case 11:
                    this.panel11.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel11, m);
                    break;
                case 12:
                    this.panel12.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel12, m);
                    break;
                case 13:
                    this.panel13.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel13, m);
                    break;
                case 14:
                    this.panel14.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel14, m);
                    break;
                case 15:
                    this.panel15.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel15, m);
                    break;
                case 16:
                    this.panel16.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel16, m);
                    break;
                case 17:
                    this.panel17.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel17, m);
                    break;
                case 18:
                    this.panel18.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel18, m);
                    break;
                case 19:
                    this.panel19.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel19, m);
                    break;
                case 20:
                    this.panel20.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel20, m);
                    break;
                case 21:
                    this.panel21.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel21, m);
                    break;
                case 22:
                    this.panel22.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel22, m);
                    break;
                case 23:
                    this.panel23.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel23, m);
                    break;
                case 24:
                    this.panel24.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel24, m);
                    break;
                case 25:
                    this.panel25.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel25, m);
                    break;
                case 26:
                    this.panel26.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel26, m);
                    break;
                case 27:
                    this.panel27.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel27, m);
                    break;
                case 28:
                    this.panel28.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel28, m);
                    break;
                case 29:
                    this.panel29.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel29, m);
                    break;
                case 30:
                    this.panel30.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel30, m);
                    break;
                case 31:
                    this.panel31.BeginInvoke(new PanelLocationDelegate(PanelLocation), panel31, m);
                    break;
            }
        }
        /// <summary>
        /// Sends the command as ASCII bytes. When s is not open, the command is dropped and nothing
        /// reports it. Encoding.ASCII writes one byte per character, so sl.Length is also the byte
        /// count.
        /// </summary>
        private void go(string sl)
        {
            if (s.IsOpen == true)
            {
                byte[] writeBuffer = Encoding.ASCII.GetBytes(sl);
                s.Write(writeBuffer, 0, sl.Length);
            }
        }
        /// <summary>
        /// When checkBox1 is checked, clicking a row header plays that single row at once on the
        /// window's thread. It follows the same steps as one pass of move_go: move the sliders, add
        /// the offsets, send, optionally move the panels, then sleep.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (checkBox1.Checked)
            {
                if (dataGridView1.Rows.Count > 1)
                {
                    int select = dataGridView1.CurrentRow.Index;
                    try
                    {
                        // No extra space is needed here, because cell 2 already starts with one,
                        // as in " #3 P1500" + " T1000" + "\r\n".
                        string s = dataGridView1.Rows[select].Cells[1].Value.ToString() + dataGridView1.Rows[select].Cells[2].Value.ToString() + "\r\n";
                        // Here the sliders move directly on the window's thread through imed, so
                        // is_step can be cleared right after sending, without Invoke.
                        is_step = true;
                        imed(s);
                        s = bias(s);
                        go(s);
                        is_step = false;
                        if (checkBox3.Checked)
                        {
                            // Uses update_position rather than thread_update_position, because
                            // this handler already runs on the window's thread.
                            update_position(dataGridView1.Rows[select].Cells[3].Value.ToString());
                        }
                        // This sleep blocks the window for the whole step time. The window cannot
                        // repaint or take clicks until it ends.
                        Thread.Sleep(Convert.ToInt16(dataGridView1.Rows[select].Cells[2].Value.ToString().Replace("T", "")));
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Walks the "#n Pm" groups in the same way as bias. Instead of rewriting the text, it
        /// passes each channel and its raw position to update. It returns as soon as no further "#"
        /// is found.
        /// </summary>
        private void imed(string s)
        {
            int start = 0;
            int p_start = 0;
            int end1 = 0;
            int end2 = 0;
            int t = 0;
            int sn = 0;
            int pn = 0;
            while (start != -1)
            {
                start = s.IndexOf("#", start + 1);
                if (start == -1)
                {
                    return;
                }
                p_start = s.IndexOf("P", start + 1);
                end1 = s.IndexOf("S", p_start + 1);
                end2 = s.IndexOf("#", p_start + 1);
                sn = Convert.ToInt32(s.Substring(start + 1, p_start - start - 1).Trim());
                if (end2 == -1)
                {
                    if (end1 == -1)
                    {
                        t = s.IndexOf("T", p_start + 1);
                        pn = Convert.ToInt32(s.Substring(p_start + 1, t - p_start - 1).Trim());
                    }
                    else
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end1 - p_start - 1).Trim());
                    }
                }
                else
                {
                    if (end1 == -1)
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end2 - p_start - 1).Trim());
                    }
                    else
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end1 - p_start - 1).Trim());
                    }
                }
                update(sn, pn);
            }
        }
        /// <summary>
        /// Sets the given slider's value. The value must lie within that slider's Minimum and
        /// Maximum, or TrackBar throws.
        /// </summary>
        public void TrackValue(TrackBar track, int value)
        {
            track.Value = value;
        }
        /// <summary>
        /// Same group walk as imed, but each channel and position goes to update_track. move_go
        /// calls it from the worker thread while is_step is true.
        /// </summary>
        private void imed_track(string s)
        {
            int start = 0;
            int p_start = 0;
            int end1 = 0;
            int end2 = 0;
            int t = 0;
            int sn = 0;
            int pn = 0;
            while (start != -1)
            {
                start = s.IndexOf("#", start + 1);
                if (start == -1)
                {
                    return;
                }
                p_start = s.IndexOf("P", start + 1);
                end1 = s.IndexOf("S", p_start + 1);
                end2 = s.IndexOf("#", p_start + 1);
                sn = Convert.ToInt32(s.Substring(start + 1, p_start - start - 1).Trim());
                if (end2 == -1)
                {
                    if (end1 == -1)
                    {
                        t = s.IndexOf("T", p_start + 1);
                        pn = Convert.ToInt32(s.Substring(p_start + 1, t - p_start - 1).Trim());
                    }
                    else
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end1 - p_start - 1).Trim());
                    }
                }
                else
                {
                    if (end1 == -1)
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end2 - p_start - 1).Trim());
                    }
                    else
                    {
                        pn = Convert.ToInt32(s.Substring(p_start + 1, end1 - p_start - 1).Trim());
                    }
                }
                // update_track is called once per group, in the order the groups appear in the
                // row.
                update_track(sn, pn);
            }
        }
    }

}
