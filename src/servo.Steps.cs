/*
 * Event handlers and helpers for a form that drives 32 servo channels, numbered 0 to 31. PLAY
 * resets every channel's position to 1500. It then builds one text command from each channel's
 * track bar plus its s offset and writes it to the serial port s. DODAJ and WSTAW append or insert
 * dataGridView1 rows built from the channels checked in checkedListBox1. Each row records a P
 * value from track, a T value from numericUpDown_setp, and the screen location of that channel's
 * panel. update_position reads such a location string back and moves the panels through
 * move_position. position and move_position both map channel numbers to panel0..panel31.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace USB_Servo_Control
{
	public partial class servo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resets all 32 channels to 1500 before the command text is built, so every value sent is
		/// 1500 plus that channel's s offset. For example, numericUpDown_s5 at -20 produces the
		/// entry "#5 p1480".
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{//PLAY
			//dodatkowo przywraca pozycję startową. 
			trackBar0.Value = 1500;
			numericUpDown_p0.Value = 1500;

			trackBar1.Value = 1500;
			numericUpDown_p1.Value = 1500;

			trackBar2.Value = 1500;
			numericUpDown_p2.Value = 1500;

			trackBar3.Value = 1500;
			numericUpDown_p3.Value = 1500;

			trackBar4.Value = 1500;
			numericUpDown_p4.Value = 1500;

			trackBar5.Value = 1500;
			numericUpDown_p5.Value = 1500;

			trackBar6.Value = 1500;
			numericUpDown_p6.Value = 1500;

			trackBar7.Value = 1500;
			numericUpDown_p7.Value = 1500;

			trackBar8.Value = 1500;
			numericUpDown_p8.Value = 1500;

			trackBar9.Value = 1500;
			numericUpDown_p9.Value = 1500;

			trackBar10.Value = 1500;
			numericUpDown_p10.Value = 1500;

			trackBar11.Value = 1500;
			numericUpDown_p11.Value = 1500;

			trackBar12.Value = 1500;
			numericUpDown_p12.Value = 1500;
			
			trackBar13.Value = 1500;
			numericUpDown_p13.Value = 1500;
            
			trackBar14.Value = 1500;
			numericUpDown_p14.Value = 1500;
            
			trackBar15.Value = 1500;
			numericUpDown_p15.Value = 1500;
            
			trackBar16.Value = 1500;
			numericUpDown_p16.Value = 1500;
            
			trackBar17.Value = 1500;
			numericUpDown_p17.Value = 1500;
            
			trackBar18.Value = 1500;
			numericUpDown_p18.Value = 1500;
            
			trackBar19.Value = 1500;
			numericUpDown_p19.Value = 1500;

			trackBar20.Value = 1500;
			numericUpDown_p20.Value = 1500;
            
			trackBar21.Value = 1500;
			numericUpDown_p21.Value = 1500;
            
			trackBar22.Value = 1500;
			numericUpDown_p22.Value = 1500;
            
			trackBar23.Value = 1500;
			numericUpDown_p23.Value = 1500;
            
			trackBar24.Value = 1500;
			numericUpDown_p24.Value = 1500;

			trackBar25.Value = 1500;
			numericUpDown_p25.Value = 1500;
            
			trackBar26.Value = 1500;
			numericUpDown_p26.Value = 1500;
            
			trackBar27.Value = 1500;
			numericUpDown_p27.Value = 1500;
            
			trackBar28.Value = 1500;
			numericUpDown_p28.Value = 1500;
            
			trackBar29.Value = 1500;
			numericUpDown_p29.Value = 1500;
            
			trackBar30.Value = 1500;
			numericUpDown_p30.Value = 1500;
            
			trackBar31.Value = 1500;
			numericUpDown_p31.Value = 1500;
            
			

			// The first assignment replaces whatever textBox1 held, and the following lines append
			// to it, so the box ends up holding only this one command. The int track value plus
			// the decimal offset is a decimal, and it is converted to text.
			textBox1.Text = "#0 p"+Convert.ToString(trackBar0.Value + numericUpDown_s0.Value);
			textBox1.Text += " #1 p" + Convert.ToString(trackBar1.Value + numericUpDown_s1.Value); 
			textBox1.Text += " #2 p" + Convert.ToString(trackBar2.Value + numericUpDown_s2.Value);
			textBox1.Text += " #3 p" + Convert.ToString(trackBar3.Value + numericUpDown_s3.Value);
			textBox1.Text += " #4 p" + Convert.ToString(trackBar4.Value + numericUpDown_s4.Value);
			textBox1.Text += " #5 p" + Convert.ToString(trackBar5.Value + numericUpDown_s5.Value);
			textBox1.Text += " #6 p" + Convert.ToString(trackBar6.Value + numericUpDown_s6.Value);
			textBox1.Text += " #7 p" + Convert.ToString(trackBar7.Value + numericUpDown_s7.Value);
			textBox1.Text += " #8 p" + Convert.ToString(trackBar8.Value + numericUpDown_s8.Value);
			textBox1.Text += " #9 p" + Convert.ToString(trackBar9.Value + numericUpDown_s9.Value);
			textBox1.Text += " #10 p" + Convert.ToString(trackBar10.Value + numericUpDown_s10.Value);
			textBox1.Text += " #11 p" + Convert.ToString(trackBar11.Value + numericUpDown_s11.Value); 
			textBox1.Text += " #12 p" + Convert.ToString(trackBar12.Value + numericUpDown_s12.Value);
			textBox1.Text += " #13 p" + Convert.ToString(trackBar13.Value + numericUpDown_s13.Value);
			textBox1.Text += " #14 p" + Convert.ToString(trackBar14.Value + numericUpDown_s14.Value);
			textBox1.Text += " #15 p" + Convert.ToString(trackBar15.Value + numericUpDown_s15.Value);
			textBox1.Text += " #16 p" + Convert.ToString(trackBar16.Value + numericUpDown_s16.Value);
			textBox1.Text += " #17 p" + Convert.ToString(trackBar17.Value + numericUpDown_s17.Value);
			textBox1.Text += " #18 p" + Convert.ToString(trackBar18.Value + numericUpDown_s18.Value);
			textBox1.Text += " #19 p" + Convert.ToString(trackBar19.Value + numericUpDown_s19.Value);
			textBox1.Text += " #20 p" + Convert.ToString(trackBar20.Value + numericUpDown_s20.Value);
			textBox1.Text += " #21 p" + Convert.ToString(trackBar21.Value + numericUpDown_s21.Value); 
			textBox1.Text += " #22 p" + Convert.ToString(trackBar22.Value + numericUpDown_s22.Value);
			textBox1.Text += " #23 p" + Convert.ToString(trackBar23.Value + numericUpDown_s23.Value);
			textBox1.Text += " #24 p" + Convert.ToString(trackBar24.Value + numericUpDown_s24.Value);
			textBox1.Text += " #25 p" + Convert.ToString(trackBar25.Value + numericUpDown_s25.Value);
			textBox1.Text += " #26 p" + Convert.ToString(trackBar26.Value + numericUpDown_s26.Value);
			textBox1.Text += " #27 p" + Convert.ToString(trackBar27.Value + numericUpDown_s27.Value);
			textBox1.Text += " #28 p" + Convert.ToString(trackBar28.Value + numericUpDown_s28.Value);
			textBox1.Text += " #29 p" + Convert.ToString(trackBar29.Value + numericUpDown_s29.Value);
			textBox1.Text += " #30 p" + Convert.ToString(trackBar30.Value + numericUpDown_s30.Value);
			textBox1.Text += " #31 p" + Convert.ToString(trackBar31.Value + numericUpDown_s31.Value); 

			// CRLF ends the command, and it is part of what gets written to the port.
			textBox1.Text += "\r\n";



			// The command is always shown in textBox1, but it is sent only when the port is open
			// and is_step is false.
			if (s.IsOpen)
			{
				if (is_step == false)
				{
					//send string
					byte[] bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
					// The byte count is taken from the text length. ASCII encoding turns each char
					// into exactly one byte, so the two counts match.
					s.Write(bytes, 0, textBox1.Text.Length);
				}
			}

		}

		/// <summary>
		/// Zeroing every s offset means the next PLAY sends exactly p1500 for all channels. Each s
		/// control's range must include 0, or the assignment throws.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{//AJUSTUJ
		//Ustawia wartość SPEED na zero
			numericUpDown_s0.Value = 0;
            numericUpDown_s1.Value = 0;
            numericUpDown_s2.Value = 0;
            numericUpDown_s3.Value = 0;
            numericUpDown_s4.Value = 0;
            numericUpDown_s5.Value = 0;
            numericUpDown_s6.Value = 0;
            numericUpDown_s7.Value = 0;
            numericUpDown_s8.Value = 0;
            numericUpDown_s9.Value = 0;
            numericUpDown_s10.Value = 0;
            numericUpDown_s11.Value = 0;
            numericUpDown_s12.Value = 0;
            numericUpDown_s13.Value = 0;
            numericUpDown_s14.Value = 0;
            numericUpDown_s15.Value = 0;
            numericUpDown_s16.Value = 0;
            numericUpDown_s17.Value = 0;
            numericUpDown_s18.Value = 0;
            numericUpDown_s19.Value = 0;
            numericUpDown_s20.Value = 0;
            numericUpDown_s21.Value = 0;
            numericUpDown_s22.Value = 0;
            numericUpDown_s23.Value = 0;
            numericUpDown_s24.Value = 0;
            numericUpDown_s25.Value = 0;
            numericUpDown_s26.Value = 0;
            numericUpDown_s27.Value = 0;
            numericUpDown_s28.Value = 0;
            numericUpDown_s29.Value = 0;
            numericUpDown_s30.Value = 0;
            numericUpDown_s31.Value = 0;
        }
		
		private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
		}
		

		/// <summary>
		/// Inserts a new row at the current row by shifting it and every row below it down by one.
		/// It then fills the freed row from the checked channels, the same way DODAJ fills an
		/// appended row.
		/// </summary>
		private void button18_Click(object sender, EventArgs e) //WSTAW
		{
			// Nothing happens when the grid has at most one row or the current row is the last
			// one. CurrentRow must be non-null when the second test runs.
			if (dataGridView1.Rows.Count > 1)
			if (dataGridView1.Rows.Count-1 != dataGridView1.CurrentRow.Index)
			{

				// The new blank row is added at the end, and i is its index. The loop below moves
				// the contents down into it.
				int i=dataGridView1.Rows.Add();

				int j=dataGridView1.CurrentRow.Index; //przesuń o 1 w dół, od ostatniego wiersza do zaznaczonego
				// Works from the bottom up so that no row is overwritten before it has been
				// copied. For example, with rows 0..3 and the current row at 1, Add returns 4. Row
				// 3 then goes to 4, row 2 to 3, and row 1 to 2, and the loop stops at n = 1.
				for (int n=i;n>j;n--)
				{
					DataGridViewRow x=dataGridView1.Rows[n-1];
					DataGridViewRow y=dataGridView1.Rows[n];

					// Column 0 holds a 1-based row number, so each moved row is renumbered to n +
					// 1 rather than keeping its old label.
					y.Cells[0].Value=Convert.ToString(n+1);
					y.Cells[1].Value=x.Cells[1].Value;
					y.Cells[2].Value=x.Cells[2].Value;
					y.Cells[3].Value=x.Cells[3].Value;
				}
					
				// Row j still holds the contents that were just copied to j + 1, so it is
				// renumbered and cleared before it is refilled.
				DataGridViewRow my=dataGridView1.Rows[j];
				
				my.Cells[0].Value=Convert.ToString(j+1);
				// Setting empty strings lets the += appends below start from nothing instead of
				// adding to the copied text.
				my.Cells[1].Value="";
				my.Cells[2].Value="";
				my.Cells[3].Value="";


				// Only checked channels are recorded. With no channels checked, columns 1 and 3
				// stay empty and only the T value is written.
				for (int z = 0; z < checkedListBox1.CheckedItems.Count; z++)
				{
					String c = checkedListBox1.CheckedItems[z].ToString();
					// Each checked channel adds an entry such as " #3 P" followed by whatever
					// track returns for "3".
					my.Cells[1].Value += " #" + c + " P" + track(c);
					if (unlocked_offset(c) != "-1") { }
					// Writes a location entry such as " POS3X=120Y=45". This is the exact layout
					// that update_position parses, so both must change together.
					my.Cells[3].Value += " POS" + c + "X=" + position(c, "x").ToString() + "Y=" + position(c, "y").ToString();
				}
				// Added once, after the loop, so each row carries a single T value whatever the
				// number of channels.
				my.Cells[2].Value += " T" + numericUpDown_setp.Value.ToString();//załóżmy, że speed i step ustawiane w kontrolkach takN JAK		
			}
		}

		/// <summary>
		/// Appends a row at the end no matter which row is selected, and numbers it with its index
		/// plus 1.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)//DODAJ
		{

			int i = dataGridView1.Rows.Add();
			DataGridViewRow my = dataGridView1.Rows[i];


			my.Cells[0].Value = Convert.ToString(i + 1);


				// Cell values of a new row start as null. The object += string concatenation
				// treats null as empty, so the text starts cleanly.
				for (int z = 0; z < checkedListBox1.CheckedItems.Count; z++)
				{
					String c = checkedListBox1.CheckedItems[z].ToString();
					my.Cells[1].Value += " #" + c + " P" + track(c);
					if (unlocked_offset(c) != "-1") { }
					my.Cells[3].Value += " POS" + c + "X=" + position(c, "x").ToString() + "Y=" + position(c, "y").ToString();

				}
				// Plain assignment here, unlike the += in button18_Click. Either way the row ends
				// up with one " T" entry.
				my.Cells[2].Value = " T" + numericUpDown_setp.Value.ToString();//załóżmy, że speed i step ustawiane w kontrolkach takN JAK
			
		}
		
		/// <summary>
		/// Returns the X coordinate of panel t's Location when m is "x", and Y for any other m. The
		/// key t must be the exact text "0".."31".
		/// </summary>
		private int position(string t, string m)
		{

			switch (t)
			{

				case "0": if (m == "x")	return panel0.Location.X;
					else return panel0.Location.Y;

				case "1": if (m=="x")	return panel1.Location.X;
				else return panel1.Location.Y; 

				case "2": if (m == "x") return panel2.Location.X;
				else return panel2.Location.Y; 

				case "3": if (m == "x") return panel3.Location.X;
				else return panel3.Location.Y; 

				case "4": if (m == "x") return panel4.Location.X;
				else return panel4.Location.Y; 

				case "5": if (m == "x") return panel5.Location.X;
				else return panel5.Location.Y;

				case "6": if (m == "x") return panel6.Location.X;
				else return panel6.Location.Y; 

				case "7": if (m == "x") return panel7.Location.X;
				else return panel7.Location.Y;

				case "8": if (m == "x") return panel8.Location.X;
				else return panel8.Location.Y;

				case "9": if (m == "x") return panel9.Location.X;
				else return panel9.Location.Y;

				case "10": if (m == "x") return panel10.Location.X;
				else return panel10.Location.Y;
				
				case "11": if (m == "x") return panel11.Location.X;
				else return panel11.Location.Y; 

				case "12": if (m == "x") return panel12.Location.X;
				else return panel12.Location.Y; 

				case "13": if (m == "x") return panel13.Location.X;
				else return panel13.Location.Y;

				case "14": if (m == "x") return panel14.Location.X;
				else return panel14.Location.Y;

				case "15": if (m == "x") return panel15.Location.X;
				else return panel15.Location.Y;

				case "16": if (m == "x") return panel16.Location.X;
				else return panel16.Location.Y;

				case "17": if (m == "x") return panel17.Location.X;
				else return panel17.Location.Y;

				case "18": if (m == "x") return panel18.Location.X;
				else return panel18.Location.Y;
				
				case "19": if (m == "x") return panel19.Location.X;
				else return panel19.Location.Y;

				case "20": if (m == "x") return panel20.Location.X;
				else return panel20.Location.Y;

				case "21": if (m == "x") return panel21.Location.X;
				else return panel21.Location.Y;

				case "22": if (m == "x") return panel22.Location.X;
				else return panel22.Location.Y;

				case "23": if (m == "x") return panel23.Location.X;
				else return panel23.Location.Y;

				case "24": if (m == "x") return panel24.Location.X;
				else return panel24.Location.Y;

				case "25": if (m == "x") return panel25.Location.X;
				else return panel25.Location.Y;

				case "26": if (m == "x") return panel26.Location.X;
				else return panel26.Location.Y; 

				case "27": if (m == "x") return panel27.Location.X;
				else return panel27.Location.Y;

				case "28": if (m == "x") return panel28.Location.X;
				else return panel28.Location.Y;

				case "29": if (m == "x") return panel29.Location.X;
				else return panel29.Location.Y; 

				case "30": if (m == "x") return panel30.Location.X;
				else return panel30.Location.Y; 

				case "31": if (m == "x") return panel31.Location.X;
				else return panel31.Location.Y; 

				// An unknown channel key returns -1 for both axes, so a caller would write
				// X=-1Y=-1.
				default: return -1;
			}
		}
		
		/// <summary>
		/// Here s is the string parameter, which hides the serial-port field s for the whole
		/// method. Panels are moved only for channels that are checked now; entries for unchecked
		/// channels in the string are skipped.
		/// </summary>
		private void update_position(String s)
		{
			int j = 0, i = 0, z = 0, w = 0, p = 0;
			
			for (int x = 0; x < checkedListBox1.CheckedItems.Count; x++)
			{
				String d = checkedListBox1.CheckedItems[x].ToString();
				
				// The trailing "X" stops channel 1 from matching "POS11X", because after "POS1"
				// that text has '1' rather than 'X'.
				j = s.IndexOf("POS" + d + "X", 0);
				if (j != -1)
				{
					// The first "Y" after the match ends the X number and starts the Y part.
					i = s.IndexOf("Y", j);
					// Skips "POS", the channel digits and "X=" to reach the X number. For "
					// POS3X=120Y=45 POS4X=7Y=9" with d = "3": j = 1, the start is 1+3+1+2 = 7, i =
					// 10, and the result is "120". Malformed text makes Convert.ToInt32 throw
					// FormatException.
					w = Convert.ToInt32(s.Substring(j+3+d.Length+2, i-(j+3+d.Length+2)));
					
					// The next "POS" marks where the Y number of this entry ends. In the example
					// it is found at 15.
					z=s.IndexOf("POS", i + 1);
					if (z != -1)
					{
						// Takes the text from just after "Y=" up to the next entry, "45 " in the
						// example. Trim removes the space that separates the entries.
						p = Convert.ToInt32(s.Substring(i + 2, z - (i + 2)).Trim());
					}
					else
					
					{
						// For the last entry in the string, the Y number runs to the end of the
						// text.
						p = Convert.ToInt32(s.Substring(i + 2, s.Length - (i + 2)).Trim());

					}

					// The checked item text must parse as an integer, or Convert.ToInt32 throws.
					move_position(Convert.ToInt32(d), new System.Drawing.Point(w, p));
				}
			}		



		}


		/// <summary>
		/// Moves the panel for channel t to m. Any t outside 0..31 matches no case and leaves every
		/// panel where it is.
		/// </summary>
		private void move_position(int t, System.Drawing.Point m)
		{

			switch (t)
			{

				case 0: panel0.Location=m;
					break;

				case 1: panel1.Location=m;
					break;

				case 2: panel2.Location = m;
					break;

				case 3: panel3.Location = m;
					break;

				case 4: panel4.Location = m;
					break;

				case 5: panel5.Location = m;
					break;

				case 6: panel6.Location = m;
					break;

				case 7: panel7.Location = m;
					break;

				case 8: panel8.Location = m;
					break;

				case 9: panel9.Location = m;
					break;

				case 10: panel10.Location = m;
					break;

				case 11: panel11.Location = m;
					break;

				case 12: panel12.Location = m;
					break;

				case 13: panel13.Location = m;
					break;

				case 14: panel14.Location = m;
					break;

				case 15: panel15.Location = m;
					break;

				case 16: panel16.Location = m;
					break;

				case 17: panel17.Location = m;
					break;

				case 18: panel18.Location = m;
					break;

				case 19: panel19.Location = m;
					break;

				case 20: panel20.Location = m;
					break;

				case 21: panel21.Location = m;
					break;

				case 22: panel22.Location = m;
					break;

				case 23: panel23.Location = m;
					break;

				case 24: panel24.Location = m;
					break;

				case 25: panel25.Location = m;
					break;

				case 26: panel26.Location = m;
					break;

				case 27: panel27.Location = m;
					break;

				case 28: panel28.Location = m;
					break;

				case 29: panel29.Location = m;
					break;

				case 30: panel30.Location = m;
					break;

				case 31: panel31.Location = m;
					break;

			}
		}

		/// <summary>
		/// Returns the channel's s offset as text when its control is enabled. It returns "-1" when
		/// the control is disabled or the key is not "0".."31".
		/// </summary>
		private String unlocked_offset(String t)
		{
			// u records whether any case produced a value. It stays 0 for a disabled control or an
			// unknown key.
			int u = 0;
			switch (t)
			{
				case "0": if (numericUpDown_s0.Enabled == true) { t=numericUpDown_s0.Value.ToString();u = 1; }
					break;

				case "1": if (numericUpDown_s1.Enabled == true) { t = numericUpDown_s1.Value.ToString(); u = 1; }
					break;


				case "2": if (numericUpDown_s2.Enabled == true) { t = numericUpDown_s2.Value.ToString(); u = 1; }
					break;

				case "3": if (numericUpDown_s3.Enabled == true) { t = numericUpDown_s3.Value.ToString(); u = 1; }
					break;

				case "4": if (numericUpDown_s4.Enabled == true) { t = numericUpDown_s4.Value.ToString(); u = 1; }
					break;

				case "5": if (numericUpDown_s5.Enabled == true) { t = numericUpDown_s5.Value.ToString(); u = 1; }
					break;

				case "6": if (numericUpDown_s6.Enabled == true) { t = numericUpDown_s6.Value.ToString(); u = 1; }
					break;


				case "7": if (numericUpDown_s7.Enabled == true) { t = numericUpDown_s7.Value.ToString(); u = 1; }
					break;


				case "8": if (numericUpDown_s8.Enabled == true) { t = numericUpDown_s8.Value.ToString(); u = 1; }
					break;


				case "9": if (numericUpDown_s9.Enabled == true) { t = numericUpDown_s9.Value.ToString(); u = 1; }
					break;


				case "10": if (numericUpDown_s10.Enabled == true) { t = numericUpDown_s10.Value.ToString(); u = 1; }
					break;


				case "11": if (numericUpDown_s11.Enabled == true) { t = numericUpDown_s11.Value.ToString(); u = 1; }
					break;


				case "12": if (numericUpDown_s12.Enabled == true) { t = numericUpDown_s12.Value.ToString(); u = 1; }
					break;


				case "13": if (numericUpDown_s13.Enabled == true) { t = numericUpDown_s13.Value.ToString(); u = 1; }
					break;


				case "14": if (numericUpDown_s14.Enabled == true) { t = numericUpDown_s14.Value.ToString(); u = 1; }
					break;


				case "15": if (numericUpDown_s15.Enabled == true) { t = numericUpDown_s15.Value.ToString(); u = 1; }
					break;


				case "16": if (numericUpDown_s16.Enabled == true) { t = numericUpDown_s16.Value.ToString(); u = 1; }
					break;


				case "17": if (numericUpDown_s17.Enabled == true) { t = numericUpDown_s17.Value.ToString(); u = 1; }
					break;


				case "18": if (numericUpDown_s18.Enabled == true) { t = numericUpDown_s18.Value.ToString(); u = 1; }
					break;


				case "19": if (numericUpDown_s19.Enabled == true) { t = numericUpDown_s19.Value.ToString(); u = 1; }
					break;


				case "20": if (numericUpDown_s20.Enabled == true) { t = numericUpDown_s20.Value.ToString(); u = 1; }
					break;


				case "21": if (numericUpDown_s21.Enabled == true) { t = numericUpDown_s21.Value.ToString(); u = 1; }
					break;


				case "22": if (numericUpDown_s22.Enabled == true) { t = numericUpDown_s22.Value.ToString(); u = 1; }
					break;


				case "23": if (numericUpDown_s23.Enabled == true) { t = numericUpDown_s23.Value.ToString(); u = 1; }
					break;


				case "24": if (numericUpDown_s24.Enabled == true) { t = numericUpDown_s24.Value.ToString(); u = 1; }
					break;

				case "25": if (numericUpDown_s25.Enabled == true) { t = numericUpDown_s25.Value.ToString(); u = 1; }
					break;

				case "26": if (numericUpDown_s26.Enabled == true) { t = numericUpDown_s26.Value.ToString(); u = 1; }
					break;

				case "27": if (numericUpDown_s27.Enabled == true) { t = numericUpDown_s27.Value.ToString(); u = 1; }
					break;

				case "28": if (numericUpDown_s28.Enabled == true) { t = numericUpDown_s28.Value.ToString(); u = 1; }
					break;

				case "29": if (numericUpDown_s29.Enabled == true) { t = numericUpDown_s29.Value.ToString(); u = 1; }
					break;

				case "30": if (numericUpDown_s30.Enabled == true) { t = numericUpDown_s30.Value.ToString(); u = 1; }
					break;


				case "31": if (numericUpDown_s31.Enabled == true) { t = numericUpDown_s31.Value.ToString(); u = 1; }
					break;

				
			}

			// Without this line, a disabled or unknown channel would return its own key unchanged,
			// since t is reused as the result.
			if (u == 0) t = "-1";

			return t;
				
		}

	}
}
