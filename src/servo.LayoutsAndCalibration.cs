/*
 * Lays out, saves and reloads the arrangement of 32 servo panels, saves and reloads per-servo
 * offset and range values as XML through DataSet, sends a bulk erase over the serial port, and
 * posts a servo position whenever an offset changes. Layout files (.rob) hold visibility and panel
 * location per servo, and calibration files (.xml) hold offset, Pmin and Pmax per servo. Both are
 * written and read by column index, so each writer and its reader must keep the same column order.
 * Loading calibration clears imed_post around the 32 control updates, so the offset handlers stay
 * quiet; they send a '#n p' line only when the port is open, is_step is false and imed_post is
 * true. User-facing text is English or Chinese depending on comboBox5's selected item.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Text;

namespace USB_Servo_Control
{
	public partial class servo : Form
	{
		/// <summary>
		/// Resets to the default layout: all 32 panels are placed on a grid and shown, every list
		/// entry is checked, and comboBox4 goes back to its first entry.
		/// </summary>
		private void button26_Click(object sender, EventArgs e)
		{
			// The grid has 7 columns spaced 124 apart from x = 3 and rows spaced 85 apart from y =
			// 3. Index k goes to column k % 7 and row k / 7, so panel 31 lands in column 3 of row
			// 4, at (375, 343).
			Point[] locations = new Point[]
			{
				new Point(3, 3),
				new Point(127, 3),
				new Point(251, 3),
				new Point(375, 3),
				new Point(499, 3),
				new Point(623, 3),
				new Point(747, 3),
				new Point(3, 88),
				new Point(127, 88),
				new Point(251, 88),
				new Point(375, 88),
				new Point(499, 88),
				new Point(623, 88),
				new Point(747, 88),
				new Point(3, 173),
				new Point(127, 173),
				new Point(251, 173),
				new Point(375, 173),
				new Point(499, 173),
				new Point(623, 173),
				new Point(747, 173),
				new Point(3, 258),
				new Point(127, 258),
				new Point(251, 258),
				new Point(375, 258),
				new Point(499, 258),
				new Point(623, 258),
				new Point(747, 258),
				new Point(3, 343),
				new Point(127, 343),
				new Point(251, 343),
				new Point(375, 343)
			};
			this.panel0.Location = locations[0];
			this.panel1.Location = locations[1];
			this.panel2.Location = locations[2];
			this.panel3.Location = locations[3];
			this.panel4.Location = locations[4];
			this.panel5.Location = locations[5];
			this.panel6.Location = locations[6];
			this.panel7.Location = locations[7];
			this.panel8.Location = locations[8];
			this.panel9.Location = locations[9];
			this.panel10.Location = locations[10];
			this.panel11.Location = locations[11];
			this.panel12.Location = locations[12];
			this.panel13.Location = locations[13];
			this.panel14.Location = locations[14];
			this.panel15.Location = locations[15];
			this.panel16.Location = locations[16];
			this.panel17.Location = locations[17];
			this.panel18.Location = locations[18];
			this.panel19.Location = locations[19];
			this.panel20.Location = locations[20];
			this.panel21.Location = locations[21];
			this.panel22.Location = locations[22];
			this.panel23.Location = locations[23];
			this.panel24.Location = locations[24];
			this.panel25.Location = locations[25];
			this.panel26.Location = locations[26];
			this.panel27.Location = locations[27];
			this.panel28.Location = locations[28];
			this.panel29.Location = locations[29];
			this.panel30.Location = locations[30];
			this.panel31.Location = locations[31];
			this.panel0.Visible = true;
			this.panel1.Visible = true;
			this.panel2.Visible = true;
			this.panel3.Visible = true;
			this.panel4.Visible = true;
			this.panel5.Visible = true;
			this.panel6.Visible = true;
			this.panel7.Visible = true;
			this.panel8.Visible = true;
			this.panel9.Visible = true;
			this.panel10.Visible = true;
			this.panel11.Visible = true;
			this.panel12.Visible = true;
			this.panel13.Visible = true;
			this.panel14.Visible = true;
			this.panel15.Visible = true;
			this.panel16.Visible = true;
			this.panel17.Visible = true;
			this.panel18.Visible = true;
			this.panel19.Visible = true;
			this.panel20.Visible = true;
			this.panel21.Visible = true;
			this.panel22.Visible = true;
			this.panel23.Visible = true;
			this.panel24.Visible = true;
			this.panel25.Visible = true;
			this.panel26.Visible = true;
			this.panel27.Visible = true;
			this.panel28.Visible = true;
			this.panel29.Visible = true;
			this.panel30.Visible = true;
			this.panel31.Visible = true;
			// Assumes checkedListBox1 holds at least 32 items, because SetItemChecked throws
			// ArgumentOutOfRangeException for a missing index.
			for (int i = 0; i < 32; i++)
			{
				this.checkedListBox1.SetItemChecked(i, true);
			}
			// If this changes the index, comboBox4_SelectedIndexChanged runs. It loads nothing
			// when the first entry is empty or is the placeholder it checks for.
			this.comboBox4.SelectedIndex = 0;
		}

		/// <summary>
		/// Saves the current layout as a .rob XML file with one row per servo. ID and NUM both hold
		/// the index, Visial holds "1" or "0" for the checked state, and position_x and position_y
		/// hold the panel location. comboBox4_SelectedIndexChanged reads columns 2, 3 and 4 back by
		/// index.
		/// </summary>
		private void button27_Click(object sender, EventArgs e)
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("ID");
			dataTable.Columns.Add("NUM");
			dataTable.Columns.Add("Visial");
			dataTable.Columns.Add("position_x");
			dataTable.Columns.Add("position_y");
			DataSet dataSet = new DataSet();
			for (int i = 0; i < 32; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				dataTable.Rows.Add(dataRow);
				dataTable.Rows[i][0] = i.ToString();
				dataTable.Rows[i][1] = i.ToString();
				// Matching is by item text, so the list items must read "0" to "31". Each
				// non-matching checked item writes "0", and a match overwrites it with "1" and
				// stops. For example, with "3" and "5" checked and i = 5, the cell gets "0" and
				// then "1". With no checked items the loop never runs and the cell stays unset.
				for (int j = 0; j < this.checkedListBox1.CheckedItems.Count; j++)
				{
					if (this.checkedListBox1.CheckedItems[j].ToString() == Convert.ToString(i))
					{
						dataTable.Rows[i][2] = "1";
						break;
					}
					dataTable.Rows[i][2] = "0";
				}
				// get_position returns (0, 0) for indexes outside the range, but i here is always
				// 0 to 31.
				Point position = this.get_position(i);
				dataTable.Rows[i][3] = position.X.ToString();
				dataTable.Rows[i][4] = position.Y.ToString();
			}
			dataSet.Tables.Add(dataTable);
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "ROB files(*.rob)|*.rob";
			saveFileDialog.FilterIndex = 0;
			saveFileDialog.RestoreDirectory = true;
			if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
			{
				saveFileDialog.Title = "Save the file to";
			}
			else
			{
				saveFileDialog.Title = "保存文件到";
			}
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// An empty name shows a prompt and returns before the layout list below is
				// refreshed.
				if (saveFileDialog.FileName.Trim() == "")
				{
					if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
					{
						MessageBox.Show("Please enter a filename to save！", "System prompt");
					}
					else
					{
						MessageBox.Show("请输入要保存的文件名", "提示");
					}
					return;
				}
				else
				{
					dataSet.WriteXml(saveFileDialog.FileName.Trim());
					if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
					{
						MessageBox.Show("Save success！", "System prompt");
					}
					else
					{
						MessageBox.Show("保存成功！", "系统提示");
					}
				}
			}
			// Reached after a save or a cancelled dialog. The list is rebuilt through list_layouts
			// and the first entry is reselected, which can raise comboBox4_SelectedIndexChanged.
			this.comboBox4.Items.Clear();
			this.list_layouts();
			this.comboBox4.SelectedIndex = 0;
		}

		/// <summary>
		/// Maps a servo index to its panel's Location. Any index outside 0 to 31 falls through the
		/// switch and returns the initial (0, 0).
		/// </summary>
		private Point get_position(int i)
		{
			Point result = new Point(0, 0);
			switch (i)
			{
			case 0:
				result = this.panel0.Location;
				break;
			case 1:
				result = this.panel1.Location;
				break;
			case 2:
				result = this.panel2.Location;
				break;
			case 3:
				result = this.panel3.Location;
				break;
			case 4:
				result = this.panel4.Location;
				break;
			case 5:
				result = this.panel5.Location;
				break;
			case 6:
				result = this.panel6.Location;
				break;
			case 7:
				result = this.panel7.Location;
				break;
			case 8:
				result = this.panel8.Location;
				break;
			case 9:
				result = this.panel9.Location;
				break;
			case 10:
				result = this.panel10.Location;
				break;
			case 11:
				result = this.panel11.Location;
				break;
			case 12:
				result = this.panel12.Location;
				break;
			case 13:
				result = this.panel13.Location;
				break;
			case 14:
				result = this.panel14.Location;
				break;
			case 15:
				result = this.panel15.Location;
				break;
			case 16:
				result = this.panel16.Location;
				break;
			case 17:
				result = this.panel17.Location;
				break;
			case 18:
				result = this.panel18.Location;
				break;
			case 19:
				result = this.panel19.Location;
				break;
			case 20:
				result = this.panel20.Location;
				break;
			case 21:
				result = this.panel21.Location;
				break;
			case 22:
				result = this.panel22.Location;
				break;
			case 23:
				result = this.panel23.Location;
				break;
			case 24:
				result = this.panel24.Location;
				break;
			case 25:
				result = this.panel25.Location;
				break;
			case 26:
				result = this.panel26.Location;
				break;
			case 27:
				result = this.panel27.Location;
				break;
			case 28:
				result = this.panel28.Location;
				break;
			case 29:
				result = this.panel29.Location;
				break;
			case 30:
				result = this.panel30.Location;
				break;
			case 31:
				result = this.panel31.Location;
				break;
			}
			return result;
		}

		private void comboBox4_Move(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Stores the cursor position in screen coordinates in pt when the mouse is pressed on
		/// comboBox4.
		/// </summary>
		private void comboBox4_MouseDown(object sender, MouseEventArgs e)
		{
			this.pt = Cursor.Position;
		}

		private void comboBox4_MouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Applies the saved layout named by the selected entry, read from the application's
		/// startup folder. Row i sets list item i's check state and passes the stored point to
		/// move_position.
		/// </summary>
		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The empty entry and the placeholder are skipped, so selecting them leaves the
			// current layout as it is.
			if (this.comboBox4.SelectedItem.ToString() != "" && this.comboBox4.SelectedItem.ToString() != "-选择-")
			{
				DataSet dataSet = new DataSet();
				Point pos = new Point(0, 0);
				// The file must hold at least 32 rows with integer text in columns 3 and 4.
				// Otherwise the row indexing or Convert.ToInt32 throws, and nothing in this method
				// catches it.
				dataSet.ReadXml(Application.StartupPath + "\\" + this.comboBox4.SelectedItem);
				for (int i = 0; i < 32; i++)
				{
					if (dataSet.Tables[0].Rows[i][2].ToString() == "1")
					{
						this.checkedListBox1.SetItemChecked(i, true);
					}
					else
					{
						this.checkedListBox1.SetItemChecked(i, false);
					}
					pos.X = Convert.ToInt32(dataSet.Tables[0].Rows[i][3].ToString());
					pos.Y = Convert.ToInt32(dataSet.Tables[0].Rows[i][4].ToString());
					this.move_position(i, pos);
				}
			}
		}

		/// <summary>
		/// Erases by writing 2048 "EEW" commands whose numbers run 0, 32, …, 65504, each followed
		/// by 32 copies of 63.
		/// </summary>
		private void button28_Click(object sender, EventArgs e)
		{
			if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
			{
				MessageBox.Show("Erasure need a long time about 1 minutes, please wait for a while！", "System prompt");
			}
			else
			{
				MessageBox.Show("擦除需要较长的时间大约1分钟,请多等一会！");
			}
			// The wait notice above appears even when this check fails and nothing is sent.
			if (this.con == 1 && this.s.IsOpen)
			{
				for (int i = 0; i < 65535; i += 32)
				{
					string text = string.Concat(new object[]
					{
						"EEW -",
						i,
						",63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63,63"
					});
					text += "\r\n";
					byte[] bytes = Encoding.ASCII.GetBytes(text);
					// The byte count comes from text.Length, which equals the encoded length
					// because the command is pure ASCII.
					this.s.Write(bytes, 0, text.Length);
					// Progress is reported as i of 65535, so its last value is 65504 rather than
					// the full 65535.
					this.ShowProgress(i, 65535);
					// This runs on the UI thread, so the form does not respond until the loop
					// ends. 2048 pauses of 20 ms add about 41 s before counting write time.
					Thread.Sleep(20);
				}
				if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
				{
					MessageBox.Show("Erase finish！", "System prompt");
				}
				else
				{
					MessageBox.Show("擦除完成！");
				}
			}
		}

		/// <summary>
		/// Clicking a panel raises it above overlapping sibling panels. The handlers for panels 1
		/// to 31 below do the same for their own panel.
		/// </summary>
		private void panel0_Click(object sender, EventArgs e)
		{
			this.panel0.BringToFront();
		}

		private void panel1_Click(object sender, EventArgs e)
		{
			this.panel1.BringToFront();
		}

		private void panel2_Click(object sender, EventArgs e)
		{
			this.panel2.BringToFront();
		}

		private void panel3_Click(object sender, EventArgs e)
		{
			this.panel3.BringToFront();
		}

		private void panel4_Click(object sender, EventArgs e)
		{
			this.panel4.BringToFront();
		}

		private void panel5_Click(object sender, EventArgs e)
		{
			this.panel5.BringToFront();
		}

		private void panel6_Click(object sender, EventArgs e)
		{
			this.panel6.BringToFront();
		}

		private void panel7_Click(object sender, EventArgs e)
		{
			this.panel7.BringToFront();
		}

		private void panel8_Click(object sender, EventArgs e)
		{
			this.panel8.BringToFront();
		}

		private void panel9_Click(object sender, EventArgs e)
		{
			this.panel9.BringToFront();
		}

		private void panel10_Click(object sender, EventArgs e)
		{
			this.panel10.BringToFront();
		}

		private void panel11_Click(object sender, EventArgs e)
		{
			this.panel11.BringToFront();
		}

		private void panel12_Click(object sender, EventArgs e)
		{
			this.panel12.BringToFront();
		}

		private void panel13_Click(object sender, EventArgs e)
		{
			this.panel13.BringToFront();
		}

		private void panel14_Click(object sender, EventArgs e)
		{
			this.panel14.BringToFront();
		}

		private void panel15_Click(object sender, EventArgs e)
		{
			this.panel15.BringToFront();
		}

		private void panel16_Click(object sender, EventArgs e)
		{
			this.panel16.BringToFront();
		}

		private void panel17_Click(object sender, EventArgs e)
		{
			this.panel17.BringToFront();
		}

		private void panel18_Click(object sender, EventArgs e)
		{
			this.panel18.BringToFront();
		}

		private void panel19_Click(object sender, EventArgs e)
		{
			this.panel19.BringToFront();
		}

		private void panel20_Click(object sender, EventArgs e)
		{
			this.panel20.BringToFront();
		}

		private void panel21_Click(object sender, EventArgs e)
		{
			this.panel21.BringToFront();
		}

		private void panel22_Click(object sender, EventArgs e)
		{
			this.panel22.BringToFront();
		}

		private void panel23_Click(object sender, EventArgs e)
		{
			this.panel23.BringToFront();
		}

		private void panel24_Click(object sender, EventArgs e)
		{
			this.panel24.BringToFront();
		}

		private void panel25_Click(object sender, EventArgs e)
		{
			this.panel25.BringToFront();
		}

		private void panel26_Click(object sender, EventArgs e)
		{
			this.panel26.BringToFront();
		}

		private void panel27_Click(object sender, EventArgs e)
		{
			this.panel27.BringToFront();
		}

		private void panel28_Click(object sender, EventArgs e)
		{
			this.panel28.BringToFront();
		}

		private void panel29_Click(object sender, EventArgs e)
		{
			this.panel29.BringToFront();
		}

		private void panel30_Click(object sender, EventArgs e)
		{
			this.panel30.BringToFront();
		}

		private void panel31_Click(object sender, EventArgs e)
		{
			this.panel31.BringToFront();
		}

		private void panel33_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Loads offset and range values for every servo from a calibration XML file in the layout
		/// button32_Click writes.
		/// </summary>
		private void button29_Click(object sender, EventArgs e)
		{
			// Only a file chosen with OK is read.
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK && this.openFileDialog1.FileName != "")
			{
				DataSet dataSet = new DataSet();
				// ReadXml runs before imed_post is cleared and outside the try block, so a file it
				// cannot parse throws from here with posting unchanged.
				dataSet.ReadXml(this.openFileDialog1.FileName);
				// Cleared so that offset changes made through set_bias do not each post a '#n p'
				// line to the port, which could mean up to 32 moves during one load.
				this.imed_post = false;
				try
				{
					for (int i = 0; i < 32; i++)
					{
						// Column 1 is Bias and columns 2 and 3 are Pmin and Pmax, the order
						// button32_Click writes. A file with fewer than 32 rows, or another kind of
						// file, stops the loop with its error shown, and posting is turned back on.
						this.set_bias(i, Convert.ToInt32(dataSet.Tables[0].Rows[i][1]));
						// set_range puts Pmin into mask_x_i and Pmax into mask_d_i.
						this.set_range(i, Convert.ToInt32(dataSet.Tables[0].Rows[i][2]), Convert.ToInt32(dataSet.Tables[0].Rows[i][3]));
					}
				}
				catch (Exception er)
				{
					MessageBox.Show(er.Message);
				}
				this.imed_post = true;
			}
		}

		/// <summary>
		/// This sets the offset control for servo num and returns bias unchanged. A num outside 0 to
		/// 31 changes nothing. NumericUpDown.Value throws ArgumentOutOfRangeException when bias lies
		/// outside the control's Minimum and Maximum.
		/// </summary>
		private int set_bias(int num, int bias)
		{
			// Setting Value raises the control's ValueChanged handler only when the value actually
			// differs. For servos 0 to 10 that handler can post a position unless imed_post is
			// false.
			switch (num)
			{
			case 0:
				this.numericUpDown_s0.Value = bias;
				break;
			case 1:
				this.numericUpDown_s1.Value = bias;
				break;
			case 2:
				this.numericUpDown_s2.Value = bias;
				break;
			case 3:
				this.numericUpDown_s3.Value = bias;
				break;
			case 4:
				this.numericUpDown_s4.Value = bias;
				break;
			case 5:
				this.numericUpDown_s5.Value = bias;
				break;
			case 6:
				this.numericUpDown_s6.Value = bias;
				break;
			case 7:
				this.numericUpDown_s7.Value = bias;
				break;
			case 8:
				this.numericUpDown_s8.Value = bias;
				break;
			case 9:
				this.numericUpDown_s9.Value = bias;
				break;
			case 10:
				this.numericUpDown_s10.Value = bias;
				break;
			case 11:
				this.numericUpDown_s11.Value = bias;
				break;
			case 12:
				this.numericUpDown_s12.Value = bias;
				break;
			case 13:
				this.numericUpDown_s13.Value = bias;
				break;
			case 14:
				this.numericUpDown_s14.Value = bias;
				break;
			case 15:
				this.numericUpDown_s15.Value = bias;
				break;
			case 16:
				this.numericUpDown_s16.Value = bias;
				break;
			case 17:
				this.numericUpDown_s17.Value = bias;
				break;
			case 18:
				this.numericUpDown_s18.Value = bias;
				break;
			case 19:
				this.numericUpDown_s19.Value = bias;
				break;
			case 20:
				this.numericUpDown_s20.Value = bias;
				break;
			case 21:
				this.numericUpDown_s21.Value = bias;
				break;
			case 22:
				this.numericUpDown_s22.Value = bias;
				break;
			case 23:
				this.numericUpDown_s23.Value = bias;
				break;
			case 24:
				this.numericUpDown_s24.Value = bias;
				break;
			case 25:
				this.numericUpDown_s25.Value = bias;
				break;
			case 26:
				this.numericUpDown_s26.Value = bias;
				break;
			case 27:
				this.numericUpDown_s27.Value = bias;
				break;
			case 28:
				this.numericUpDown_s28.Value = bias;
				break;
			case 29:
				this.numericUpDown_s29.Value = bias;
				break;
			case 30:
				this.numericUpDown_s30.Value = bias;
				break;
			case 31:
				this.numericUpDown_s31.Value = bias;
				break;
			}
			return bias;
		}

		/// <summary>
		/// Writes x as text into mask_x_num and d into mask_d_num; button29_Click passes Pmin as x
		/// and Pmax as d. A num outside 0 to 31 changes nothing.
		/// </summary>
		private void set_range(int num, int x, int d)
		{
			switch (num)
			{
			case 0:
				this.mask_x_0.Text = x.ToString();
				this.mask_d_0.Text = d.ToString();
				break;
			case 1:
				this.mask_x_1.Text = x.ToString();
				this.mask_d_1.Text = d.ToString();
				break;
			case 2:
				this.mask_x_2.Text = x.ToString();
				this.mask_d_2.Text = d.ToString();
				break;
			case 3:
				this.mask_x_3.Text = x.ToString();
				this.mask_d_3.Text = d.ToString();
				break;
			case 4:
				this.mask_x_4.Text = x.ToString();
				this.mask_d_4.Text = d.ToString();
				break;
			case 5:
				this.mask_x_5.Text = x.ToString();
				this.mask_d_5.Text = d.ToString();
				break;
			case 6:
				this.mask_x_6.Text = x.ToString();
				this.mask_d_6.Text = d.ToString();
				break;
			case 7:
				this.mask_x_7.Text = x.ToString();
				this.mask_d_7.Text = d.ToString();
				break;
			case 8:
				this.mask_x_8.Text = x.ToString();
				this.mask_d_8.Text = d.ToString();
				break;
			case 9:
				this.mask_x_9.Text = x.ToString();
				this.mask_d_9.Text = d.ToString();
				break;
			case 10:
				this.mask_x_10.Text = x.ToString();
				this.mask_d_10.Text = d.ToString();
				break;
			case 11:
				this.mask_x_11.Text = x.ToString();
				this.mask_d_11.Text = d.ToString();
				break;
			case 12:
				this.mask_x_12.Text = x.ToString();
				this.mask_d_12.Text = d.ToString();
				break;
			case 13:
				this.mask_x_13.Text = x.ToString();
				this.mask_d_13.Text = d.ToString();
				break;
			case 14:
				this.mask_x_14.Text = x.ToString();
				this.mask_d_14.Text = d.ToString();
				break;
			case 15:
				this.mask_x_15.Text = x.ToString();
				this.mask_d_15.Text = d.ToString();
				break;
			case 16:
				this.mask_x_16.Text = x.ToString();
				this.mask_d_16.Text = d.ToString();
				break;
			case 17:
				this.mask_x_17.Text = x.ToString();
				this.mask_d_17.Text = d.ToString();
				break;
			case 18:
				this.mask_x_18.Text = x.ToString();
				this.mask_d_18.Text = d.ToString();
				break;
			case 19:
				this.mask_x_19.Text = x.ToString();
				this.mask_d_19.Text = d.ToString();
				break;
			case 20:
				this.mask_x_20.Text = x.ToString();
				this.mask_d_20.Text = d.ToString();
				break;
			case 21:
				this.mask_x_21.Text = x.ToString();
				this.mask_d_21.Text = d.ToString();
				break;
			case 22:
				this.mask_x_22.Text = x.ToString();
				this.mask_d_22.Text = d.ToString();
				break;
			case 23:
				this.mask_x_23.Text = x.ToString();
				this.mask_d_23.Text = d.ToString();
				break;
			case 24:
				this.mask_x_24.Text = x.ToString();
				this.mask_d_24.Text = d.ToString();
				break;
			case 25:
				this.mask_x_25.Text = x.ToString();
				this.mask_d_25.Text = d.ToString();
				break;
			case 26:
				this.mask_x_26.Text = x.ToString();
				this.mask_d_26.Text = d.ToString();
				break;
			case 27:
				this.mask_x_27.Text = x.ToString();
				this.mask_d_27.Text = d.ToString();
				break;
			case 28:
				this.mask_x_28.Text = x.ToString();
				this.mask_d_28.Text = d.ToString();
				break;
			case 29:
				this.mask_x_29.Text = x.ToString();
				this.mask_d_29.Text = d.ToString();
				break;
			case 30:
				this.mask_x_30.Text = x.ToString();
				this.mask_d_30.Text = d.ToString();
				break;
			case 31:
				this.mask_x_31.Text = x.ToString();
				this.mask_d_31.Text = d.ToString();
				break;
			}
		}

		/// <summary>
		/// This sets mask to 1 if either range box of any servo is enabled, and to 0 when none is.
		/// </summary>
		private void mask_choice()
		{
			// Reset first. The checks below can only raise mask to 1, so without this a 1 left
			// from an earlier call would stick.
			this.mask = 0;
			if (this.mask_x_0.Enabled || this.mask_d_0.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_1.Enabled || this.mask_d_1.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_2.Enabled || this.mask_d_2.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_3.Enabled || this.mask_d_3.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_4.Enabled || this.mask_d_4.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_5.Enabled || this.mask_d_5.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_6.Enabled || this.mask_d_6.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_7.Enabled || this.mask_d_7.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_8.Enabled || this.mask_d_8.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_9.Enabled || this.mask_d_9.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_10.Enabled || this.mask_d_10.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_11.Enabled || this.mask_d_11.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_12.Enabled || this.mask_d_12.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_13.Enabled || this.mask_d_13.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_14.Enabled || this.mask_d_14.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_15.Enabled || this.mask_d_15.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_16.Enabled || this.mask_d_16.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_17.Enabled || this.mask_d_17.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_18.Enabled || this.mask_d_18.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_19.Enabled || this.mask_d_19.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_20.Enabled || this.mask_d_20.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_21.Enabled || this.mask_d_21.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_22.Enabled || this.mask_d_22.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_23.Enabled || this.mask_d_23.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_24.Enabled || this.mask_d_24.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_25.Enabled || this.mask_d_25.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_26.Enabled || this.mask_d_26.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_27.Enabled || this.mask_d_27.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_28.Enabled || this.mask_d_28.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_29.Enabled || this.mask_d_29.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_30.Enabled || this.mask_d_30.Enabled)
			{
				this.mask = 1;
			}
			if (this.mask_x_31.Enabled || this.mask_d_31.Enabled)
			{
				this.mask = 1;
			}
		}

		/// <summary>
		/// Saves offset, Pmin and Pmax for all 32 servos to an XML file, but only when mask_choice
		/// finds every range box disabled. Otherwise it shows a message instead.
		/// </summary>
		private void button32_Click(object sender, EventArgs e)
		{
			this.mask_choice();
			if (this.mask == 0)
			{
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add("ID");
				dataTable.Columns.Add("Bias");
				dataTable.Columns.Add("Pmin");
				dataTable.Columns.Add("Pmax");
				DataSet dataSet = new DataSet();
				for (int i = 0; i < 32; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataTable.Rows.Add(dataRow);
					// Cells 0 to 3 hold ID, Bias, Pmin and Pmax, the order button29_Click reads
					// back.
					dataTable.Rows[i][0] = i;
					dataTable.Rows[i][1] = this.get_bias(i);
					dataTable.Rows[i][2] = this.get_pmin(i);
					dataTable.Rows[i][3] = this.get_pmax(i);
					// Progress runs from 1 of 32 to 32 of 32 as the rows fill.
					this.ShowProgress(i + 1, 32);
				}
				dataSet.Tables.Add(dataTable);
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "XML files(*.xml)|*.xml";
				saveFileDialog.FilterIndex = 0;
				saveFileDialog.RestoreDirectory = true;
				if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
				{
					saveFileDialog.Title = "Save the file to";
				}
				else
				{
					saveFileDialog.Title = "保存文件到";
				}
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// A blank name only shows a prompt. Nothing else follows in this method, so no
					// early return is needed here.
					if (saveFileDialog.FileName.Trim() == "")
					{
						if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
						{
							MessageBox.Show("Please enter a filename to save！", "System prompt");
						}
						else
						{
							MessageBox.Show("请输入要保存的文件名", "提示");
						}
					}
					else
					{
						dataSet.WriteXml(saveFileDialog.FileName.Trim());
						if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
						{
							MessageBox.Show("Save success！", "System prompt");
						}
						else
						{
							MessageBox.Show("保存成功！", "系统提示");
						}
						// Progress is reset to 0 only after a successful save; a cancelled dialog
						// leaves it at 32 of 32.
						this.ShowProgress(0, 1);
					}
				}
			}
			else if (this.comboBox5.SelectedItem.ToString() == "ENGLISH")
			{
				MessageBox.Show("The range of P value is not set", "System prompt");
			}
			else
			{
				MessageBox.Show("P值范围还未设置", "系统提示");
			}
		}

		/// <summary>
		/// Builds the position command '#0 p n', where n is the track bar value plus the offset.
		/// For example, trackBar0 at 1500 with an offset of -20 gives '#0 p 1480'. textBox1 always
		/// shows the last command, even when it is not sent.
		/// </summary>
		private void numericUpDown_s0_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#0 p " + Convert.ToString(this.trackBar0.Value + this.numericUpDown_s0.Value) + "\r\n";
			// is_step and imed_post both gate sending. imed_post is false while button29_Click is
			// loading a file.
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				// The text length equals the byte count because the command is pure ASCII.
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		/// <summary>
		/// Same command for servo 1, built from trackBar1 and numericUpDown_s1. The handlers for
		/// servos 2 to 10 below follow the same pattern with their own number, track bar and offset
		/// control.
		/// </summary>
		private void numericUpDown_s1_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#1 p " + Convert.ToString(this.trackBar1.Value + this.numericUpDown_s1.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s2_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#2 p " + Convert.ToString(this.trackBar2.Value + this.numericUpDown_s2.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s3_ValueChanged(object sender, EventArgs e)
		{
			// For servo 3 the command is built from trackBar3 plus numericUpDown_s3 under the same
			// three sending conditions.
			this.textBox1.Text = "#3 p " + Convert.ToString(this.trackBar3.Value + this.numericUpDown_s3.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s4_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#4 p " + Convert.ToString(this.trackBar4.Value + this.numericUpDown_s4.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s5_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#5 p " + Convert.ToString(this.trackBar5.Value + this.numericUpDown_s5.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s6_ValueChanged(object sender, EventArgs e)
		{
			// For servo 6, an offset of 0 sends the track bar value unchanged.
			this.textBox1.Text = "#6 p " + Convert.ToString(this.trackBar6.Value + this.numericUpDown_s6.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s7_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#7 p " + Convert.ToString(this.trackBar7.Value + this.numericUpDown_s7.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s8_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#8 p " + Convert.ToString(this.trackBar8.Value + this.numericUpDown_s8.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		private void numericUpDown_s9_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#9 p " + Convert.ToString(this.trackBar9.Value + this.numericUpDown_s9.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}

		/// <summary>
		/// A two-digit servo number makes the command one character longer. For example, '#10 p
		/// 1500' plus CR LF is 12 characters, so 12 bytes are written.
		/// </summary>
		private void numericUpDown_s10_ValueChanged(object sender, EventArgs e)
		{
			this.textBox1.Text = "#10 p " + Convert.ToString(this.trackBar10.Value + this.numericUpDown_s10.Value) + "\r\n";
			if (this.s.IsOpen && !this.is_step && this.imed_post)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(this.textBox1.Text);
				this.s.Write(bytes, 0, this.textBox1.Text.Length);
			}
		}
	}
}
