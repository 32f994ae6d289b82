/*
 * Links the form's per-channel controls to the serial port s, and downloads the step grid into
 * device EEPROM as text commands. For channels 17 to 31, moving a track bar copies its value into
 * the matching numeric box. It then adds the channel's second numeric box and sends a line such as
 * "#17 p 1510" unless is_step is set. Numeric-box handlers push typed values back into the track
 * bars, and label double-clicks lock or unlock each channel's added-value box. A timer appends
 * received text to txtReceive while con is 1. The download handler reads dataGridView1 and lays
 * out a header, servo entries and per-step values at consecutive EEPROM addresses, then sends them
 * as "EEW" lines of at most 30 bytes, 20 ms apart, guarded by the eeprom and con flags and a range
 * check.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace USB_Servo_Control
{
    public partial class servo : System.Windows.Forms.Form
    {

        //*****************双击调零******************************//
        private void lab_s1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the channel 1 label flips whether numericUpDown_s1 accepts input;
            // only Enabled changes, and the value the box holds is kept as it is.
            if (numericUpDown_s1.Enabled == true)
            {
                numericUpDown_s1.Enabled = false;
            }
            else
            {
                numericUpDown_s1.Enabled = true;
            }
        }

        private void numericUpDown_p1_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds a fractional decimal to the nearest integer, with halves
            // going to even. The assignment throws if the result is outside trackBar1's
            // Minimum..Maximum, so the box's range must fit inside the bar's.
            trackBar1.Value = Convert.ToInt32(numericUpDown_p1.Value);
        }

        private void numericUpDown_p2_ValueChanged(object sender, EventArgs e)
        {
            // Channel 2 copy of the box-to-slider mirror; the same rounding and range rule apply.
            trackBar2.Value = Convert.ToInt32(numericUpDown_p2.Value);
        }

        private void numericUpDown_p3_ValueChanged(object sender, EventArgs e)
        {
            // Channel 3 copy of the mirror; a value outside trackBar3's range throws here.
            trackBar3.Value = Convert.ToInt32(numericUpDown_p3.Value);
        }

        private void lab_s2_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for channel 2; a locked box can't be edited by the user, but code can
            // still read its value.
            if (numericUpDown_s2.Enabled == true)
            {
                numericUpDown_s2.Enabled = false;
            }
            else
            {
                numericUpDown_s2.Enabled = true;
            }
        }

        private void lab_s3_DoubleClick(object sender, EventArgs e)
        {
            // Same toggle for channel 3's added-value box.
            if (numericUpDown_s3.Enabled == true)
            {
                numericUpDown_s3.Enabled = false;
            }
            else
            {
                numericUpDown_s3.Enabled = true;
            }
        }
     

        private void trackBar17_ValueChanged(object sender, EventArgs e)
        {

            // Setting the box runs numericUpDown_p17_ValueChanged, which writes the same number
            // back into trackBar17. The value is unchanged, so no further ValueChanged is raised
            // and the two handlers stop after one round.
            numericUpDown_p17.Value = trackBar17.Value;
            // The position sent is the slider value plus numericUpDown_s17: slider 1500 with the
            // box at -20 gives "#17 p 1480" and CR LF. The sum is a decimal, so any fractional
            // part the box holds appears in the text. No clamping is applied.
            textBox1.Text = "#17 p " + Convert.ToString(trackBar17.Value + numericUpDown_s17.Value) + "\r\n";

            // With the port closed the command is only shown in textBox1; nothing is queued for
            // later.
            if (s.IsOpen)
            {
                // While is_step is true, the slider updates the display and the command text but
                // sends no bytes.
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        // ASCII encoding yields one byte per character, so the text length equals
                        // the byte count given to Write.
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                       
                    }
                    catch (Exception Msg)
                    {
                        // Any exception from the write is shown in a message box, and the handler
                        // returns normally, so the slider stays where it was moved.
                        MessageBox.Show(Msg.Message);
                    }
                }

               
            }
            
        }

        private void trackBar18_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p18.Value = trackBar18.Value;
            // Same layout as channel 17: slider 1200 with 35 in numericUpDown_s18 sends "#18 p
            // 1235".
            textBox1.Text = "#18 p " + Convert.ToString(trackBar18.Value + numericUpDown_s18.Value) + "\r\n";
            if (s.IsOpen)
            {
                // The is_step check sits inside the IsOpen check, so both an open port and is_step
                // false are needed to send.
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

               
            }
        }
     

        private void trackBar19_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p19.Value = trackBar19.Value;
            // Slider 900 with numericUpDown_s19 at 0 sends "#19 p 900"; an unused added value
            // leaves the slider value unchanged.
            textBox1.Text = "#19 p " + Convert.ToString(trackBar19.Value + numericUpDown_s19.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar20_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p20.Value = trackBar20.Value;
            // For channel 20, slider 2000 with -100 added sends "#20 p 1900".
            textBox1.Text = "#20 p " + Convert.ToString(trackBar20.Value + numericUpDown_s20.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        // The whole line, including CR LF, goes out in one Write call.
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }
     

        private void trackBar21_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p21.Value = trackBar21.Value;
            // Channel 21 builds "#21 p " plus the sum; textBox1 always holds the last command
            // built by any channel handler.
            textBox1.Text = "#21 p " + Convert.ToString(trackBar21.Value + numericUpDown_s21.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar22_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p22.Value = trackBar22.Value;
            // Channel 22: slider 1000 with 5 added sends "#22 p 1005".
            textBox1.Text = "#22 p " + Convert.ToString(trackBar22.Value + numericUpDown_s22.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

               
            }
        }

        private void trackBar23_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p23.Value = trackBar23.Value;
            // Channel 23 follows the same order: mirror, build, then send only when the port is
            // open and is_step is false.
            textBox1.Text = "#23 p " + Convert.ToString(trackBar23.Value + numericUpDown_s23.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar24_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p24.Value = trackBar24.Value;
            // Channel 24: slider 1750 with -50 added sends "#24 p 1700".
            textBox1.Text = "#24 p " + Convert.ToString(trackBar24.Value + numericUpDown_s24.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar25_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p25.Value = trackBar25.Value;
            // Channel 25 shares textBox1 with the other channels, so it overwrites the previous
            // channel's command text.
            textBox1.Text = "#25 p " + Convert.ToString(trackBar25.Value + numericUpDown_s25.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar26_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p26.Value = trackBar26.Value;
            // Channel 26: slider 1300 with 12 added sends "#26 p 1312".
            textBox1.Text = "#26 p " + Convert.ToString(trackBar26.Value + numericUpDown_s26.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar27_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p27.Value = trackBar27.Value;
            // Channel 27 uses the same "#n p value" format with CR LF at the end.
            textBox1.Text = "#27 p " + Convert.ToString(trackBar27.Value + numericUpDown_s27.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar28_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p28.Value = trackBar28.Value;
            // Channel 28: slider 600 with 0 added sends "#28 p 600".
            textBox1.Text = "#28 p " + Convert.ToString(trackBar28.Value + numericUpDown_s28.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar29_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p29.Value = trackBar29.Value;
            // Channel 29 sends nothing while is_step is true, even though textBox1 is updated.
            textBox1.Text = "#29 p " + Convert.ToString(trackBar29.Value + numericUpDown_s29.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar30_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p30.Value = trackBar30.Value;
            // Channel 30: slider 2400 with -24 added sends "#30 p 2376".
            textBox1.Text = "#30 p " + Convert.ToString(trackBar30.Value + numericUpDown_s30.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

                
            }
        }

        private void trackBar31_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_p31.Value = trackBar31.Value;
            // Channel 31 is the last channel handled here; it uses the same mirror, build and send
            // steps.
            textBox1.Text = "#31 p " + Convert.ToString(trackBar31.Value + numericUpDown_s31.Value) + "\r\n";
            if (s.IsOpen)
            {
                if (is_step == false)
                {
                    try
                    {
                        Byte[] WriteBuffer = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                        s.Write(WriteBuffer, 0, textBox1.Text.Length);
                    }
                    catch (Exception Msg)
                    {
                        MessageBox.Show(Msg.Message);
                    }
                }

               
            }
        }

        private void numericUpDown_p4_ValueChanged(object sender, EventArgs e)
        {
            // Channel 4 mirror; the box value must fall inside trackBar4's range or the assignment
            // throws.
            trackBar4.Value = Convert.ToInt32(numericUpDown_p4.Value);
        }

        private void numericUpDown_p5_ValueChanged(object sender, EventArgs e)
        {
            // Channel 5 mirror with the same rounding of the decimal value.
            trackBar5.Value = Convert.ToInt32(numericUpDown_p5.Value);
        }

        private void numericUpDown_p6_ValueChanged(object sender, EventArgs e)
        {
            // Channel 6 mirror; setting a value equal to the bar's current one raises no
            // ValueChanged on the bar.
            trackBar6.Value = Convert.ToInt32(numericUpDown_p6.Value);
        }

        private void lab_s4_DoubleClick(object sender, EventArgs e)
        {
            // Channel 4 added-value toggle; each double-click reverses the previous state.
            if (numericUpDown_s4.Enabled == true)
            {
                numericUpDown_s4.Enabled = false;
            }
            else
            {
                numericUpDown_s4.Enabled = true;
            }
        }

        private void lab_s5_DoubleClick(object sender, EventArgs e)
        {
            // Channel 5 toggle; two quick double-clicks leave the box as it was.
            if (numericUpDown_s5.Enabled == true)
            {
                numericUpDown_s5.Enabled = false;
            }
            else
            {
                numericUpDown_s5.Enabled = true;
            }
        }

        private void lab_s6_DoubleClick(object sender, EventArgs e)
        {
            // Channel 6 toggle; only Enabled changes, and the value is kept.
            if (numericUpDown_s6.Enabled == true)
            {
                numericUpDown_s6.Enabled = false;
            }
            else
            {
                numericUpDown_s6.Enabled = true;
            }
        }

        private void numericUpDown_p7_ValueChanged(object sender, EventArgs e)
        {
            // Channel 7 mirror from box to slider.
            trackBar7.Value = Convert.ToInt32(numericUpDown_p7.Value);
        }

        private void numericUpDown_p8_ValueChanged(object sender, EventArgs e)
        {
            // Channel 8 mirror; a fractional box value is rounded before it reaches the bar.
            trackBar8.Value = Convert.ToInt32(numericUpDown_p8.Value);
        }

        private void numericUpDown_p9_ValueChanged(object sender, EventArgs e)
        {
            // Channel 9 mirror.
            trackBar9.Value = Convert.ToInt32(numericUpDown_p9.Value);
        }

        private void numericUpDown_p10_ValueChanged(object sender, EventArgs e)
        {
            // Channel 10 mirror; the box's range must fit inside trackBar10's range.
            trackBar10.Value = Convert.ToInt32(numericUpDown_p10.Value);
        }

        private void numericUpDown_p11_ValueChanged(object sender, EventArgs e)
        {
            // Channel 11 mirror.
            trackBar11.Value = Convert.ToInt32(numericUpDown_p11.Value);
        }

        private void numericUpDown_p12_ValueChanged(object sender, EventArgs e)
        {
            // Channel 12 mirror; a value equal to the bar's current one causes no further event.
            trackBar12.Value = Convert.ToInt32(numericUpDown_p12.Value);
        }

        private void numericUpDown_p13_ValueChanged(object sender, EventArgs e)
        {
            // Channel 13 mirror.
            trackBar13.Value = Convert.ToInt32(numericUpDown_p13.Value);
        }

        private void numericUpDown_p14_ValueChanged(object sender, EventArgs e)
        {
            // Channel 14 mirror.
            trackBar14.Value = Convert.ToInt32(numericUpDown_p14.Value);
        }

        private void numericUpDown_p15_ValueChanged(object sender, EventArgs e)
        {
            // Channel 15 mirror.
            trackBar15.Value = Convert.ToInt32(numericUpDown_p15.Value);
        }

        private void numericUpDown_p16_ValueChanged(object sender, EventArgs e)
        {
            // Channel 16 mirror, the last one before the channels whose slider handlers send
            // commands here.
            trackBar16.Value = Convert.ToInt32(numericUpDown_p16.Value);
        }

        private void numericUpDown_p17_ValueChanged(object sender, EventArgs e)
        {
            // This closes the loop with trackBar17_ValueChanged: a typed value moves the slider,
            // whose handler then builds and sends "#17 p ...". Setting the box again from there
            // changes nothing, so the loop ends.
            trackBar17.Value = Convert.ToInt32(numericUpDown_p17.Value);
        }

        private void numericUpDown_p18_ValueChanged(object sender, EventArgs e)
        {
            // Typing here sends channel 18's command through trackBar18_ValueChanged, but only
            // when the rounded value differs from the slider.
            trackBar18.Value = Convert.ToInt32(numericUpDown_p18.Value);
        }

        private void numericUpDown_p19_ValueChanged(object sender, EventArgs e)
        {
            // Channel 19: an edit that changes the value sends a command through the slider
            // handler.
            trackBar19.Value = Convert.ToInt32(numericUpDown_p19.Value);
        }

        private void numericUpDown_p20_ValueChanged(object sender, EventArgs e)
        {
            // Channel 20 box-to-slider path, and from there to the port.
            trackBar20.Value = Convert.ToInt32(numericUpDown_p20.Value);
        }

        private void numericUpDown_p21_ValueChanged(object sender, EventArgs e)
        {
            // Channel 21: a typed value reaches the port only by way of trackBar21_ValueChanged.
            trackBar21.Value = Convert.ToInt32(numericUpDown_p21.Value);
        }

        private void numericUpDown_p22_ValueChanged(object sender, EventArgs e)
        {
            // Channel 22 box-to-slider path.
            trackBar22.Value = Convert.ToInt32(numericUpDown_p22.Value);
        }

        private void numericUpDown_p23_ValueChanged(object sender, EventArgs e)
        {
            // Channel 23 box-to-slider path.
            trackBar23.Value = Convert.ToInt32(numericUpDown_p23.Value);
        }

        private void numericUpDown_p24_ValueChanged(object sender, EventArgs e)
        {
            // Channel 24 box-to-slider path.
            trackBar24.Value = Convert.ToInt32(numericUpDown_p24.Value);
        }

        private void numericUpDown_p25_ValueChanged(object sender, EventArgs e)
        {
            // Channel 25 box-to-slider path.
            trackBar25.Value = Convert.ToInt32(numericUpDown_p25.Value);
        }

        private void numericUpDown_p26_ValueChanged(object sender, EventArgs e)
        {
            // Channel 26 box-to-slider path.
            trackBar26.Value = Convert.ToInt32(numericUpDown_p26.Value);
        }

        private void numericUpDown_p27_ValueChanged(object sender, EventArgs e)
        {
            // Channel 27 box-to-slider path.
            trackBar27.Value = Convert.ToInt32(numericUpDown_p27.Value);
        }

        private void numericUpDown_p28_ValueChanged(object sender, EventArgs e)
        {
            // Channel 28 box-to-slider path.
            trackBar28.Value = Convert.ToInt32(numericUpDown_p28.Value);
        }

        private void numericUpDown_p29_ValueChanged(object sender, EventArgs e)
        {
            // Channel 29 box-to-slider path.
            trackBar29.Value = Convert.ToInt32(numericUpDown_p29.Value);
        }

        private void numericUpDown_p30_ValueChanged(object sender, EventArgs e)
        {
            // Channel 30 box-to-slider path.
            trackBar30.Value = Convert.ToInt32(numericUpDown_p30.Value);
        }

        private void numericUpDown_p31_ValueChanged(object sender, EventArgs e)
        {
            // Channel 31 box-to-slider path; a typed value sends "#31 p ..." when the port is open
            // and is_step is false.
            trackBar31.Value = Convert.ToInt32(numericUpDown_p31.Value);
        }
      

        private void label168_DoubleClick(object sender, EventArgs e)
        {
            // label168 toggles channel 7's added-value box; from here on the label numbers do not
            // follow channel order.
            if (numericUpDown_s7.Enabled == true)
            {
                numericUpDown_s7.Enabled = false;
            }
            else
            {
                numericUpDown_s7.Enabled = true;
            }
        }

        private void label177_DoubleClick(object sender, EventArgs e)
        {
            // label177 toggles channel 8's box.
            if (numericUpDown_s8.Enabled == true)
            {
                numericUpDown_s8.Enabled = false;
            }
            else
            {
                numericUpDown_s8.Enabled = true;
            }
        }

        private void label183_DoubleClick(object sender, EventArgs e)
        {
            // label183 toggles channel 9's box.
            if (numericUpDown_s9.Enabled == true)
            {
                numericUpDown_s9.Enabled = false;
            }
            else
            {
                numericUpDown_s9.Enabled = true;
            }
        }

        private void label162_DoubleClick(object sender, EventArgs e)
        {
            // label162 toggles channel 10's box.
            if (numericUpDown_s10.Enabled == true)
            {
                numericUpDown_s10.Enabled = false;
            }
            else
            {
                numericUpDown_s10.Enabled = true;
            }
        }

        private void label156_DoubleClick(object sender, EventArgs e)
        {
            // label156 toggles channel 11's box.
            if (numericUpDown_s11.Enabled == true)
            {
                numericUpDown_s11.Enabled = false;
            }
            else
            {
                numericUpDown_s11.Enabled = true;
            }
        }

        private void label153_DoubleClick(object sender, EventArgs e)
        {
            // label153 toggles channel 12's box.
            if (numericUpDown_s12.Enabled == true)
            {
                numericUpDown_s12.Enabled = false;
            }
            else
            {
                numericUpDown_s12.Enabled = true;
            }
        }

        private void label171_DoubleClick(object sender, EventArgs e)
        {
            // label171 toggles channel 13's box.
            if (numericUpDown_s13.Enabled == true)
            {
                numericUpDown_s13.Enabled = false;
            }
            else
            {
                numericUpDown_s13.Enabled = true;
            }
        }

        private void label159_DoubleClick(object sender, EventArgs e)
        {
            // label159 toggles channel 14's box.
            if (numericUpDown_s14.Enabled == true)
            {
                numericUpDown_s14.Enabled = false;
            }
            else
            {
                numericUpDown_s14.Enabled = true;
            }
        }

        private void label150_DoubleClick(object sender, EventArgs e)
        {
            // label150 toggles channel 15's box.
            if (numericUpDown_s15.Enabled == true)
            {
                numericUpDown_s15.Enabled = false;
            }
            else
            {
                numericUpDown_s15.Enabled = true;
            }
        }

        private void label147_DoubleClick(object sender, EventArgs e)
        {
            // label147 toggles channel 16's box.
            if (numericUpDown_s16.Enabled == true)
            {
                numericUpDown_s16.Enabled = false;
            }
            else
            {
                numericUpDown_s16.Enabled = true;
            }
        }

        private void label144_DoubleClick(object sender, EventArgs e)
        {
            // label144 toggles channel 17's box. The value in numericUpDown_s17 is still added in
            // trackBar17_ValueChanged while the box is locked.
            if (numericUpDown_s17.Enabled == true)
            {
                numericUpDown_s17.Enabled = false;
            }
            else
            {
                numericUpDown_s17.Enabled = true;
            }
        }

        private void label141_DoubleClick(object sender, EventArgs e)
        {
            // label141 toggles channel 18's box; its value is still added to each "#18 p" command.
            if (numericUpDown_s18.Enabled == true)
            {
                numericUpDown_s18.Enabled = false;
            }
            else
            {
                numericUpDown_s18.Enabled = true;
            }
        }

        private void label138_DoubleClick(object sender, EventArgs e)
        {
            // label138 toggles channel 19's box.
            if (numericUpDown_s19.Enabled == true)
            {
                numericUpDown_s19.Enabled = false;
            }
            else
            {
                numericUpDown_s19.Enabled = true;
            }
        }

        private void label135_DoubleClick(object sender, EventArgs e)
        {
            // label135 toggles channel 20's box.
            if (numericUpDown_s20.Enabled == true)
            {
                numericUpDown_s20.Enabled = false;
            }
            else
            {
                numericUpDown_s20.Enabled = true;
            }
        }

        private void label132_DoubleClick(object sender, EventArgs e)
        {
            // label132 toggles channel 21's box.
            if (numericUpDown_s21.Enabled == true)
            {
                numericUpDown_s21.Enabled = false;
            }
            else
            {
                numericUpDown_s21.Enabled = true;
            }
        }

        private void label129_DoubleClick(object sender, EventArgs e)
        {
            // label129 toggles channel 22's box.
            if (numericUpDown_s22.Enabled == true)
            {
                numericUpDown_s22.Enabled = false;
            }
            else
            {
                numericUpDown_s22.Enabled = true;
            }
        }

        private void label126_DoubleClick(object sender, EventArgs e)
        {
            // label126 toggles channel 23's box.
            if (numericUpDown_s23.Enabled == true)
            {
                numericUpDown_s23.Enabled = false;
            }
            else
            {
                numericUpDown_s23.Enabled = true;
            }
        }

        private void label123_DoubleClick(object sender, EventArgs e)
        {
            // label123 toggles channel 24's box.
            if (numericUpDown_s24.Enabled == true)
            {
                numericUpDown_s24.Enabled = false;
            }
            else
            {
                numericUpDown_s24.Enabled = true;
            }
        }

        private void label120_DoubleClick(object sender, EventArgs e)
        {
            // label120 toggles channel 25's box.
            if (numericUpDown_s25.Enabled == true)
            {
                numericUpDown_s25.Enabled = false;
            }
            else
            {
                numericUpDown_s25.Enabled = true;
            }
        }

        private void label117_DoubleClick(object sender, EventArgs e)
        {
            // label117 toggles channel 26's box.
            if (numericUpDown_s26.Enabled == true)
            {
                numericUpDown_s26.Enabled = false;
            }
            else
            {
                numericUpDown_s26.Enabled = true;
            }
        }

        private void label114_DoubleClick(object sender, EventArgs e)
        {
            // label114 toggles channel 27's box.
            if (numericUpDown_s27.Enabled == true)
            {
                numericUpDown_s27.Enabled = false;
            }
            else
            {
                numericUpDown_s27.Enabled = true;
            }
        }

        private void label111_DoubleClick(object sender, EventArgs e)
        {
            // label111 toggles channel 28's box.
            if (numericUpDown_s28.Enabled == true)
            {
                numericUpDown_s28.Enabled = false;
            }
            else
            {
                numericUpDown_s28.Enabled = true;
            }
        }

        private void label108_DoubleClick(object sender, EventArgs e)
        {
            // label108 toggles channel 29's box.
            if (numericUpDown_s29.Enabled == true)
            {
                numericUpDown_s29.Enabled = false;
            }
            else
            {
                numericUpDown_s29.Enabled = true;
            }
        }

        private void label105_DoubleClick(object sender, EventArgs e)
        {
            // label105 toggles channel 30's box.
            if (numericUpDown_s30.Enabled == true)
            {
                numericUpDown_s30.Enabled = false;
            }
            else
            {
                numericUpDown_s30.Enabled = true;
            }
        }

        private void label102_DoubleClick(object sender, EventArgs e)
        {
            // label102 toggles channel 31's box, the last channel toggle.
            if (numericUpDown_s31.Enabled == true)
            {
                numericUpDown_s31.Enabled = false;
            }
            else
            {
                numericUpDown_s31.Enabled = true;
            }
        }


       
        private void timer2_Tick(object sender, EventArgs e)//定时接收
        {
            // Polling runs only while con is 1. With any other value, incoming bytes stay in the
            // port's buffer until polling resumes.
            if (con == 1)
            {
                // The BytesToRead check skips the read when nothing has arrived.
                if (s.IsOpen && s.BytesToRead > 0)
                {
                    // ReadExisting returns every buffered character, so each tick drains the
                    // input. The text grows until button19 clears it.
                    txtReceive.Text += s.ReadExisting();
                }
            }
        }
        //*************清空接收窗口文本***************//
        private void button19_Click(object sender, EventArgs e)
        {
            // Only the display is cleared; bytes still waiting in the port appear on the next
            // timer2 tick.
            txtReceive.Text = "";
        }
        //*************eeprom写入***************//
        private void button20_Click(object sender, EventArgs e)
        {
            // The guards nest in order: eeprom must be 1, then con must be 1, then the port must
            // be open and the grid must hold more than one row. The first two show a message when
            // they fail, but a closed port or a grid with one row returns with no message.
            if (eeprom == 1)
            {
                if (con == 1)
                {
                    if (s.IsOpen && dataGridView1.Rows.Count > 1)
                    {
                        // step_num is Rows.Count - 1, so fewer than 258 rows caps it at 256;
                        // larger grids get the "more than 256 steps" message.
                        if (dataGridView1.Rows.Count < 258)
                        {
                            // a keeps each servo's row-0 entry for get_bias in the step loop. It
                            // has 32 slots, so servo_count must not exceed 32, or a[i] throws.
                            int[] a = new int[32];
                            int bytes = 0;//存储大小
                            int start_eeprom;//开始地址 
                            // A start address that is not a number is refused like one out of
                            // range.
                            if (!int.TryParse(txtstart.Text, out start_eeprom))
                            {
                                // comboBox5 picks the message language: the item "ENGLISH" gives
                                // English text, and any other item gives Chinese.
                                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                                {
                                    MessageBox.Show("Crossing the line failure！", "System prompt");
                                }
                                else
                                {
                                    MessageBox.Show("越界失败！");
                                }
                                // Returning here skips the ko = 1 below, unlike the out-of-range
                                // path, which still sets it.
                                return;
                            }
                            // servo_count reads row 0's column 1 text; this count also fixes how
                            // many values every step row contributes.
                            int offset_num = servo_count(dataGridView1.Rows[0].Cells[1].Value.ToString());      //偏移量个数
                            // The grid's last row is not counted as a step, so 5 rows give 4
                            // steps.
                            int step_num = dataGridView1.Rows.Count - 1;       //步数
                            int eeprom_add = start_eeprom;//存储地址
                            string addr_send = "";//写入地址
                            string first_send = "";//写入动作头
                            string offset_send = "";//写入偏移量
                            string step_send = "";//写入步进值
                            byte[] WriteBuffer;
                            // comboBox2's text must parse as an integer or Convert throws here,
                            // outside any try. Action n writes table entry 2n with the start
                            // address as high and low bytes: action 3 at 1000 gives "EEW
                            // -6,3,232", since 1000 = 3*256 + 232.
                            int Action_num = Convert.ToInt32(comboBox2.Text);//动作序号

                            //地址表
                            addr_send = "EEW -" + Convert.ToString(Action_num * 2) + "," + Convert.ToString(start_eeprom / 256) + "," + Convert.ToString(start_eeprom % 256) + "\r\n";

                            //第一行
                            first_send = "EEW -" + Convert.ToString(eeprom_add);
                            // The header line fills three bytes at the start address: action
                            // number, servo count and step count, e.g. "EEW -1000, 3,12,4".
                            first_send = first_send + ", " + Action_num.ToString() + "," + offset_num.ToString() + "," + step_num.ToString() + "\r\n";

                            // Servo entries begin right after the 3-byte header.
                            offset_send = "EEW -" + Convert.ToString(eeprom_add + 3);

                            //偏移量

                            for (int i = 0; i < offset_num; i++)
                            {
                                int b = 0;

                                // servo_number gives servo i's entry from row 0. It is kept in
                                // a[i] and written followed by two 255 bytes, so each servo takes
                                // exactly 3 bytes.
                                b = servo_number(dataGridView1.Rows[0].Cells[1].Value.ToString(), i);      //偏移量0  
                                a[i] = b;

                                // After every 10 servos (30 bytes) a new EEW command starts at the
                                // next free address: with start 1000, servo 10 opens "EEW -1033",
                                // which is 1000 + 3 + 30. No line break is added here; the send
                                // loop splits the text at each "EEW".
                                if (i == 10 || i == 20 || i == 30)
                                {

                                    offset_send = offset_send + "EEW -" + Convert.ToString(eeprom_add + 3 + i * 3);

                                    offset_send = offset_send + "," + b.ToString() + ",255,255";

                                }
                                else
                                {
                                    offset_send = offset_send + "," + b.ToString() + ",255,255";
                                }

                            }


                            // The send loop treats everything from the last "EEW" to the end of
                            // the string as one piece.
                            offset_send = offset_send + "\r\n";

                            // The header plus 3 bytes per servo: 12 servos give 39 bytes, so step
                            // data starts at start + 39.
                            bytes = 3 + offset_num * 3;



                            // Step data continues at the first address after the servo entries, in
                            // the same EEW stream format.
                            step_send = "EEW -" + Convert.ToString(eeprom_add + bytes);

                            //线圈数 offset_num
                            int line_num = offset_num;
                            //延时数 step_num
                            int delay_num = step_num;

                            // b_eeprom counts the bytes already placed in the current EEW line. At
                            // 30 a new line with its own address starts, so no line carries more
                            // than 15 two-byte values.
                            int b_eeprom = 0;

                            for (int b1 = 0; b1 < delay_num; b1++)
                            {


                                // The delay comes from column 2, with spaces trimmed and the first
                                // character dropped. The rest must be a plain integer, or Convert
                                // throws before anything is sent.
                                int b2 = System.Convert.ToInt32(dataGridView1.Rows[b1].Cells[2].Value.ToString().Trim().Substring(1));

                                if (b_eeprom == 30 )
                                {
                                    // Each step takes (servos + 1) * 2 bytes. With start 1000 and
                                    // 12 servos, step 2's delay is at 1000 + 3 + 36 + 4 + 48 =
                                    // 1091.
                                    step_send = step_send + "EEW -" + System.Convert.ToString(eeprom_add + 3 + offset_num * 3 + b1 * 2 + b1 * line_num * 2);

                                    // Values are written high byte first: a delay of 500 becomes
                                    // 1,244, since 500 = 1*256 + 244.
                                    step_send = step_send + "," + Convert.ToString(b2 / 256) + "," + Convert.ToString(b2 % 256);
                                    // The counter resets to 2, not 0, because the pair just
                                    // written already sits on the new line.
                                    b_eeprom = 2;


                                }
                                else
                                {

                                    step_send = step_send + "," + Convert.ToString(b2 / 256) + "," + Convert.ToString(b2 % 256);
                                    b_eeprom = b_eeprom + 2;
                                }

                                // Each step then holds one two-byte value per servo, in the same
                                // order as the servo entries.
                                for (int xh = 0; xh < line_num; xh++)
                                {
                                    int b = 0;

                                    // pwm reads servo xh's value from this row's column 1.
                                    // get_bias adds an amount derived from that servo's row-0
                                    // entry kept in a, and the sum is split into two bytes below.
                                    b = pwm(dataGridView1.Rows[b1].Cells[1].Value.ToString(), xh) + get_bias(a[xh]);

                                    if (b_eeprom == 30)
                                    {
                                        // Servo xh of step b1 sits 2 bytes past that step's delay,
                                        // plus 2 per earlier servo. With start 1000, 12 servos,
                                        // step 1 and servo 4: 1000 + 39 + 24 + 2 + 8 + 2 = 1075.
                                        step_send = step_send + "EEW -" + System.Convert.ToString(eeprom_add + 3 + offset_num * 3 + b1 * line_num * 2 + b1 * 2 + xh * 2 + 2);
                                        step_send = step_send + "," + Convert.ToString(b / 256) + "," + Convert.ToString(b % 256);
                                        b_eeprom = 2;
                                    }
                                    else
                                    {
                                        // The value joins the current line while it still has room
                                        // for another pair.
                                        step_send = step_send + "," + Convert.ToString(b / 256) + "," + Convert.ToString(b % 256);
                                        b_eeprom = b_eeprom + 2;
                                    }




                                }






                            }

                            // After all steps, row 0's delay is appended once more as a final
                            // two-byte value.
                            int b_new = System.Convert.ToInt32(dataGridView1.Rows[0].Cells[2].Value.ToString().Trim().Substring(1));


                            if (b_eeprom == 30)
                            {
                                // That value goes at the first byte after the last step: with
                                // start 1000, 12 servos and 4 steps, 1000 + 39 + 4*26 = 1143.
                                step_send = step_send + "EEW -" + System.Convert.ToString(eeprom_add + 3 + offset_num * 3 + step_num * line_num * 2 + 2 * step_num);

                                step_send = step_send + "," + Convert.ToString(b_new / 256) + "," + Convert.ToString(b_new % 256);

                                step_send = step_send + "\r\n";


                                b_eeprom = 0;
                            }
                            else
                            {
                                // Without a line change the trailing pair joins the current line,
                                // and CR LF ends the step text.
                                step_send = step_send + "," + Convert.ToString(b_new / 256) + "," + Convert.ToString(b_new % 256);
                                step_send = step_send + "\r\n";
                            }



                            // The total is header, servo entries, each step's delay and servo
                            // values, and the trailing delay. With 12 servos and 4 steps: 39 +
                            // 4*13*2 + 2 = 145 bytes, spanning 1000 to 1144.
                            bytes = bytes + step_num * (line_num + 1) * 2 + 2;

                            //地址判定
                            if (EEPROM_over(start_eeprom, start_eeprom + bytes - 1))//若写入范围没有超过欲写入类型上下限
                            {
                                WriteBuffer = System.Text.Encoding.ASCII.GetBytes(addr_send);
                                // The address-table entry goes out first and the header second;
                                // the string length again equals the ASCII byte count.
                                s.Write(WriteBuffer, 0, addr_send.Length);

                                // Progress moves through four stages: table, header, servo
                                // entries, then step data.
                                ShowProgress(1, 4);

                                WriteBuffer = System.Text.Encoding.ASCII.GetBytes(first_send);
                                s.Write(WriteBuffer, 0, first_send.Length);

                                ShowProgress(2, 4);

                                // Every later line is also followed by a 20 ms sleep. These run on
                                // the UI thread, so the form does not respond until the download
                                // ends.
                                System.Threading.Thread.Sleep(20);




                                int step_start = 0;
                                int step_end = 0;
                                // This splits offset_send at each "EEW": step_end finds the
                                // current command, step_start the next one after it, and the text
                                // between them is one line. The loop stops after the piece whose
                                // next search returns -1, so each chunk is sent once, and the last
                                // runs to the end of the string.
                                while (step_start != -1)
                                {
                                    step_end = offset_send.IndexOf("EEW", step_start);
                                    step_start = offset_send.IndexOf("EEW", step_end + 3);
                                    string step_send1 = "";
                                    if (step_start == -1)
                                    {
                                        step_send1 = offset_send.Substring(step_end);
                                    }
                                    else
                                    {
                                        step_send1 = offset_send.Substring(step_end, step_start - step_end);
                                    }

                                    // Chunks were joined with no separators, so each piece gets
                                    // its own CR LF here.
                                    step_send1 = step_send1 + "\r\n";
                                    WriteBuffer = System.Text.Encoding.ASCII.GetBytes(step_send1);

                                    s.Write(WriteBuffer, 0, step_send1.Length);


                                    System.Threading.Thread.Sleep(20);
                                }

                                ShowProgress(3, 4);



                                // The same split-and-send runs over the step data, with both
                                // indices reset to 0.
                                step_start = 0;
                                step_end = 0;
                                while (step_start != -1)
                                {
                                    step_end = step_send.IndexOf("EEW", step_start);
                                    step_start = step_send.IndexOf("EEW", step_end + 3);
                                    string step_send1 = "";
                                    if (step_start == -1)
                                    {
                                        step_send1 = step_send.Substring(step_end);
                                    }
                                    else
                                    {
                                        step_send1 = step_send.Substring(step_end, step_start - step_end);
                                    }

                                    step_send1 = step_send1 + "\r\n";
                                    WriteBuffer = System.Text.Encoding.ASCII.GetBytes(step_send1);

                                    s.Write(WriteBuffer, 0, step_send1.Length);


                                    System.Threading.Thread.Sleep(20);
                                }
                                ShowProgress(4, 4);

                                // The labels show the block size and its first and last addresses,
                                // such as 145, 1000 and 1144.
                                lbl_byte.Text = bytes.ToString();

                                lbl_s.Text = start_eeprom.ToString();
                                lbl_e.Text = Convert.ToString(start_eeprom + bytes - 1);


                                // EEPROM_save gets the action number and the first address after
                                // the block.
                                EEPROM_save(Action_num, (start_eeprom + bytes));

                                // The next download's start defaults to just past this block, so
                                // later actions are packed back to back.
                                txtstart.Text = Convert.ToString(start_eeprom + bytes);


                                // At index 127 the selection stays where it is, so a further
                                // download reuses that action's table slot.
                                if (comboBox2.SelectedIndex != 127)//避免动作编号超出127
                                    comboBox2.SelectedItem = comboBox2.Items[comboBox2.SelectedIndex + 1];

                                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                                {
                                    MessageBox.Show("Download successful！", "System prompt");

                                }
                                else
                                {
                                    MessageBox.Show("下载成功OK！");
                                }


                                // MessageBox.Show blocks until it is dismissed, so the progress
                                // display stays full until then.
                                ShowProgress(0, 4);


                            }

                            else//写入范围超过欲写入类型上下限
                            {
                                // On a range failure nothing has been sent; the command strings
                                // were only built.
                                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                                {
                                    MessageBox.Show("Crossing the line failure！", "System prompt");

                                }
                                else
                                {
                                    MessageBox.Show("越界失败！");
                                }
                            }




                            // ko is set after a finished download and after a range failure, but
                            // not after an unparsable start address.
                            ko = 1;//可呼叫标记
                        }
                        else
                        {

                            // Reached when the grid has 258 rows or more; nothing is built or
                            // sent.
                            if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                            {
                                MessageBox.Show("More than 256 steps！", "System prompt");

                            }
                            else
                            {
                                MessageBox.Show("超过256步！");
                            }


                        }
                    }
                }
                else
                {
                    // This branch covers con not being 1. A closed port while con is 1 falls
                    // through above with no message.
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
            else
            {
                // Reached when eeprom is not 1; the port and the grid are not touched.
                if (comboBox5.SelectedItem.ToString() == "ENGLISH")
                {
                    MessageBox.Show("EEPROM has not been initialized", "System prompt");

                }
                else
                {
                    MessageBox.Show("EEPROM还未初始化！");
                }
            }
        }
    }
}
