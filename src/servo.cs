/*
 * Builds ASCII text commands of the form "#<channel> p <value>\r\n" from sliders and writes them
 * to the serial port s, and lets the user drag the channel panels around the form. Each
 * trackBarN_ValueChanged handler copies its slider into numericUpDown_pN, adds the offset in
 * numericUpDown_sN, puts the command in textBox1 and sends it when the port is open and is_step is
 * false; st() resends whatever textBox1 holds. Panel dragging shares the single pt field: a
 * MouseDown records the screen cursor position and each MouseMove with the left button held shifts
 * the panel by the cursor's movement since the last event. checkedListBox1 shows or hides panel0
 * to panel31 by item index. Two receive methods read the port's reply into txtReceive and then
 * close the port.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;  //引用请添加
using System.Threading;

namespace USB_Servo_Control
{
    public partial class servo : Form
    {     
        public delegate void PanelLocationDelegate(Panel pan, Point value);
        public delegate void TrackValueDelegate(TrackBar track, int value);
        public delegate void ShowProgressDelegate(int pos, int sum);

        /// <summary>
        /// Last cursor position, in screen coordinates, during a panel drag. Every panel's
        /// MouseDown and MouseMove handlers read and overwrite this one field, so it tracks one
        /// drag at a time.
        /// </summary>
        private Point pt;
        /// <summary>
        /// When true, the trackBarN_ValueChanged handlers still update numericUpDown_pN and
        /// textBox1 but skip the serial write; trackBar1_Scroll and st() do not read it.
        /// </summary>
        private bool is_step = false;
        private bool move = false;
        private bool imed_post = true;
        private int con = 0;
        private int eeprom = 0;
        private int ko = 0;
        private int mask = 0;
        private int ENGLISH = 0;
        private int moving = 0;

        public servo()
        {
            // InitializeComponent runs first so the designer-created controls exist by the time
            // EEPROM_restore and list_layouts are called.
            InitializeComponent();
            EEPROM_restore();
            list_layouts();
        }

         //异步接收数据

        private void SynReceiveData(Object serialPortobj)
        {
            // Blocks for the first byte, then drains what has already arrived, shows it in
            // txtReceive and closes the port. The argument is cast to SerialPort, so any other
            // object throws InvalidCastException here, before the try.
            SerialPort ComObj = (SerialPort)serialPortobj;
            // Sleep(0) only gives up the rest of the current time slice to other ready threads; it
            // adds no fixed delay.
            Thread.Sleep(0);//线程函数要耗时的

            // The 1000 ms ReadTimeout bounds the wait for the first byte; if nothing arrives,
            // ReadByte throws TimeoutException, the catch shows its message, and the port is still
            // closed afterwards.
            ComObj.ReadTimeout = 1000;
           

            try
            {

                Byte inputByte = Convert.ToByte(ComObj.ReadByte());
                // count is a snapshot of the bytes buffered at this moment, plus one for the byte
                // already read. Example: with 5 more bytes waiting, count is 6 and the loop fills
                // indexes 1 through 5; bytes arriving after this line are not read by this call.
                int count = ComObj.BytesToRead+1;
                Byte[] readBuffer = new Byte[count];

                // Sets the first element of readBuffer
                readBuffer[0] = inputByte;

                // Reads the remaining data
                for (int i = 1; i <= count - 1; i++)
                {
                    // Each of these bytes was already counted as buffered, so the read takes it
                    // from the buffer rather than waiting on the timeout.
                    readBuffer[i] = Convert.ToByte(ComObj.ReadByte());
                }
                // Encoding.Default decodes with the platform's default encoding, so how non-ASCII
                // bytes in the reply appear depends on the machine it runs on.
                string text = System.Text.Encoding.Default.GetString(readBuffer);
                txtReceive.Text= text;
            }
            catch (Exception er)
            {
                 MessageBox.Show(er.Message);  //异常信息实例#3
            }

            // Close runs whether the read succeeded or failed, since the catch does not rethrow;
            // the port must be opened again before anything more is sent through it.
            ComObj.Close();
        }

       //事件处理函数
         private void AsyReceiveData(Object serialPortobj)
        {
            // Gives the reply a fixed 500 ms to arrive, then takes whatever is buffered with
            // ReadExisting, which does not wait and returns an empty string when nothing has come,
            // so a slow reply leaves txtReceive empty.
            SerialPort ComObj = (SerialPort)serialPortobj;
            Thread.Sleep(500);//线程函数要耗时的

           
           
               try 
                {
                    txtReceive.Text = ComObj.ReadExisting();
                }
                catch(Exception er)
                {
                    MessageBox.Show(er.Message.ToString());  //异常信息实例#1
                }

            // The port is closed after every call, whether ReadExisting succeeded or threw.
            ComObj.Close();
        }

         /// <summary>
         /// Sends textBox1's text plus a CR-LF ending when the port is open and does nothing
         /// otherwise; it does not consult is_step.
         /// </summary>
         private void st()
         {
             if (s.IsOpen == true)
             {
                 Byte[] bytes;
                 // The line ending is added to the text sent, not to the text box, so sending
                 // again sends the same command.
                 string text=textBox1.Text+"\r\n";
                 bytes = System.Text.Encoding.ASCII.GetBytes(text);
                 // Passing text.Length as the byte count works because ASCII encodes every
                 // character as exactly one byte, with characters outside ASCII replaced by '?'.
                 // Example: "#3 p 1500" plus CR-LF is 11 characters and 11 bytes. Write sits
                 // outside any try, so a write exception reaches the caller.
                 s.Write(bytes, 0, text.Length);
             }    
         }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Builds a "#1 p" command from trackBar1's value, without a per-channel offset. It
            // writes only while the port is open.
            textBox1.Text = "#1 p "+Convert.ToString(trackBar1.Value)+"\r\n";
            // The command already ends in CR-LF, so its length in characters equals the byte count
            // written. Unlike the ValueChanged handlers, this path checks no is_step and has no
            // try, so a write exception leaves the event handler.
            Byte[] bytes;
            bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
            if (s.IsOpen == true)
                s.Write(bytes, 0, textBox1.Text.Length);
        }
       
        /// <summary>
        /// BringToFront runs on every mouse move over the panel, even with no button held, so
        /// hovering raises panel0 above overlapping panels. With the left button held, the panel
        /// moves by the cursor's offset since the last event: with pt at (100, 200) and the cursor
        /// now at (105, 198), x is 5 and y is -2, and pt becomes (105, 198) for the next move.
        /// </summary>
        private void panel0_MouseMove(object sender, MouseEventArgs e)
        {
            panel0.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                // Cursor.Position is in screen coordinates, which do not shift when the panel
                // moves, unlike e.X and e.Y, which are relative to the moving panel itself.
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                // Updating pt after each step makes the motion incremental; leaving it at the
                // press point would add the whole distance from the press again on every event.
                pt = Cursor.Position;
                panel0.Location = new Point(panel0.Location.X + x, panel0.Location.Y + y);
            }
        }

        private void panel32_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Seeds pt at the press so the first MouseMove measures from the press point; without it,
        /// the first move would jump by the distance from wherever an earlier drag left pt. Any
        /// mouse button resets it.
        /// </summary>
        private void panel0_MouseDown(object sender, MouseEventArgs e)
        {           
            pt=Cursor.Position;
           
        }

        /// <summary>
        /// Drags panel1 with the same incremental scheme as panel0, raising it on every move over
        /// it.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            panel1.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel1.Location = new Point(panel1.Location.X + x, panel1.Location.Y + y);
            }
        }

        /// <summary>
        /// Records the press position in the shared pt, which panel1_MouseMove then measures from.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel2 the same way, raising it on every move; a drag of (-3, 4) moves it 3 pixels
        /// left and 4 down.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            panel2.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel2.Location = new Point(panel2.Location.X + x, panel2.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel2's drag by recording the press position in pt.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel3 by the cursor's screen offset since the previous event, raising it first.
        /// </summary>
        private void panel3_MouseMove(object sender, MouseEventArgs e)
        {
            panel3.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel3.Location = new Point(panel3.Location.X + x, panel3.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel3's drag by recording the press position in pt.
        /// </summary>
        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel4 the same way as panel0, raising it over overlapping panels on every move.
        /// </summary>
        private void panel4_MouseMove(object sender, MouseEventArgs e)
        {
            panel4.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel4.Location = new Point(panel4.Location.X + x, panel4.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel4's drag by recording the press position in pt.
        /// </summary>
        private void panel4_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel5 with the shared pt as its reference point, raising it on every move.
        /// </summary>
        private void panel5_MouseMove(object sender, MouseEventArgs e)
        {
            panel5.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel5.Location = new Point(panel5.Location.X + x, panel5.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel5's drag by recording the press position in pt.
        /// </summary>
        private void panel5_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel6 by the cursor offset; moves without the left button only raise it.
        /// </summary>
        private void panel6_MouseMove(object sender, MouseEventArgs e)
        {
            panel6.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel6.Location = new Point(panel6.Location.X + x, panel6.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel6's drag by recording the press position in pt.
        /// </summary>
        private void panel6_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }
      
        /// <summary>
        /// Drags panel8 the same way as panel0, raising it on every move.
        /// </summary>
        private void panel8_MouseMove(object sender, MouseEventArgs e)
        {
            panel8.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel8.Location = new Point(panel8.Location.X + x, panel8.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel8's drag by recording the press position in pt.
        /// </summary>
        private void panel8_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel7 the same way as panel0, raising it on every move.
        /// </summary>
        private void panel7_MouseMove(object sender, MouseEventArgs e)
        {
            panel7.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel7.Location = new Point(panel7.Location.X + x, panel7.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel7's drag by recording the press position in pt.
        /// </summary>
        private void panel7_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel9 by the cursor's screen offset, raising it on every move.
        /// </summary>
        private void panel9_MouseMove(object sender, MouseEventArgs e)
        {
            panel9.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel9.Location = new Point(panel9.Location.X + x, panel9.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel9's drag by recording the press position in pt.
        /// </summary>
        private void panel9_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags panel10 by the cursor's screen offset, raising it on every move.
        /// </summary>
        private void panel10_MouseMove(object sender, MouseEventArgs e)
        {
            panel10.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel10.Location = new Point(panel10.Location.X + x, panel10.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel10's drag by recording the press position in pt.
        /// </summary>
        private void panel10_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }
       
        /// <summary>
        /// Drags panel11 by the cursor's screen offset, raising it on every move.
        /// </summary>
        private void panel11_MouseMove(object sender, MouseEventArgs e)
        {
            panel11.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel11.Location = new Point(panel11.Location.X + x, panel11.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel11's drag by recording the press position in pt.
        /// </summary>
        private void panel11_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Moves panel12 like panel0 but never calls BringToFront, so while dragged it keeps its
        /// place in the z-order and can pass beneath sibling panels drawn above it.
        /// </summary>
        private void panel12_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel12.Location = new Point(panel12.Location.X + x, panel12.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel12's drag by recording the press position in pt.
        /// </summary>
        private void panel12_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Moves panel13 without raising it, so its z-order stays as it was.
        /// </summary>
        private void panel13_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel13.Location = new Point(panel13.Location.X + x, panel13.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel13's drag by recording the press position in pt.
        /// </summary>
        private void panel13_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }

        /// <summary>
        /// Moves panel14 without raising it, so its z-order stays as it was.
        /// </summary>
        private void panel14_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel14.Location = new Point(panel14.Location.X + x, panel14.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel14's drag by recording the press position in pt.
        /// </summary>
        private void panel14_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        } 
     
        /// <summary>
        /// Moves panel15 without raising it, so its z-order stays as it was.
        /// </summary>
        private void panel15_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel15.Location = new Point(panel15.Location.X + x, panel15.Location.Y + y);
            }
        }
    
        /// <summary>
        /// Starts panel15's drag by recording the press position in pt.
        /// </summary>
        private void panel15_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }
       
        /// <summary>
        /// Drags panel16 like panel0, raising it on every move over it.
        /// </summary>
        private void panel16_MouseMove(object sender, MouseEventArgs e)
        {
            panel16.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                int x, y;
                x = Cursor.Position.X - pt.X;
                y = Cursor.Position.Y - pt.Y;
                pt = Cursor.Position;
                panel16.Location = new Point(panel16.Location.X + x, panel16.Location.Y + y);
            }
        }

        /// <summary>
        /// Starts panel16's drag by recording the press position in pt.
        /// </summary>
        private void panel16_MouseDown(object sender, MouseEventArgs e)
        {
            pt = Cursor.Position;
        }
        /// <summary>
        /// Copies the slider into numericUpDown_p0, builds the channel-0 command from the slider
        /// plus the offset in numericUpDown_s0, and sends it unless the port is closed or is_step
        /// is set. textBox1 is updated either way, so st() can send it later. Example: slider 1500
        /// and offset -20 give "#0 p 1480\r\n".
        /// </summary>
        private void trackBar0_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside its
            // Minimum to Maximum, and this assignment is outside the try, so the slider's range
            // must fit inside numericUpDown_p0's range.
            numericUpDown_p0.Value = trackBar0.Value;                        
            // trackBar0.Value is an int and numericUpDown_s0.Value a decimal, so the sum is a
            // decimal before Convert.ToString turns it into text.
            textBox1.Text = "#0 p " + Convert.ToString(trackBar0.Value + numericUpDown_s0.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if(!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        // The command is ASCII and already ends in CR-LF, so its character count
                        // equals the number of bytes written.
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        // A failed write, such as on a port that closed after the IsOpen check,
                        // shows a message instead of letting the exception leave the handler.
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }
                
            }              
        }

        /// <summary>
        /// Channel 1 version of the same flow: slider 900 with offset 15 sends "#1 p 915\r\n".
        /// trackBar1_Scroll builds its own command from the same slider without numericUpDown_s1.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p1.Value = trackBar1.Value;                                   
            textBox1.Text = "#1 p " + Convert.ToString(trackBar1.Value + numericUpDown_s1.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 2 version. With is_step set, textBox1 still gets the command but nothing is
        /// written: slider 1200 and offset 0 leave "#2 p 1200\r\n" in textBox1.
        /// </summary>
        private void trackBar2_ValueChanged(object sender, EventArgs e)
        {
                        
            numericUpDown_p2.Value = trackBar2.Value;                       
            textBox1.Text = "#2 p " + Convert.ToString(trackBar2.Value + numericUpDown_s2.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 3 version: slider 1000 with offset 50 sends "#3 p 1050\r\n", 11 bytes.
        /// </summary>
        private void trackBar3_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p3.Value = trackBar3.Value;                       
            textBox1.Text = "#3 p " + Convert.ToString(trackBar3.Value + numericUpDown_s3.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 4 version; a negative offset lowers the sent value, so slider 2000 with offset
        /// -100 sends "#4 p 1900\r\n".
        /// </summary>
        private void trackBar4_ValueChanged(object sender, EventArgs e)
        {
           
            numericUpDown_p4.Value = trackBar4.Value;                       
            textBox1.Text = "#4 p " + Convert.ToString(trackBar4.Value + numericUpDown_s4.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 5 version; numericUpDown_p5 always shows the raw slider value, while the sent
        /// value includes numericUpDown_s5.
        /// </summary>
        private void trackBar5_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p5.Value = trackBar5.Value;                        
            textBox1.Text = "#5 p " + Convert.ToString(trackBar5.Value + numericUpDown_s5.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 6 version: slider 1500 with offset 0 sends "#6 p 1500\r\n".
        /// </summary>
        private void trackBar6_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p6.Value = trackBar6.Value;                       
            textBox1.Text = "#6 p " + Convert.ToString(trackBar6.Value + numericUpDown_s6.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 8 version: slider 700 with offset 30 sends "#8 p 730\r\n".
        /// </summary>
        private void trackBar8_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p8.Value = trackBar8.Value;                       
            textBox1.Text = "#8 p " + Convert.ToString(trackBar8.Value + numericUpDown_s8.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 7 version: slider 1600 with offset -10 sends "#7 p 1590\r\n".
        /// </summary>
        private void trackBar7_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p7.Value = trackBar7.Value;                       
            textBox1.Text = "#7 p " + Convert.ToString(trackBar7.Value + numericUpDown_s7.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 9 version: slider 1100 with offset 0 sends "#9 p 1100\r\n".
        /// </summary>
        private void trackBar9_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p9.Value = trackBar9.Value;                       
            textBox1.Text = "#9 p " + Convert.ToString(trackBar9.Value + numericUpDown_s9.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 10 version; the two-digit channel makes the command one byte longer, so slider
        /// 1500 with offset 0 sends "#10 p 1500\r\n", 12 bytes.
        /// </summary>
        private void trackBar10_ValueChanged(object sender, EventArgs e)
        {
            
            numericUpDown_p10.Value = trackBar10.Value;                       
            textBox1.Text = "#10 p " + Convert.ToString(trackBar10.Value + numericUpDown_s10.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 11 version: slider 1300 with offset 20 sends "#11 p 1320\r\n".
        /// </summary>
        private void trackBar11_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p11.Value = trackBar11.Value;                       
            textBox1.Text = "#11 p " + Convert.ToString(trackBar11.Value + numericUpDown_s11.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

       /// <summary>
       /// ItemCheck fires before the item's state changes, so e.CurrentValue is the old state. Item
       /// index maps directly to panel number: unchecking item 5 hides panel5 and checking it again
       /// shows panel5. Indexes above 31 match no test and change nothing.
       /// </summary>
       private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only a Checked old state hides the panel; an Unchecked or Indeterminate old state
            // falls to the else branch and shows it.
            if (e.CurrentValue == CheckState.Checked)
            {
                if (e.Index == 0)
                {
                    panel0.Visible = false;
                }
                if (e.Index == 1)
                {
                    panel1.Visible = false;
                }
                if (e.Index == 2)
                {
                    panel2.Visible = false;
                }
                if (e.Index == 3)
                {
                    panel3.Visible = false;
                }
                if (e.Index == 4)
                {
                    panel4.Visible = false;
                }
                if (e.Index == 5)
                {
                    panel5.Visible = false;
                }
                if (e.Index == 6)
                {
                    panel6.Visible = false;
                }
                if (e.Index == 7)
                {
                    panel7.Visible = false;
                }
                if (e.Index == 8)
                {
                    panel8.Visible = false;
                }
                if (e.Index == 9)
                {
                    panel9.Visible = false;
                }
                if (e.Index == 10)
                {
                    panel10.Visible = false;
                }
                if (e.Index == 11)
                {
                    panel11.Visible = false;
                }
                if (e.Index == 12)
                {
                    panel12.Visible = false;
                }
                if (e.Index == 13)
                {
                    panel13.Visible = false;
                }
                if (e.Index == 14)
                {
                    panel14.Visible = false;
                }
                if (e.Index == 15)
                {
                    panel15.Visible = false;
                }
                if (e.Index == 16)
                {
                    panel16.Visible = false;
                }
                if (e.Index == 17)
                {
                    panel17.Visible = false;
                }
                if (e.Index == 18)
                {
                    panel18.Visible = false;
                }
                if (e.Index == 19)
                {
                    panel19.Visible = false;
                }
                if (e.Index == 20)
                {
                    panel20.Visible = false;
                }
                if (e.Index == 21)
                {
                    panel21.Visible = false;
                }
                if (e.Index == 22)
                {
                    panel22.Visible = false;
                }
                if (e.Index == 23)
                {
                    panel23.Visible = false;
                }
                if (e.Index == 24)
                {
                    panel24.Visible = false;
                }
                if (e.Index == 25)
                {
                    panel25.Visible = false;
                }
                if (e.Index == 26)
                {
                    panel26.Visible = false;
                }
                if (e.Index == 27)
                {
                    panel27.Visible = false;
                }
                if (e.Index == 28)
                {
                    panel28.Visible = false;
                }
                if (e.Index == 29)
                {
                    panel29.Visible = false;
                }
                if (e.Index == 30)
                {
                    panel30.Visible = false;
                }
                if (e.Index == 31)
                {
                    panel31.Visible = false;
                }
                
            }
            else
            {
                // Showing a panel leaves its Location as it was, so a dragged panel comes back
                // where it was left.
                if (e.Index == 0)
                {
                    panel0.Visible = true;
                }
                if (e.Index == 1)
                {
                    panel1.Visible = true;
                }
                if (e.Index == 2)
                {
                    panel2.Visible = true;
                }
                if (e.Index == 3)
                {
                    panel3.Visible = true;
                }
                if (e.Index == 4)
                {
                    panel4.Visible = true;
                }
                if (e.Index == 5)
                {
                    panel5.Visible = true;
                }
                if (e.Index == 6)
                {
                    panel6.Visible = true;
                }
                if (e.Index == 7)
                {
                    panel7.Visible = true;
                }
                if (e.Index == 8)
                {
                    panel8.Visible = true;
                }
                if (e.Index == 9)
                {
                    panel9.Visible = true;
                }
                if (e.Index == 10)
                {
                    panel10.Visible = true;
                }
                if (e.Index == 11)
                {
                    panel11.Visible = true;
                }
                if (e.Index == 12)
                {
                    panel12.Visible = true;
                }
                if (e.Index == 13)
                {
                    panel13.Visible = true;
                }
                if (e.Index == 14)
                {
                    panel14.Visible = true;
                }
                if (e.Index == 15)
                {
                    panel15.Visible = true;
                }
                if (e.Index == 16)
                {
                    panel16.Visible = true;
                }
                if (e.Index == 17)
                {
                    panel17.Visible = true;
                }
                if (e.Index == 18)
                {
                    panel18.Visible = true;
                }
                if (e.Index == 19)
                {
                    panel19.Visible = true;
                }
                if (e.Index == 20)
                {
                    panel20.Visible = true;
                }
                if (e.Index == 21)
                {
                    panel21.Visible = true;
                }
                if (e.Index == 22)
                {
                    panel22.Visible = true;
                }
                if (e.Index == 23)
                {
                    panel23.Visible = true;
                }
                if (e.Index == 24)
                {
                    panel24.Visible = true;
                }
                if (e.Index == 25)
                {
                    panel25.Visible = true;
                }
                if (e.Index == 26)
                {
                    panel26.Visible = true;
                }
                if (e.Index == 27)
                {
                    panel27.Visible = true;
                }
                if (e.Index == 28)
                {
                    panel28.Visible = true;
                }
                if (e.Index == 29)
                {
                    panel29.Visible = true;
                }
                if (e.Index == 30)
                {
                    panel30.Visible = true;
                }
                if (e.Index == 31)
                {
                    panel31.Visible = true;
                }
               
            }
        }

       
        /// <summary>
        /// Channel 12 version: slider 1400 with offset 25 sends "#12 p 1425\r\n".
        /// </summary>
        private void trackBar12_ValueChanged(object sender, EventArgs e)
        {
            
            numericUpDown_p12.Value = trackBar12.Value;
            textBox1.Text = "#12 p " + Convert.ToString(trackBar12.Value + numericUpDown_s12.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 13 version: slider 800 with offset 0 sends "#13 p 800\r\n", 11 bytes.
        /// </summary>
        private void trackBar13_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p13.Value = trackBar13.Value;
            textBox1.Text = "#13 p " + Convert.ToString(trackBar13.Value + numericUpDown_s13.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

       

        /// <summary>
        /// Channel 14 version; like the others it writes only when the port is open and is_step is
        /// false.
        /// </summary>
        private void trackBar14_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p14.Value = trackBar14.Value;
            textBox1.Text = "#14 p " + Convert.ToString(trackBar14.Value + numericUpDown_s14.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 15 version: slider 1900 with offset -50 sends "#15 p 1850\r\n".
        /// </summary>
        private void trackBar15_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p15.Value = trackBar15.Value;
            textBox1.Text = "#15 p " + Convert.ToString(trackBar15.Value + numericUpDown_s15.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

        /// <summary>
        /// Channel 16 version: slider 1500 with offset 10 sends "#16 p 1510\r\n", 12 bytes.
        /// </summary>
        private void trackBar16_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p16.Value = trackBar16.Value;
            textBox1.Text = "#16 p " + Convert.ToString(trackBar16.Value + numericUpDown_s16.Value) + "\r\n";
            if (s.IsOpen == true)
            {
                if (!is_step)
                {
                    try
                    {
                        Byte[] bytes;
                        bytes = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(bytes, 0, textBox1.Text.Length);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);  //异常信息实例#3
                    }
                }

            }  
        }

      
    }
}
