using System.Runtime.InteropServices;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
namespace USB_Servo_Control
{
partial class servo
{
    private void numericUpDown_s11_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#11" + " p " + Convert.ToString(this.trackBar11.Value + this.numericUpDown_s11.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }
            }

        }


    }

    private void numericUpDown_s12_ValueChanged(object sender, EventArgs e)
    {//12
        textBox1.Text = "#12" + " p " + Convert.ToString(this.trackBar12.Value + this.numericUpDown_s12.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }
    }

    private void numericUpDown_s13_ValueChanged(object sender, EventArgs e)
    {//13
        textBox1.Text = "#13" + " p " + Convert.ToString(this.trackBar13.Value + this.numericUpDown_s13.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }
    }

    private void numericUpDown_s14_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#14" + " p " + Convert.ToString(this.trackBar14.Value + this.numericUpDown_s14.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }



    }

    private void numericUpDown_s15_ValueChanged(object sender, EventArgs e)
    {//15
        textBox1.Text = "#15" + " p " + Convert.ToString(this.trackBar15.Value + this.numericUpDown_s15.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }



    }

    private void numericUpDown_s16_ValueChanged(object sender, EventArgs e)
    {//16
        textBox1.Text = "#16" + " p " + Convert.ToString(this.trackBar16.Value + this.numericUpDown_s16.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }


    }

    private void numericUpDown_s17_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#17" + " p " + Convert.ToString(this.trackBar17.Value + this.numericUpDown_s17.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }


    }

    private void numericUpDown_s18_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#18" + " p " + Convert.ToString(this.trackBar18.Value + this.numericUpDown_s18.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }



    }

    private void numericUpDown_s19_ValueChanged(object sender, EventArgs e)
    {//19
        textBox1.Text = "#19" + " p " + Convert.ToString(this.trackBar19.Value + this.numericUpDown_s19.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }

    }

    private void numericUpDown_s20_ValueChanged(object sender, EventArgs e)
    {//20
        textBox1.Text = "#20" + " p " + Convert.ToString(this.trackBar20.Value + this.numericUpDown_s20.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }

    }

    private void numericUpDown_s21_ValueChanged(object sender, EventArgs e)
    {//21
        textBox1.Text = "#21" + " p " + Convert.ToString(this.trackBar21.Value + this.numericUpDown_s21.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }


    }

    private void numericUpDown_s22_ValueChanged(object sender, EventArgs e)
    {//22
        textBox1.Text = "#22" + " p " + Convert.ToString(this.trackBar22.Value + this.numericUpDown_s22.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }


    }

    private void numericUpDown_s23_ValueChanged(object sender, EventArgs e)
    {//23
        textBox1.Text = "#23" + " p " + Convert.ToString(this.trackBar23.Value + this.numericUpDown_s23.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }

    }

    private void numericUpDown_s24_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#24" + " p " + Convert.ToString(this.trackBar24.Value + this.numericUpDown_s24.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }


    }

    private void numericUpDown_s25_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#25" + " p " + Convert.ToString(this.trackBar25.Value + this.numericUpDown_s25.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }



    }

    private void numericUpDown_s26_ValueChanged(object sender, EventArgs e)
    {//26
        textBox1.Text = "#26" + " p " + Convert.ToString(this.trackBar26.Value + this.numericUpDown_s26.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }

    }

    private void numericUpDown_s27_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#27" + " p " + Convert.ToString(this.trackBar27.Value + this.numericUpDown_s27.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {

                if (imed_post) { 
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }
            }

        }



    }

    private void numericUpDown_s28_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#28" + " p " + Convert.ToString(this.trackBar28.Value + this.numericUpDown_s28.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            
            }

        }

    }

    private void numericUpDown_s29_ValueChanged(object sender, EventArgs e)
    {//29
        textBox1.Text = "#29" + " p " + Convert.ToString(this.trackBar29.Value + this.numericUpDown_s29.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }



    }

    private void numericUpDown_s30_ValueChanged(object sender, EventArgs e)
    {//30
        textBox1.Text = "#30" + " p " + Convert.ToString(this.trackBar30.Value + this.numericUpDown_s30.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }

    }

    private void numericUpDown_s31_ValueChanged(object sender, EventArgs e)
    {
        textBox1.Text = "#31" + " p " + Convert.ToString(this.trackBar31.Value + this.numericUpDown_s31.Value) + "\r\n";

        if (s.IsOpen)
        {
            if (!is_step)
            {
                if (imed_post)
                {
                    byte[] a = System.Text.Encoding.ASCII.GetBytes(textBox1.Text);
                    s.Write(a, 0, textBox1.Text.Length);

                }

            }

        }

 

    }
    
    //更改语言运行

    #region
    private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox5.SelectedItem.ToString() != "" && comboBox5.SelectedItem.ToString() != "-选择-")
        {
            DataSet ds = new DataSet();
            Point p = new Point(0, 0);
            if (comboBox5.SelectedItem.ToString() == "简体")
            {
                this.button_change();
                ENGLISH = 0;
            }
            else if (comboBox5.SelectedItem.ToString() == "繁体")
            {
                this.button_change_();
                ENGLISH = 0;
            }
            else
            {
                this.button_change_english();
                ENGLISH = 1;
            }


        }
    }
    
    
     private void button_change(int i, string a)
    {
        switch (i)
        {
            case 0: this.button16.Text = a; break;
            case 1: this.label192.Text = a; break;
            case 2: this.button10.Text = a; break;
            case 3: this.label56.Text = a; break;
            case 4: this.label54.Text = a; break;

        }
    }
    
     private void button_change_english()
    {
        this.button16.Text = "Flash";
        this.label192.Text = "Speed";
        this.button10.Text = "Connect";
        this.label56.Text = "ActionGroup";
        this.label54.Text = "Start Address";
        this.label180.Text = "Start";
        this.label186.Text = "End";
        this.label189.Text = "Use";
        this.button21.Text = "Initialize";
        this.button20.Text = "Download";
        this.button28.Text = "Erase";
        this.button17.Text = "Stop";
        this.button31.Text = "Ban";
        this.checkBox2.Text = "Only";
        this.button15.Text = "ActionGroupRun";
        this.button30.Text = "off-lineRun";
        this.button4.Text = "Add";
        this.button5.Text = "Del";
        this.button6.Text = "Update";
        this.button18.Text = "Insert";
        this.button2.Text = "ResetServo";
        this.button3.Text = "ResetServo_offset";
        this.label52.Text = "Action execution time";
        this.button24.Text = "Clear";
        this.checkBox1.Text = "In time";
        this.checkBox4.Text = "Loop";
        this.checkBox3.Text = "Icon location";
        this.button7.Text = "Run";
        this.button22.Text = "Stop";
        this.button1.Text = "Send";
        this.button14.Text = "Download";
        this.checkBox5.Text = "Quick Save";
        this.button9.Text = "Open";
        this.button8.Text = "Save P";
        this.label165.Text = "Send\r\nArea";
        this.label174.Text = "receive\r\n Area";
        this.button19.Text = "Clear";
        this.button29.Text = "Opean";
        this.button32.Text = "Save B";
        this.groupBox1.Text = "Servo offset";
        this.button12.Text = "select none";
        this.button27.Text = "Save locaction";
        this.button13.Text = "Human form";
        this.button11.Text = "Four legs";
        this.button26.Text = "Reset";
        this.comboBox4.Text = "-select-";
         ActiveForm.Text="Servo Controller";
         toolStripStatusLabel1.Text = "The robot controller_DY_I-----2013年----REV:2.1";
        this.dataGridView1.Columns[0].HeaderText = "Sequence";
        this.dataGridView1.Columns[1].HeaderText = "movement";
        this.dataGridView1.Columns[2].HeaderText = "Time";
        this.dataGridView1.Columns[3].HeaderText = "Icon location";
        this.label196.Text = "No.0Servo";
        this.label190.Text = "No.1Servo";
        this.label181.Text = "No.2Servo";
        this.label193.Text = "No.3Servo";
        this.label175.Text = "No.4Servo";
        this.label166.Text = "No.5Servo";
        this.label187.Text = "No.6Servo";
        this.label169.Text = "No.7Servo";
        this.label178.Text = "No.8Servo";
        this.label184.Text = "No.9Servo";
        this.label163.Text = "No.10Servo";
        this.label157.Text = "No.11Servo";
        this.label154.Text = "No.12Servo";
        this.label172.Text = "No.13Servo";
        this.label160.Text = "No.14Servo";
        this.label151.Text = "No.15Servo";
        this.label148.Text = "No.16Servo";
        this.label145.Text = "No.17Servo";
        this.label142.Text = "No.18Servo";
        this.label139.Text = "No.19Servo";
        this.label136.Text = "No.20Servo";
        this.label133.Text = "No.21Servo";
        this.label130.Text = "No.22Servo";
        this.label127.Text = "No.23Servo";
        this.label124.Text = "No.24Servo";
        this.label121.Text = "No.25Servo";
        this.label118.Text = "No.26Servo";
        this.label115.Text = "No.27Servo";
        this.label112.Text = "No.28Servo";
        this.label109.Text = "No.29Servo";
        this.label106.Text = "No.30Servo";
        this.label103.Text = "No.31Servo";
    }
    
     private void button_change()
    {
        this.button16.Text = "刷新";
        this.label192.Text = "速度";
        this.button10.Text = "连接";
        this.label56.Text = "动作组";
        this.label54.Text = "开始地址";
        this.label180.Text = "开始";
        this.label186.Text = "结束";
        this.label189.Text = "使用";
        this.button21.Text = "初始化";
        this.button20.Text = "下载";
        this.button28.Text = "擦除";
        this.button17.Text = "停止";
        this.button31.Text = "禁止";
        this.checkBox2.Text = "仅一次";
        this.button15.Text = "动作组运行";
        this.button30.Text = "脱机动作组";
        this.button4.Text = "添加动作";
        this.button5.Text = "删除动作";
        this.button6.Text = "更新动作";
        this.button18.Text = "插入动作";
        this.button2.Text = "重置舵机";
        this.button3.Text = "重置舵机偏差";
        this.label52.Text = "动作执行时间";
        this.button24.Text = "清除";
        this.checkBox1.Text = "时时";
        this.checkBox4.Text = "循环";
        this.checkBox3.Text = "图标位置";
        this.button7.Text = "运行";
        this.button22.Text = "停止";
        this.button1.Text = "发送";
        this.button14.Text = "下载";
        this.checkBox5.Text = "快速保存";
        this.button9.Text = "打开";
        this.button8.Text = "保存P";
        this.label165.Text = "发送区";
        this.label174.Text = "接收区";
        this.button19.Text = "清除";
        this.button29.Text = "打开";
        this.button32.Text = "保存B";
        this.groupBox1.Text = "舵机偏差";
        this.button12.Text = "全不选";
        this.button27.Text = "保存位置";
        this.button13.Text = "人形";
        this.button11.Text = "四足";
        this.button26.Text = "复位";
        this.comboBox4.Text = "-选择-";
        ActiveForm.Text = "舵机控制器";
        toolStripStatusLabel1.Text = "机器人控制器_DY_I-----2013年----REV:2.1";
        this.dataGridView1.Columns[0].HeaderText = "顺序";
        this.dataGridView1.Columns[1].HeaderText = "动作";
        this.dataGridView1.Columns[2].HeaderText = "时间";
        this.dataGridView1.Columns[3].HeaderText = "图标位置";
        this.label196.Text = "0号舵机";
        this.label190.Text = "1号舵机";
        this.label181.Text = "2号舵机";
        this.label193.Text = "3号舵机";
        this.label175.Text = "4号舵机";
        this.label166.Text = "5号舵机";
        this.label187.Text = "6号舵机";
        this.label169.Text = "7号舵机";
        this.label178.Text = "8号舵机";
        this.label184.Text = "9号舵机";
        this.label163.Text = "10号舵机";
        this.label157.Text = "11号舵机";
        this.label154.Text = "12号舵机";
        this.label172.Text = "13号舵机";
        this.label160.Text = "14号舵机";
        this.label151.Text = "15号舵机";
        this.label148.Text = "16号舵机";
        this.label145.Text = "17号舵机";
        this.label142.Text = "18号舵机";
        this.label139.Text = "19号舵机";
        this.label136.Text = "20号舵机";
        this.label133.Text = "21号舵机";
        this.label130.Text = "22号舵机";
        this.label127.Text = "23号舵机";
        this.label124.Text = "24号舵机";
        this.label121.Text = "25号舵机";
        this.label118.Text = "26号舵机";
        this.label115.Text = "27号舵机";
        this.label112.Text = "28号舵机";
        this.label109.Text = "29号舵机";
        this.label106.Text = "30号舵机";
        this.label103.Text = "31号舵机";
    }
    
     private void button_change_()
    {
        this.button16.Text = "刷新";
        this.label192.Text = "速度";
        this.button10.Text = "連接";
        this.label56.Text = "動作組";
        this.label54.Text = "開始地址";
        this.label180.Text = "開始";
        this.label186.Text = "結束";
        this.label189.Text = "使用";
        this.button21.Text = "初始化";
        this.button20.Text = "下載";
        this.button28.Text = "擦除";
        this.button17.Text = "停止";
        this.button31.Text = "禁止";
        this.checkBox2.Text = "僅壹次";
        this.button15.Text = "動作組運行";
        this.button30.Text = "脫機動作組";
        this.button4.Text = "添加";
        this.button5.Text = "删除";
        this.button6.Text = "更新";
        this.button18.Text = "插入";
        this.button2.Text = "重置舵機";
        this.button3.Text = "重置舵機偏差";
        this.label52.Text = "動作執行時間";
        this.button24.Text = "清除";
        this.checkBox1.Text = "時時";
        this.checkBox4.Text = "循環";
        this.checkBox3.Text = "图标位置";
        this.button7.Text = "運行";
        this.button22.Text = "停止";
        this.button1.Text = "發送";
        this.button14.Text = "下載";
        this.checkBox5.Text = "快速保存";
        this.button9.Text = "打開";
        this.button8.Text = "保存P";
        this.label165.Text = "發送區";
        this.label174.Text = "接收區";
        this.button19.Text = "清除";
        this.button29.Text = "打開";
        this.button32.Text = "保存B";
        this.groupBox1.Text = "舵機偏差";
        this.button12.Text = "全不選";
        this.button27.Text = "保存位置";
        this.button13.Text = "人形";
        this.button11.Text = "四足";
        this.button26.Text = "複位";
        this.comboBox4.Text = "-選擇-";
        ActiveForm.Text = "舵機控制器";
        toolStripStatusLabel1.Text = "機器人控制器_DY_I-----2013年----REV:2.1";
        this.dataGridView1.Columns[0].HeaderText = "順序";
        this.dataGridView1.Columns[1].HeaderText = "動作";
        this.dataGridView1.Columns[2].HeaderText = "時間";
        this.dataGridView1.Columns[3].HeaderText = "图标位置";
        this.label196.Text = "0号舵機";
        this.label190.Text = "1号舵機";
        this.label181.Text = "2号舵機";
        this.label193.Text = "3号舵機";
        this.label175.Text = "4号舵機";
        this.label166.Text = "5号舵機";
        this.label187.Text = "6号舵機";
        this.label169.Text = "7号舵機";
        this.label178.Text = "8号舵機";
        this.label184.Text = "9号舵機";
        this.label163.Text = "10号舵機";
        this.label157.Text = "11号舵機";
        this.label154.Text = "12号舵機";
        this.label172.Text = "13号舵機";
        this.label160.Text = "14号舵機";
        this.label151.Text = "15号舵機";
        this.label148.Text = "16号舵機";
        this.label145.Text = "17号舵機";
        this.label142.Text = "18号舵機";
        this.label139.Text = "19号舵機";
        this.label136.Text = "20号舵機";
        this.label133.Text = "21号舵機";
        this.label130.Text = "22号舵機";
        this.label127.Text = "23号舵機";
        this.label124.Text = "24号舵機";
        this.label121.Text = "25号舵機";
        this.label118.Text = "26号舵機";
        this.label115.Text = "27号舵機";
        this.label112.Text = "28号舵機";
        this.label109.Text = "29号舵機";
        this.label106.Text = "30号舵機";
        this.label103.Text = "31号舵機";
    }
    #endregion

