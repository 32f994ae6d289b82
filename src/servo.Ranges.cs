using System;

namespace USB_Servo_Control {
    partial class servo {
        private void lbl_range_21_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_21.Enabled)
            {
                if (mask_x_21.Text != "" & mask_d_21.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_21.Text) > Convert.ToInt32(mask_d_21.Text))
                    {
                        string swap = mask_x_21.Text;
                        mask_x_21.Text = mask_d_21.Text;
                        mask_d_21.Text = swap;
                    }
                    numericUpDown_p21.Minimum = Convert.ToInt32(mask_x_21.Text);
                    trackBar21.Minimum = Convert.ToInt32(mask_x_21.Text);
                    numericUpDown_p21.Maximum = Convert.ToInt32(mask_d_21.Text);
                    trackBar21.Maximum = Convert.ToInt32(mask_d_21.Text);
                    mask_x_21.Enabled = false;
                    mask_d_21.Enabled = false;
                }
            }
            else
            {
                mask_x_21.Enabled = true;
                mask_d_21.Enabled = true;
            }
        }

        private void lbl_range_20_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_20.Enabled)
            {
                if (mask_x_20.Text != "" & mask_d_20.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_20.Text) > Convert.ToInt32(mask_d_20.Text))
                    {
                        string swap = mask_x_20.Text;
                        mask_x_20.Text = mask_d_20.Text;
                        mask_d_20.Text = swap;
                    }
                    numericUpDown_p20.Minimum = Convert.ToInt32(mask_x_20.Text);
                    trackBar20.Minimum = Convert.ToInt32(mask_x_20.Text);
                    numericUpDown_p20.Maximum = Convert.ToInt32(mask_d_20.Text);
                    trackBar20.Maximum = Convert.ToInt32(mask_d_20.Text);
                    mask_x_20.Enabled = false;
                    mask_d_20.Enabled = false;
                }
            }
            else
            {
                mask_x_20.Enabled = true;
                mask_d_20.Enabled = true;
            }
        }

        private void lbl_range_19_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_19.Enabled)
            {
                if (mask_x_19.Text != "" & mask_d_19.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_19.Text) > Convert.ToInt32(mask_d_19.Text))
                    {
                        string swap = mask_x_19.Text;
                        mask_x_19.Text = mask_d_19.Text;
                        mask_d_19.Text = swap;
                    }
                    numericUpDown_p19.Minimum = Convert.ToInt32(mask_x_19.Text);
                    trackBar19.Minimum = Convert.ToInt32(mask_x_19.Text);
                    numericUpDown_p19.Maximum = Convert.ToInt32(mask_d_19.Text);
                    trackBar19.Maximum = Convert.ToInt32(mask_d_19.Text);
                    mask_x_19.Enabled = false;
                    mask_d_19.Enabled = false;
                }
            }
            else
            {
                mask_x_19.Enabled = true;
                mask_d_19.Enabled = true;
            }
        }

        private void lbl_range_18_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_18.Enabled)
            {
                if (mask_x_18.Text != "" & mask_d_18.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_18.Text) > Convert.ToInt32(mask_d_18.Text))
                    {
                        string swap = mask_x_18.Text;
                        mask_x_18.Text = mask_d_18.Text;
                        mask_d_18.Text = swap;
                    }
                    numericUpDown_p18.Minimum = Convert.ToInt32(mask_x_18.Text);
                    trackBar18.Minimum = Convert.ToInt32(mask_x_18.Text);
                    numericUpDown_p18.Maximum = Convert.ToInt32(mask_d_18.Text);
                    trackBar18.Maximum = Convert.ToInt32(mask_d_18.Text);
                    mask_x_18.Enabled = false;
                    mask_d_18.Enabled = false;
                }
            }
            else
            {
                mask_x_18.Enabled = true;
                mask_d_18.Enabled = true;
            }
        }

        private void lbl_range_17_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_17.Enabled)
            {
                if (mask_x_17.Text != "" & mask_d_17.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_17.Text) > Convert.ToInt32(mask_d_17.Text))
                    {
                        string swap = mask_x_17.Text;
                        mask_x_17.Text = mask_d_17.Text;
                        mask_d_17.Text = swap;
                    }
                    numericUpDown_p17.Minimum = Convert.ToInt32(mask_x_17.Text);
                    trackBar17.Minimum = Convert.ToInt32(mask_x_17.Text);
                    numericUpDown_p17.Maximum = Convert.ToInt32(mask_d_17.Text);
                    trackBar17.Maximum = Convert.ToInt32(mask_d_17.Text);
                    mask_x_17.Enabled = false;
                    mask_d_17.Enabled = false;
                }
            }
            else
            {
                mask_x_17.Enabled = true;
                mask_d_17.Enabled = true;
            }
        }

        private void lbl_range_16_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_16.Enabled)
            {
                if (mask_x_16.Text != "" & mask_d_16.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_16.Text) > Convert.ToInt32(mask_d_16.Text))
                    {
                        string swap = mask_x_16.Text;
                        mask_x_16.Text = mask_d_16.Text;
                        mask_d_16.Text = swap;
                    }
                    numericUpDown_p16.Minimum = Convert.ToInt32(mask_x_16.Text);
                    trackBar16.Minimum = Convert.ToInt32(mask_x_16.Text);
                    numericUpDown_p16.Maximum = Convert.ToInt32(mask_d_16.Text);
                    trackBar16.Maximum = Convert.ToInt32(mask_d_16.Text);
                    mask_x_16.Enabled = false;
                    mask_d_16.Enabled = false;
                }
            }
            else
            {
                mask_x_16.Enabled = true;
                mask_d_16.Enabled = true;
            }
        }

        private void lbl_range_15_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_15.Enabled)
            {
                if (mask_x_15.Text != "" & mask_d_15.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_15.Text) > Convert.ToInt32(mask_d_15.Text))
                    {
                        string swap = mask_x_15.Text;
                        mask_x_15.Text = mask_d_15.Text;
                        mask_d_15.Text = swap;
                    }
                    numericUpDown_p15.Minimum = Convert.ToInt32(mask_x_15.Text);
                    trackBar15.Minimum = Convert.ToInt32(mask_x_15.Text);
                    numericUpDown_p15.Maximum = Convert.ToInt32(mask_d_15.Text);
                    trackBar15.Maximum = Convert.ToInt32(mask_d_15.Text);
                    mask_x_15.Enabled = false;
                    mask_d_15.Enabled = false;
                }
            }
            else
            {
                mask_x_15.Enabled = true;
                mask_d_15.Enabled = true;
            }
        }

        private void lbl_range_14_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_14.Enabled)
            {
                if (mask_x_14.Text != "" & mask_d_14.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_14.Text) > Convert.ToInt32(mask_d_14.Text))
                    {
                        string swap = mask_x_14.Text;
                        mask_x_14.Text = mask_d_14.Text;
                        mask_d_14.Text = swap;
                    }
                    numericUpDown_p14.Minimum = Convert.ToInt32(mask_x_14.Text);
                    trackBar14.Minimum = Convert.ToInt32(mask_x_14.Text);
                    numericUpDown_p14.Maximum = Convert.ToInt32(mask_d_14.Text);
                    trackBar14.Maximum = Convert.ToInt32(mask_d_14.Text);
                    mask_x_14.Enabled = false;
                    mask_d_14.Enabled = false;
                }
            }
            else
            {
                mask_x_14.Enabled = true;
                mask_d_14.Enabled = true;
            }
        }

        private void lbl_range_13_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_13.Enabled)
            {
                if (mask_x_13.Text != "" & mask_d_13.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_13.Text) > Convert.ToInt32(mask_d_13.Text))
                    {
                        string swap = mask_x_13.Text;
                        mask_x_13.Text = mask_d_13.Text;
                        mask_d_13.Text = swap;
                    }
                    numericUpDown_p13.Minimum = Convert.ToInt32(mask_x_13.Text);
                    trackBar13.Minimum = Convert.ToInt32(mask_x_13.Text);
                    numericUpDown_p13.Maximum = Convert.ToInt32(mask_d_13.Text);
                    trackBar13.Maximum = Convert.ToInt32(mask_d_13.Text);
                    mask_x_13.Enabled = false;
                    mask_d_13.Enabled = false;
                }
            }
            else
            {
                mask_x_13.Enabled = true;
                mask_d_13.Enabled = true;
            }
        }

        private void lbl_range_12_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_12.Enabled)
            {
                if (mask_x_12.Text != "" & mask_d_12.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_12.Text) > Convert.ToInt32(mask_d_12.Text))
                    {
                        string swap = mask_x_12.Text;
                        mask_x_12.Text = mask_d_12.Text;
                        mask_d_12.Text = swap;
                    }
                    numericUpDown_p12.Minimum = Convert.ToInt32(mask_x_12.Text);
                    trackBar12.Minimum = Convert.ToInt32(mask_x_12.Text);
                    numericUpDown_p12.Maximum = Convert.ToInt32(mask_d_12.Text);
                    trackBar12.Maximum = Convert.ToInt32(mask_d_12.Text);
                    mask_x_12.Enabled = false;
                    mask_d_12.Enabled = false;
                }
            }
            else
            {
                mask_x_12.Enabled = true;
                mask_d_12.Enabled = true;
            }
        }

        private void lbl_range_11_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_11.Enabled)
            {
                if (mask_x_11.Text != "" & mask_d_11.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_11.Text) > Convert.ToInt32(mask_d_11.Text))
                    {
                        string swap = mask_x_11.Text;
                        mask_x_11.Text = mask_d_11.Text;
                        mask_d_11.Text = swap;
                    }
                    numericUpDown_p11.Minimum = Convert.ToInt32(mask_x_11.Text);
                    trackBar11.Minimum = Convert.ToInt32(mask_x_11.Text);
                    numericUpDown_p11.Maximum = Convert.ToInt32(mask_d_11.Text);
                    trackBar11.Maximum = Convert.ToInt32(mask_d_11.Text);
                    mask_x_11.Enabled = false;
                    mask_d_11.Enabled = false;
                }
            }
            else
            {
                mask_x_11.Enabled = true;
                mask_d_11.Enabled = true;
            }
        }

        private void lbl_range_10_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_10.Enabled)
            {
                if (mask_x_10.Text != "" & mask_d_10.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_10.Text) > Convert.ToInt32(mask_d_10.Text))
                    {
                        string swap = mask_x_10.Text;
                        mask_x_10.Text = mask_d_10.Text;
                        mask_d_10.Text = swap;
                    }
                    numericUpDown_p10.Minimum = Convert.ToInt32(mask_x_10.Text);
                    trackBar10.Minimum = Convert.ToInt32(mask_x_10.Text);
                    numericUpDown_p10.Maximum = Convert.ToInt32(mask_d_10.Text);
                    trackBar10.Maximum = Convert.ToInt32(mask_d_10.Text);
                    mask_x_10.Enabled = false;
                    mask_d_10.Enabled = false;
                }
            }
            else
            {
                mask_x_10.Enabled = true;
                mask_d_10.Enabled = true;
            }
        }

        private void lbl_range_9_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_9.Enabled)
            {
                if (mask_x_9.Text != "" & mask_d_9.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_9.Text) > Convert.ToInt32(mask_d_9.Text))
                    {
                        string swap = mask_x_9.Text;
                        mask_x_9.Text = mask_d_9.Text;
                        mask_d_9.Text = swap;
                    }
                    numericUpDown_p9.Minimum = Convert.ToInt32(mask_x_9.Text);
                    trackBar9.Minimum = Convert.ToInt32(mask_x_9.Text);
                    numericUpDown_p9.Maximum = Convert.ToInt32(mask_d_9.Text);
                    trackBar9.Maximum = Convert.ToInt32(mask_d_9.Text);
                    mask_x_9.Enabled = false;
                    mask_d_9.Enabled = false;
                }
            }
            else
            {
                mask_x_9.Enabled = true;
                mask_d_9.Enabled = true;
            }
        }

        private void lbl_range_8_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_8.Enabled)
            {
                if (mask_x_8.Text != "" & mask_d_8.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_8.Text) > Convert.ToInt32(mask_d_8.Text))
                    {
                        string swap = mask_x_8.Text;
                        mask_x_8.Text = mask_d_8.Text;
                        mask_d_8.Text = swap;
                    }
                    numericUpDown_p8.Minimum = Convert.ToInt32(mask_x_8.Text);
                    trackBar8.Minimum = Convert.ToInt32(mask_x_8.Text);
                    numericUpDown_p8.Maximum = Convert.ToInt32(mask_d_8.Text);
                    trackBar8.Maximum = Convert.ToInt32(mask_d_8.Text);
                    mask_x_8.Enabled = false;
                    mask_d_8.Enabled = false;
                 }
            }
            else
            {
                mask_x_8.Enabled = true;
                mask_d_8.Enabled = true;
            }
        }

        private void lbl_range_7_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_7.Enabled)
            {
                if (mask_x_7.Text != "" & mask_d_7.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_7.Text) > Convert.ToInt32(mask_d_7.Text))
                    {
                        string swap = mask_x_7.Text;
                        mask_x_7.Text = mask_d_7.Text;
                        mask_d_7.Text = swap;
                    }
                    numericUpDown_p7.Minimum = Convert.ToInt32(mask_x_7.Text);
                    trackBar7.Minimum = Convert.ToInt32(mask_x_7.Text);
                    numericUpDown_p7.Maximum = Convert.ToInt32(mask_d_7.Text);
                    trackBar7.Maximum = Convert.ToInt32(mask_d_7.Text);
                    mask_x_7.Enabled = false;
                    mask_d_7.Enabled = false;
                }
            }
            else
            {
                mask_x_7.Enabled = true;
                mask_d_7.Enabled = true;
            }
        }

        private void lbl_range_6_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_6.Enabled)
            {
                if (mask_x_6.Text != "" & mask_d_6.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_6.Text) > Convert.ToInt32(mask_d_6.Text))
                    {
                        string swap = mask_x_6.Text;
                        mask_x_6.Text = mask_d_6.Text;
                        mask_d_6.Text = swap;
                    }
                    numericUpDown_p6.Minimum = Convert.ToInt32(mask_x_6.Text);
                    trackBar6.Minimum = Convert.ToInt32(mask_x_6.Text);
                    numericUpDown_p6.Maximum = Convert.ToInt32(mask_d_6.Text);
                    trackBar6.Maximum = Convert.ToInt32(mask_d_6.Text);
                    mask_x_6.Enabled = false;
                    mask_d_6.Enabled = false;
                }
            }
            else
            {
                mask_x_6.Enabled = true;
                mask_d_6.Enabled = true;
            }
        }

        private void lbl_range_5_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_5.Enabled)
            {
                if (mask_x_5.Text != "" & mask_d_5.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_5.Text) > Convert.ToInt32(mask_d_5.Text))
                    {
                        string swap = mask_x_5.Text;
                        mask_x_5.Text = mask_d_5.Text;
                        mask_d_5.Text = swap;
                    }
                    numericUpDown_p5.Minimum = Convert.ToInt32(mask_x_5.Text);
                    trackBar5.Minimum = Convert.ToInt32(mask_x_5.Text);
                    numericUpDown_p5.Maximum = Convert.ToInt32(mask_d_5.Text);
                    trackBar5.Maximum = Convert.ToInt32(mask_d_5.Text);
                    mask_x_5.Enabled = false;
                    mask_d_5.Enabled = false;
                }
            }
            else
            {
                mask_x_5.Enabled = true;
                mask_d_5.Enabled = true;
            }
        }

        private void lbl_range_4_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_4.Enabled)
            {
                if (mask_x_4.Text != "" & mask_d_4.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_4.Text) > Convert.ToInt32(mask_d_4.Text))
                    {
                        string swap = mask_x_4.Text;
                        mask_x_4.Text = mask_d_4.Text;
                        mask_d_4.Text = swap;
                    }
                    numericUpDown_p4.Minimum = Convert.ToInt32(mask_x_4.Text);
                    trackBar4.Minimum = Convert.ToInt32(mask_x_4.Text);
                    numericUpDown_p4.Maximum = Convert.ToInt32(mask_d_4.Text);
                    trackBar4.Maximum = Convert.ToInt32(mask_d_4.Text);
                    mask_x_4.Enabled = false;
                    mask_d_4.Enabled = false;
                }
            }
            else
            {
                mask_x_4.Enabled = true;
                mask_d_4.Enabled = true;
            }
        }

        private void lbl_range_3_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_3.Enabled)
            {
                if (mask_x_3.Text != "" & mask_d_3.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_3.Text) > Convert.ToInt32(mask_d_3.Text))
                    {
                        string swap = mask_x_3.Text;
                        mask_x_3.Text = mask_d_3.Text;
                        mask_d_3.Text = swap;
                    }
                    numericUpDown_p3.Minimum = Convert.ToInt32(mask_x_3.Text);
                    trackBar3.Minimum = Convert.ToInt32(mask_x_3.Text);
                    numericUpDown_p3.Maximum = Convert.ToInt32(mask_d_3.Text);
                    trackBar3.Maximum = Convert.ToInt32(mask_d_3.Text);
                    mask_x_3.Enabled = false;
                    mask_d_3.Enabled = false;
                }
            }
            else
            {
                mask_x_3.Enabled = true;
                mask_d_3.Enabled = true;
            }
        }

        private void lbl_range_2_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_2.Enabled)
            {
                if (mask_x_2.Text != "" & mask_d_2.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_2.Text) > Convert.ToInt32(mask_d_2.Text))
                    {
                        string swap = mask_x_2.Text;
                        mask_x_2.Text = mask_d_2.Text;
                        mask_d_2.Text = swap;
                    }
                    numericUpDown_p2.Minimum = Convert.ToInt32(mask_x_2.Text);
                    trackBar2.Minimum = Convert.ToInt32(mask_x_2.Text);
                    numericUpDown_p2.Maximum = Convert.ToInt32(mask_d_2.Text);
                    trackBar2.Maximum = Convert.ToInt32(mask_d_2.Text);
                    mask_x_2.Enabled = false;
                    mask_d_2.Enabled = false;
                }
            }
            else
            {
                mask_x_2.Enabled = true;
                mask_d_2.Enabled = true;
            }
        }

        private void lbl_range_1_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_1.Enabled)
            {
                if (mask_x_1.Text != "" & mask_d_1.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_1.Text) > Convert.ToInt32(mask_d_1.Text))
                    {
                        string swap = mask_x_1.Text;
                        mask_x_1.Text = mask_d_1.Text;
                        mask_d_1.Text = swap;
                    }
                    numericUpDown_p1.Minimum = Convert.ToInt32(mask_x_1.Text);
                    trackBar1.Minimum = Convert.ToInt32(mask_x_1.Text);
                    numericUpDown_p1.Maximum = Convert.ToInt32(mask_d_1.Text);
                    trackBar1.Maximum = Convert.ToInt32(mask_d_1.Text);
                    mask_x_1.Enabled = false;
                    mask_d_1.Enabled = false;
                }
            }
            else
            {
                mask_x_1.Enabled = true;
                mask_d_1.Enabled = true;
            }
        }

        private void lbl_range_0_DoubleClick(object sender, EventArgs e)
        {
            if (mask_x_0.Enabled)
            {
                if (mask_x_0.Text != "" & mask_d_0.Text != "")
                {
                    //First Error Check
                    if (Convert.ToInt32(mask_x_0.Text) > Convert.ToInt32(mask_d_0.Text))
                    {
                        string swap = mask_x_0.Text;
                        mask_x_0.Text = mask_d_0.Text;
                        mask_d_0.Text = swap;
                    }
                    numericUpDown_p0.Minimum = Convert.ToInt32(mask_x_0.Text);
                    trackBar0.Minimum = Convert.ToInt32(mask_x_0.Text);
                    numericUpDown_p0.Maximum = Convert.ToInt32(mask_d_0.Text);
                    trackBar0.Maximum = Convert.ToInt32(mask_d_0.Text);
                    mask_x_0.Enabled = false;
                    mask_d_0.Enabled = false;
                }
            }
            else
            {
                mask_x_0.Enabled = true;
                mask_d_0.Enabled = true;
            }
        }
       
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void lbl_range_14_Click(object sender, EventArgs e)
        {

        }

        private void lbl_range_15_Click(object sender, EventArgs e)
        {

        }

        private void lbl_range_16_Click(object sender, EventArgs e)
        {

        }

        private void lbl_range_17_Click(object sender, EventArgs e)
        {

        }

        private void lbl_range_18_Click(object sender, EventArgs e)
        {

        }

        private void lbl_range_19_Click(object sender, EventArgs e)
        {

        }
    
    }
}