//************************双击恢复
    private void panel32_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (this.textBox1.Text == "#dy#")
        {
            this.panel32.BackgroundImage = Image.FromFile("2.jpg");
        }

    }


    private void panel31_MouseDoubleClick(object sender, MouseEventArgs e)
    {

    }

    private void lbl_range_31_DoubleClick(object sender, EventArgs e)
    {


        if (mask_x_31.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_31.Text != "" && mask_d_31.Text != "")
            {

                if (Convert.ToInt32(mask_x_31.Text) > Convert.ToInt32(mask_d_31.Text))
                {
                    string m = mask_x_31.Text;
                    mask_x_31.Text = mask_d_31.Text;
                    mask_d_31.Text = m;
                }
                this.numericUpDown_p31.Minimum = Convert.ToInt32(mask_x_31.Text);
                this.trackBar31.Minimum = Convert.ToInt32(mask_x_31.Text);
                this.numericUpDown_p31.Maximum = Convert.ToInt32(mask_d_31.Text);
                this.trackBar31.Maximum = Convert.ToInt32(mask_d_31.Text);
                mask_x_31.Enabled = false;
                mask_d_31.Enabled = false;
            }
        }
        else
        {
            mask_x_31.Enabled = true;
            mask_d_31.Enabled = true;
        }
    }

    private void lbl_range_30_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_30.Enabled)
        {
            //双击修改舵机值域
            if (mask_x_30.Text != "" && mask_d_30.Text != "")
            {

                if (Convert.ToInt32(mask_x_30.Text) > Convert.ToInt32(mask_d_30.Text))
                {
                    string m = mask_x_30.Text;
                    mask_x_30.Text = mask_d_30.Text;
                    mask_d_30.Text = m;
                }
                this.numericUpDown_p30.Minimum = Convert.ToInt32(mask_x_30.Text);
                this.trackBar30.Minimum = Convert.ToInt32(mask_x_30.Text);
                this.numericUpDown_p30.Maximum = Convert.ToInt32(mask_d_30.Text);
                this.trackBar30.Maximum = Convert.ToInt32(mask_d_30.Text);
                mask_x_30.Enabled = false;
                mask_d_30.Enabled = false;

            }
        }
        else
        {
            mask_x_30.Enabled = true;
            mask_d_30.Enabled = true;
        }
    }

    private void lbl_range_29_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_29.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_29.Text != "" && mask_d_29.Text != "")
            {

                if (Convert.ToInt32(mask_x_29.Text) > Convert.ToInt32(mask_d_29.Text))
                {
                    string m = mask_x_29.Text;
                    mask_x_29.Text = mask_d_29.Text;
                    mask_d_29.Text = m;
                }
                this.numericUpDown_p29.Minimum = Convert.ToInt32(mask_x_29.Text);
                this.trackBar29.Minimum = Convert.ToInt32(mask_x_29.Text);
                this.numericUpDown_p29.Maximum = Convert.ToInt32(mask_d_29.Text);
                this.trackBar29.Maximum = Convert.ToInt32(mask_d_29.Text);
                mask_x_29.Enabled = false;
                mask_d_29.Enabled = false;
            }
        }
        else
        {
            mask_x_29.Enabled = true;
            mask_d_29.Enabled = true;
        }
    }

    private void lbl_range_28_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_28.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_28.Text != "" && mask_d_28.Text != "")
            {

                if (Convert.ToInt32(mask_x_28.Text) > Convert.ToInt32(mask_d_28.Text))
                {
                    string m = mask_x_28.Text;
                    mask_x_28.Text = mask_d_28.Text;
                    mask_d_28.Text = m;
                }
                this.numericUpDown_p28.Minimum = Convert.ToInt32(mask_x_28.Text);
                this.trackBar28.Minimum = Convert.ToInt32(mask_x_28.Text);
                this.numericUpDown_p28.Maximum = Convert.ToInt32(mask_d_28.Text);
                this.trackBar28.Maximum = Convert.ToInt32(mask_d_28.Text);
                mask_x_28.Enabled = false;
                mask_d_28.Enabled = false;
            }
        }
        else
        {
            mask_x_28.Enabled = true;
            mask_d_28.Enabled = true;
        }
    }

    private void lbl_range_27_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_27.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_27.Text != "" && mask_d_27.Text != "")
            {

                if (Convert.ToInt32(mask_x_27.Text) > Convert.ToInt32(mask_d_27.Text))
                {
                    string m = mask_x_27.Text;
                    mask_x_27.Text = mask_d_27.Text;
                    mask_d_27.Text = m;
                }
                this.numericUpDown_p27.Minimum = Convert.ToInt32(mask_x_27.Text);
                this.trackBar27.Minimum = Convert.ToInt32(mask_x_27.Text);
                this.numericUpDown_p27.Maximum = Convert.ToInt32(mask_d_27.Text);
                this.trackBar27.Maximum = Convert.ToInt32(mask_d_27.Text);
                mask_x_27.Enabled = false;
                mask_d_27.Enabled = false;
            }
        }
        else
        {
            mask_x_27.Enabled = true;
            mask_d_27.Enabled = true;
        }
    }

    private void lbl_range_26_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_26.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_26.Text != "" && mask_d_26.Text != "")
            {

                if (Convert.ToInt32(mask_x_26.Text) > Convert.ToInt32(mask_d_26.Text))
                {
                    string m = mask_x_26.Text;
                    mask_x_26.Text = mask_d_26.Text;
                    mask_d_26.Text = m;
                }
                this.numericUpDown_p26.Minimum = Convert.ToInt32(mask_x_26.Text);
                this.trackBar26.Minimum = Convert.ToInt32(mask_x_26.Text);
                this.numericUpDown_p26.Maximum = Convert.ToInt32(mask_d_26.Text);
                this.trackBar26.Maximum = Convert.ToInt32(mask_d_26.Text);
                mask_x_26.Enabled = false;
                mask_d_26.Enabled = false;
            }
        }
        else
        {
            mask_x_26.Enabled = true;
            mask_d_26.Enabled = true;
        }
    }

    private void lbl_range_25_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_25.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_25.Text != "" && mask_d_25.Text != "")
            {

                if (Convert.ToInt32(mask_x_25.Text) > Convert.ToInt32(mask_d_25.Text))
                {
                    string m = mask_x_25.Text;
                    mask_x_25.Text = mask_d_25.Text;
                    mask_d_25.Text = m;
                }
                this.numericUpDown_p25.Minimum = Convert.ToInt32(mask_x_25.Text);
                this.trackBar25.Minimum = Convert.ToInt32(mask_x_25.Text);
                this.numericUpDown_p25.Maximum = Convert.ToInt32(mask_d_25.Text);
                this.trackBar25.Maximum = Convert.ToInt32(mask_d_25.Text);
                mask_x_25.Enabled = false;
                mask_d_25.Enabled = false;
            }
        }
        else
        {
            mask_x_25.Enabled = true;
            mask_d_25.Enabled = true;
        }
    }

    private void lbl_range_24_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_24.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_24.Text != "" && mask_d_24.Text != "")
            {

                if (Convert.ToInt32(mask_x_24.Text) > Convert.ToInt32(mask_d_24.Text))
                {
                    string m = mask_x_24.Text;
                    mask_x_24.Text = mask_d_24.Text;
                    mask_d_24.Text = m;
                }
                this.numericUpDown_p24.Minimum = Convert.ToInt32(mask_x_24.Text);
                this.trackBar24.Minimum = Convert.ToInt32(mask_x_24.Text);
                this.numericUpDown_p24.Maximum = Convert.ToInt32(mask_d_24.Text);
                this.trackBar24.Maximum = Convert.ToInt32(mask_d_24.Text);
                mask_x_24.Enabled = false;
                mask_d_24.Enabled = false;
            }
        }
        else
        {
            mask_x_24.Enabled = true;
            mask_d_24.Enabled = true;
        }
    }

    private void lbl_range_23_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_23.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_23.Text != "" && mask_d_23.Text != "")
            {

                if (Convert.ToInt32(mask_x_23.Text) > Convert.ToInt32(mask_d_23.Text))
                {
                    string m = mask_x_23.Text;
                    mask_x_23.Text = mask_d_23.Text;
                    mask_d_23.Text = m;
                }
                this.numericUpDown_p23.Minimum = Convert.ToInt32(mask_x_23.Text);
                this.trackBar23.Minimum = Convert.ToInt32(mask_x_23.Text);
                this.numericUpDown_p23.Maximum = Convert.ToInt32(mask_d_23.Text);
                this.trackBar23.Maximum = Convert.ToInt32(mask_d_23.Text);
                mask_x_23.Enabled = false;
                mask_d_23.Enabled = false;
            }
        }
        else
        {
            mask_x_23.Enabled = true;
            mask_d_23.Enabled = true;
        }
    }

    private void lbl_range_22_DoubleClick(object sender, EventArgs e)
    {
        if (mask_x_22.Enabled)
        {

            //双击修改舵机值域
            if (mask_x_22.Text != "" && mask_d_22.Text != "")
            {

                if (Convert.ToInt32(mask_x_22.Text) > Convert.ToInt32(mask_d_22.Text))
                {
                    string m = mask_x_22.Text;
                    mask_x_22.Text = mask_d_22.Text;
                    mask_d_22.Text = m;
                }
                this.numericUpDown_p22.Minimum = Convert.ToInt32(mask_x_22.Text);
                this.trackBar22.Minimum = Convert.ToInt32(mask_x_22.Text);
                this.numericUpDown_p22.Maximum = Convert.ToInt32(mask_d_22.Text);
                this.trackBar22.Maximum = Convert.ToInt32(mask_d_22.Text);
                mask_x_22.Enabled = false;
                mask_d_22.Enabled = false;
            }
        }
        else
        {
            mask_x_22.Enabled = true;
            mask_d_22.Enabled = true;
        }
    }
}
}
