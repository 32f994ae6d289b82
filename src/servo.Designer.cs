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
            if (comboBox5.SelectedItem.ToString() == "简体")
            {
                this.button_change();
                ENGLISH = 0;
            }
            else if (comboBox5.SelectedItem.ToString() == "繁体")
            {
                this.button_change_traditional();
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
    
     private void button_change_traditional()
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

    #region 窗体设计器生成的代码
    /// <summary>
    /// Builds the window: the 32 servo cards on the canvas panel32, the step grid, the channel
    /// list and the tools around them, then wires every handler to its control.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.s = new System.IO.Ports.SerialPort(this.components);
        this.timer2 = new System.Windows.Forms.Timer(this.components) { Interval = 100, Enabled = true };
        this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        this.openFileDialog1 = new OpenFileDialog { Filter = "XML files(*.xml)|*.xml", FileName = "" };
        this.panel32 = new Panel { Location = new Point(3, 3), Size = new Size(880, 560), BorderStyle = BorderStyle.FixedSingle };
        card(0, out panel0, out label196, out trackBar0, out numericUpDown_p0, out lab_s0, out numericUpDown_s0, out lbl_range_0, out mask_x_0, out mask_d_0);
        card(1, out panel1, out label190, out trackBar1, out numericUpDown_p1, out lab_s1, out numericUpDown_s1, out lbl_range_1, out mask_x_1, out mask_d_1);
        card(2, out panel2, out label181, out trackBar2, out numericUpDown_p2, out lab_s2, out numericUpDown_s2, out lbl_range_2, out mask_x_2, out mask_d_2);
        card(3, out panel3, out label193, out trackBar3, out numericUpDown_p3, out lab_s3, out numericUpDown_s3, out lbl_range_3, out mask_x_3, out mask_d_3);
        card(4, out panel4, out label175, out trackBar4, out numericUpDown_p4, out lab_s4, out numericUpDown_s4, out lbl_range_4, out mask_x_4, out mask_d_4);
        card(5, out panel5, out label166, out trackBar5, out numericUpDown_p5, out lab_s5, out numericUpDown_s5, out lbl_range_5, out mask_x_5, out mask_d_5);
        card(6, out panel6, out label187, out trackBar6, out numericUpDown_p6, out lab_s6, out numericUpDown_s6, out lbl_range_6, out mask_x_6, out mask_d_6);
        card(7, out panel7, out label169, out trackBar7, out numericUpDown_p7, out label168, out numericUpDown_s7, out lbl_range_7, out mask_x_7, out mask_d_7);
        card(8, out panel8, out label178, out trackBar8, out numericUpDown_p8, out label177, out numericUpDown_s8, out lbl_range_8, out mask_x_8, out mask_d_8);
        card(9, out panel9, out label184, out trackBar9, out numericUpDown_p9, out label183, out numericUpDown_s9, out lbl_range_9, out mask_x_9, out mask_d_9);
        card(10, out panel10, out label163, out trackBar10, out numericUpDown_p10, out label162, out numericUpDown_s10, out lbl_range_10, out mask_x_10, out mask_d_10);
        card(11, out panel11, out label157, out trackBar11, out numericUpDown_p11, out label156, out numericUpDown_s11, out lbl_range_11, out mask_x_11, out mask_d_11);
        card(12, out panel12, out label154, out trackBar12, out numericUpDown_p12, out label153, out numericUpDown_s12, out lbl_range_12, out mask_x_12, out mask_d_12);
        card(13, out panel13, out label172, out trackBar13, out numericUpDown_p13, out label171, out numericUpDown_s13, out lbl_range_13, out mask_x_13, out mask_d_13);
        card(14, out panel14, out label160, out trackBar14, out numericUpDown_p14, out label159, out numericUpDown_s14, out lbl_range_14, out mask_x_14, out mask_d_14);
        card(15, out panel15, out label151, out trackBar15, out numericUpDown_p15, out label150, out numericUpDown_s15, out lbl_range_15, out mask_x_15, out mask_d_15);
        card(16, out panel16, out label148, out trackBar16, out numericUpDown_p16, out label147, out numericUpDown_s16, out lbl_range_16, out mask_x_16, out mask_d_16);
        card(17, out panel17, out label145, out trackBar17, out numericUpDown_p17, out label144, out numericUpDown_s17, out lbl_range_17, out mask_x_17, out mask_d_17);
        card(18, out panel18, out label142, out trackBar18, out numericUpDown_p18, out label141, out numericUpDown_s18, out lbl_range_18, out mask_x_18, out mask_d_18);
        card(19, out panel19, out label139, out trackBar19, out numericUpDown_p19, out label138, out numericUpDown_s19, out lbl_range_19, out mask_x_19, out mask_d_19);
        card(20, out panel20, out label136, out trackBar20, out numericUpDown_p20, out label135, out numericUpDown_s20, out lbl_range_20, out mask_x_20, out mask_d_20);
        card(21, out panel21, out label133, out trackBar21, out numericUpDown_p21, out label132, out numericUpDown_s21, out lbl_range_21, out mask_x_21, out mask_d_21);
        card(22, out panel22, out label130, out trackBar22, out numericUpDown_p22, out label129, out numericUpDown_s22, out lbl_range_22, out mask_x_22, out mask_d_22);
        card(23, out panel23, out label127, out trackBar23, out numericUpDown_p23, out label126, out numericUpDown_s23, out lbl_range_23, out mask_x_23, out mask_d_23);
        card(24, out panel24, out label124, out trackBar24, out numericUpDown_p24, out label123, out numericUpDown_s24, out lbl_range_24, out mask_x_24, out mask_d_24);
        card(25, out panel25, out label121, out trackBar25, out numericUpDown_p25, out label120, out numericUpDown_s25, out lbl_range_25, out mask_x_25, out mask_d_25);
        card(26, out panel26, out label118, out trackBar26, out numericUpDown_p26, out label117, out numericUpDown_s26, out lbl_range_26, out mask_x_26, out mask_d_26);
        card(27, out panel27, out label115, out trackBar27, out numericUpDown_p27, out label114, out numericUpDown_s27, out lbl_range_27, out mask_x_27, out mask_d_27);
        card(28, out panel28, out label112, out trackBar28, out numericUpDown_p28, out label111, out numericUpDown_s28, out lbl_range_28, out mask_x_28, out mask_d_28);
        card(29, out panel29, out label109, out trackBar29, out numericUpDown_p29, out label108, out numericUpDown_s29, out lbl_range_29, out mask_x_29, out mask_d_29);
        card(30, out panel30, out label106, out trackBar30, out numericUpDown_p30, out label105, out numericUpDown_s30, out lbl_range_30, out mask_x_30, out mask_d_30);
        card(31, out panel31, out label103, out trackBar31, out numericUpDown_p31, out label102, out numericUpDown_s31, out lbl_range_31, out mask_x_31, out mask_d_31);

        this.dataGridView1 = new DataGridView { Location = new Point(3, 570), Size = new Size(640, 340) };
        this.dataGridView1.Columns.Add("Column1", "顺序");
        this.dataGridView1.Columns.Add("Column2", "动作");
        this.dataGridView1.Columns.Add("Column3", "时间");
        this.dataGridView1.Columns.Add("Column4", "图标位置");
        this.dataGridView1.Columns[0].Width = 80;
        this.dataGridView1.Columns[1].Width = 300;
        this.dataGridView1.Columns[3].Width = 300;
        this.button4 = new Button { Text = "添加动作", Location = new Point(650, 570), Size = new Size(110, 28) };
        this.button18 = new Button { Text = "插入动作", Location = new Point(765, 570), Size = new Size(110, 28) };
        this.button6 = new Button { Text = "更新动作", Location = new Point(650, 602), Size = new Size(110, 28) };
        this.button5 = new Button { Text = "删除动作", Location = new Point(765, 602), Size = new Size(110, 28) };
        this.button24 = new Button { Text = "清除", Location = new Point(650, 634), Size = new Size(110, 28) };
        this.button2 = new Button { Text = "重置舵机", Location = new Point(765, 634), Size = new Size(110, 28) };
        this.label52 = new Label { Text = "动作执行时间", Location = new Point(650, 671), Size = new Size(125, 20) };
        this.numericUpDown_setp = new NumericUpDown { Maximum = 32767, Value = 1000, Location = new Point(780, 668), Size = new Size(95, 22) };
        this.checkBox1 = new CheckBox { Text = "时时", Location = new Point(650, 700), Size = new Size(70, 24) };
        this.checkBox4 = new CheckBox { Text = "循环", Location = new Point(720, 700), Size = new Size(70, 24) };
        this.checkBox3 = new CheckBox { Text = "图标位置", Location = new Point(790, 700), Size = new Size(105, 24) };
        this.button7 = new Button { Text = "运行", Location = new Point(650, 730), Size = new Size(110, 28) };
        this.button22 = new Button { Text = "停止", Location = new Point(765, 730), Size = new Size(110, 28) };
        this.checkBox5 = new CheckBox { Text = "快速保存", Location = new Point(650, 766), Size = new Size(110, 24) };
        this.button8 = new Button { Text = "保存P", Location = new Point(650, 794), Size = new Size(110, 28) };
        this.button9 = new Button { Text = "打开", Location = new Point(765, 794), Size = new Size(110, 28) };

        this.panel33 = new Panel { Location = new Point(890, 3), Size = new Size(685, 185), BorderStyle = BorderStyle.FixedSingle };
        this.button16 = new Button { Text = "刷新", Location = new Point(8, 6), Size = new Size(70, 26) };
        this.comboBox1 = new ComboBox { Location = new Point(84, 8), Size = new Size(130, 22) };
        this.label192 = new Label { Text = "速度", Location = new Point(222, 11), Size = new Size(40, 20) };
        this.comboBox3 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(264, 8), Size = new Size(90, 22) };
        this.comboBox3.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
        this.comboBox3.SelectedIndex = 4;
        this.button10 = new Button { Text = "连接", Location = new Point(362, 6), Size = new Size(80, 26) };
        this.label53 = new Label { Location = new Point(450, 11), Size = new Size(120, 20) };
        this.comboBox5 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(580, 8), Size = new Size(95, 22) };
        this.comboBox5.Items.AddRange(new object[] { "简体", "繁体", "ENGLISH" });
        this.comboBox5.SelectedIndex = 0;
        this.label56 = new Label { Text = "动作组", Location = new Point(8, 47), Size = new Size(75, 20) };
        this.comboBox2 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(85, 44), Size = new Size(60, 22) };
        for (int i = 0; i < 128; i++)
        {
            this.comboBox2.Items.Add(i);
        }
        this.comboBox2.SelectedIndex = 0;
        this.button23 = new Button { Text = ">>", Location = new Point(151, 42), Size = new Size(36, 26) };
        this.label54 = new Label { Text = "开始地址", Location = new Point(199, 47), Size = new Size(80, 20) };
        this.txtstart = new TextBox { Text = "256", Location = new Point(281, 44), Size = new Size(70, 22) };
        this.checkBox6 = new CheckBox { Location = new Point(365, 44), Size = new Size(24, 24) };
        this.label180 = new Label { Text = "开始", Location = new Point(8, 81), Size = new Size(40, 20) };
        this.lbl_s = new Label { Location = new Point(50, 78), Size = new Size(60, 22), BorderStyle = BorderStyle.Fixed3D };
        this.label186 = new Label { Text = "结束", Location = new Point(120, 81), Size = new Size(40, 20) };
        this.lbl_e = new Label { Location = new Point(162, 78), Size = new Size(60, 22), BorderStyle = BorderStyle.Fixed3D };
        this.label189 = new Label { Text = "使用", Location = new Point(232, 81), Size = new Size(40, 20) };
        this.lbl_byte = new Label { Location = new Point(274, 78), Size = new Size(60, 22), BorderStyle = BorderStyle.Fixed3D };
        this.button21 = new Button { Text = "初始化", Location = new Point(8, 110), Size = new Size(90, 28) };
        this.button20 = new Button { Text = "下载", Location = new Point(104, 110), Size = new Size(90, 28) };
        this.button14 = new Button { Text = "下载", Location = new Point(200, 110), Size = new Size(90, 28) };
        this.button28 = new Button { Text = "擦除", Location = new Point(296, 110), Size = new Size(90, 28) };
        this.button15 = new Button { Text = "动作组运行", Location = new Point(8, 146), Size = new Size(100, 28) };
        this.checkBox2 = new CheckBox { Text = "仅一次", Location = new Point(114, 148), Size = new Size(72, 24) };
        this.button30 = new Button { Text = "脱机动作组", Location = new Point(190, 146), Size = new Size(100, 28) };
        this.button31 = new Button { Text = "禁止", Location = new Point(296, 146), Size = new Size(90, 28) };
        this.button17 = new Button { Text = "停止", Location = new Point(392, 146), Size = new Size(90, 28) };
        this.panel33.Controls.AddRange(new Control[] { this.button16, this.comboBox1, this.label192, this.comboBox3, this.button10, this.label53, this.comboBox5, this.label56, this.comboBox2, this.button23, this.label54, this.txtstart, this.checkBox6, this.label180, this.lbl_s, this.label186, this.lbl_e, this.label189, this.lbl_byte, this.button21, this.button20, this.button14, this.button28, this.button15, this.checkBox2, this.button30, this.button31, this.button17 });

        this.label165 = new Label { Text = "发送区", Location = new Point(890, 198), Size = new Size(50, 40) };
        this.textBox1 = new TextBox { Multiline = true, Location = new Point(945, 195), Size = new Size(520, 60) };
        this.button1 = new Button { Text = "发送", Location = new Point(1475, 195), Size = new Size(90, 28) };
        this.label174 = new Label { Text = "接收区", Location = new Point(890, 265), Size = new Size(50, 40) };
        this.txtReceive = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(945, 262), Size = new Size(520, 120) };
        this.button19 = new Button { Text = "清除", Location = new Point(1475, 262), Size = new Size(90, 28) };
        this.groupBox1 = new GroupBox { Text = "舵机偏差", Location = new Point(890, 392), Size = new Size(330, 60) };
        this.button3 = new Button { Text = "重置舵机偏差", Location = new Point(8, 22), Size = new Size(120, 28) };
        this.button29 = new Button { Text = "打开", Location = new Point(134, 22), Size = new Size(90, 28) };
        this.button32 = new Button { Text = "保存B", Location = new Point(230, 22), Size = new Size(90, 28) };
        this.groupBox1.Controls.AddRange(new Control[] { this.button3, this.button29, this.button32 });
        this.checkedListBox1 = new CheckedListBox { CheckOnClick = true, MultiColumn = true, ColumnWidth = 45, Location = new Point(890, 460), Size = new Size(330, 170) };
        for (int i = 0; i < 32; i++)
        {
            this.checkedListBox1.Items.Add(i.ToString(), true);
        }
        this.button12 = new Button { Text = "全不选", Location = new Point(1230, 460), Size = new Size(100, 28) };
        this.button26 = new Button { Text = "复位", Location = new Point(1336, 460), Size = new Size(100, 28) };
        this.button11 = new Button { Text = "四足", Location = new Point(1230, 494), Size = new Size(100, 28) };
        this.button13 = new Button { Text = "人形", Location = new Point(1336, 494), Size = new Size(100, 28) };
        this.button25 = new Button { Text = "20", Location = new Point(1442, 494), Size = new Size(100, 28) };
        this.button27 = new Button { Text = "保存位置", Location = new Point(1230, 528), Size = new Size(100, 28) };
        this.comboBox4 = new ComboBox { Text = "-选择-", Location = new Point(1336, 530), Size = new Size(206, 22) };
        this.toolStripStatusLabel1 = new ToolStripStatusLabel { Text = "机器人控制器_DY_I-----2013年----REV:2.1" };
        this.toolStripProgressBar1 = new ToolStripProgressBar();
        this.statusStrip1 = new StatusStrip();
        this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripProgressBar1 });

        this.ClientSize = new Size(1580, 940);
        this.Text = "舵机控制器";
        this.Controls.AddRange(new Control[] { this.panel32, this.dataGridView1, this.button4, this.button18, this.button6, this.button5, this.button24, this.button2, this.label52, this.numericUpDown_setp, this.checkBox1, this.checkBox4, this.checkBox3, this.button7, this.button22, this.checkBox5, this.button8, this.button9, this.panel33, this.label165, this.textBox1, this.button1, this.label174, this.txtReceive, this.button19, this.groupBox1, this.checkedListBox1, this.button12, this.button26, this.button11, this.button13, this.button25, this.button27, this.comboBox4, this.statusStrip1 });

        this.panel0.Click += this.panel0_Click;
        this.panel0.MouseDown += this.panel0_MouseDown;
        this.panel0.MouseMove += this.panel0_MouseMove;
        this.trackBar0.ValueChanged += this.trackBar0_ValueChanged;
        this.numericUpDown_p0.ValueChanged += this.numericUpDown_p0_ValueChanged;
        this.numericUpDown_s0.ValueChanged += this.numericUpDown_s0_ValueChanged;
        this.lab_s0.DoubleClick += this.lab_s0_DoubleClick;
        this.lbl_range_0.DoubleClick += this.lbl_range_0_DoubleClick;
        this.panel1.Click += this.panel1_Click;
        this.panel1.MouseDown += this.panel1_MouseDown;
        this.panel1.MouseMove += this.panel1_MouseMove;
        this.trackBar1.ValueChanged += this.trackBar1_ValueChanged;
        this.numericUpDown_p1.ValueChanged += this.numericUpDown_p1_ValueChanged;
        this.numericUpDown_s1.ValueChanged += this.numericUpDown_s1_ValueChanged;
        this.lab_s1.DoubleClick += this.lab_s1_DoubleClick;
        this.lbl_range_1.DoubleClick += this.lbl_range_1_DoubleClick;
        this.panel2.Click += this.panel2_Click;
        this.panel2.MouseDown += this.panel2_MouseDown;
        this.panel2.MouseMove += this.panel2_MouseMove;
        this.trackBar2.ValueChanged += this.trackBar2_ValueChanged;
        this.numericUpDown_p2.ValueChanged += this.numericUpDown_p2_ValueChanged;
        this.numericUpDown_s2.ValueChanged += this.numericUpDown_s2_ValueChanged;
        this.lab_s2.DoubleClick += this.lab_s2_DoubleClick;
        this.lbl_range_2.DoubleClick += this.lbl_range_2_DoubleClick;
        this.panel3.Click += this.panel3_Click;
        this.panel3.MouseDown += this.panel3_MouseDown;
        this.panel3.MouseMove += this.panel3_MouseMove;
        this.trackBar3.ValueChanged += this.trackBar3_ValueChanged;
        this.numericUpDown_p3.ValueChanged += this.numericUpDown_p3_ValueChanged;
        this.numericUpDown_s3.ValueChanged += this.numericUpDown_s3_ValueChanged;
        this.lab_s3.DoubleClick += this.lab_s3_DoubleClick;
        this.lbl_range_3.DoubleClick += this.lbl_range_3_DoubleClick;
        this.panel4.Click += this.panel4_Click;
        this.panel4.MouseDown += this.panel4_MouseDown;
        this.panel4.MouseMove += this.panel4_MouseMove;
        this.trackBar4.ValueChanged += this.trackBar4_ValueChanged;
        this.numericUpDown_p4.ValueChanged += this.numericUpDown_p4_ValueChanged;
        this.numericUpDown_s4.ValueChanged += this.numericUpDown_s4_ValueChanged;
        this.lab_s4.DoubleClick += this.lab_s4_DoubleClick;
        this.lbl_range_4.DoubleClick += this.lbl_range_4_DoubleClick;
        this.panel5.Click += this.panel5_Click;
        this.panel5.MouseDown += this.panel5_MouseDown;
        this.panel5.MouseMove += this.panel5_MouseMove;
        this.trackBar5.ValueChanged += this.trackBar5_ValueChanged;
        this.numericUpDown_p5.ValueChanged += this.numericUpDown_p5_ValueChanged;
        this.numericUpDown_s5.ValueChanged += this.numericUpDown_s5_ValueChanged;
        this.lab_s5.DoubleClick += this.lab_s5_DoubleClick;
        this.lbl_range_5.DoubleClick += this.lbl_range_5_DoubleClick;
        this.panel6.Click += this.panel6_Click;
        this.panel6.MouseDown += this.panel6_MouseDown;
        this.panel6.MouseMove += this.panel6_MouseMove;
        this.trackBar6.ValueChanged += this.trackBar6_ValueChanged;
        this.numericUpDown_p6.ValueChanged += this.numericUpDown_p6_ValueChanged;
        this.numericUpDown_s6.ValueChanged += this.numericUpDown_s6_ValueChanged;
        this.lab_s6.DoubleClick += this.lab_s6_DoubleClick;
        this.lbl_range_6.DoubleClick += this.lbl_range_6_DoubleClick;
        this.panel7.Click += this.panel7_Click;
        this.panel7.MouseDown += this.panel7_MouseDown;
        this.panel7.MouseMove += this.panel7_MouseMove;
        this.trackBar7.ValueChanged += this.trackBar7_ValueChanged;
        this.numericUpDown_p7.ValueChanged += this.numericUpDown_p7_ValueChanged;
        this.numericUpDown_s7.ValueChanged += this.numericUpDown_s7_ValueChanged;
        this.label168.DoubleClick += this.label168_DoubleClick;
        this.lbl_range_7.DoubleClick += this.lbl_range_7_DoubleClick;
        this.panel8.Click += this.panel8_Click;
        this.panel8.MouseDown += this.panel8_MouseDown;
        this.panel8.MouseMove += this.panel8_MouseMove;
        this.trackBar8.ValueChanged += this.trackBar8_ValueChanged;
        this.numericUpDown_p8.ValueChanged += this.numericUpDown_p8_ValueChanged;
        this.numericUpDown_s8.ValueChanged += this.numericUpDown_s8_ValueChanged;
        this.label177.DoubleClick += this.label177_DoubleClick;
        this.lbl_range_8.DoubleClick += this.lbl_range_8_DoubleClick;
        this.panel9.Click += this.panel9_Click;
        this.panel9.MouseDown += this.panel9_MouseDown;
        this.panel9.MouseMove += this.panel9_MouseMove;
        this.trackBar9.ValueChanged += this.trackBar9_ValueChanged;
        this.numericUpDown_p9.ValueChanged += this.numericUpDown_p9_ValueChanged;
        this.numericUpDown_s9.ValueChanged += this.numericUpDown_s9_ValueChanged;
        this.label183.DoubleClick += this.label183_DoubleClick;
        this.lbl_range_9.DoubleClick += this.lbl_range_9_DoubleClick;
        this.panel10.Click += this.panel10_Click;
        this.panel10.MouseDown += this.panel10_MouseDown;
        this.panel10.MouseMove += this.panel10_MouseMove;
        this.trackBar10.ValueChanged += this.trackBar10_ValueChanged;
        this.numericUpDown_p10.ValueChanged += this.numericUpDown_p10_ValueChanged;
        this.numericUpDown_s10.ValueChanged += this.numericUpDown_s10_ValueChanged;
        this.label162.DoubleClick += this.label162_DoubleClick;
        this.lbl_range_10.DoubleClick += this.lbl_range_10_DoubleClick;
        this.panel11.Click += this.panel11_Click;
        this.panel11.MouseDown += this.panel11_MouseDown;
        this.panel11.MouseMove += this.panel11_MouseMove;
        this.trackBar11.ValueChanged += this.trackBar11_ValueChanged;
        this.numericUpDown_p11.ValueChanged += this.numericUpDown_p11_ValueChanged;
        this.numericUpDown_s11.ValueChanged += this.numericUpDown_s11_ValueChanged;
        this.label156.DoubleClick += this.label156_DoubleClick;
        this.lbl_range_11.DoubleClick += this.lbl_range_11_DoubleClick;
        this.panel12.Click += this.panel12_Click;
        this.panel12.MouseDown += this.panel12_MouseDown_1;
        this.panel12.MouseMove += this.panel12_MouseMove_1;
        this.trackBar12.ValueChanged += this.trackBar12_ValueChanged;
        this.numericUpDown_p12.ValueChanged += this.numericUpDown_p12_ValueChanged;
        this.numericUpDown_s12.ValueChanged += this.numericUpDown_s12_ValueChanged;
        this.label153.DoubleClick += this.label153_DoubleClick;
        this.lbl_range_12.DoubleClick += this.lbl_range_12_DoubleClick;
        this.panel13.Click += this.panel13_Click;
        this.panel13.MouseDown += this.panel13_MouseDown_1;
        this.panel13.MouseMove += this.panel13_MouseMove_1;
        this.trackBar13.ValueChanged += this.trackBar13_ValueChanged;
        this.numericUpDown_p13.ValueChanged += this.numericUpDown_p13_ValueChanged;
        this.numericUpDown_s13.ValueChanged += this.numericUpDown_s13_ValueChanged;
        this.label171.DoubleClick += this.label171_DoubleClick;
        this.lbl_range_13.DoubleClick += this.lbl_range_13_DoubleClick;
        this.panel14.Click += this.panel14_Click;
        this.panel14.MouseDown += this.panel14_MouseDown_1;
        this.panel14.MouseMove += this.panel14_MouseMove_1;
        this.trackBar14.ValueChanged += this.trackBar14_ValueChanged;
        this.numericUpDown_p14.ValueChanged += this.numericUpDown_p14_ValueChanged;
        this.numericUpDown_s14.ValueChanged += this.numericUpDown_s14_ValueChanged;
        this.label159.DoubleClick += this.label159_DoubleClick;
        this.lbl_range_14.DoubleClick += this.lbl_range_14_DoubleClick;
        this.lbl_range_14.Click += this.lbl_range_14_Click;
        this.panel15.Click += this.panel15_Click;
        this.panel15.MouseDown += this.panel15_MouseDown_1;
        this.panel15.MouseMove += this.panel15_MouseMove_1;
        this.trackBar15.ValueChanged += this.trackBar15_ValueChanged;
        this.numericUpDown_p15.ValueChanged += this.numericUpDown_p15_ValueChanged;
        this.numericUpDown_s15.ValueChanged += this.numericUpDown_s15_ValueChanged;
        this.label150.DoubleClick += this.label150_DoubleClick;
        this.lbl_range_15.DoubleClick += this.lbl_range_15_DoubleClick;
        this.lbl_range_15.Click += this.lbl_range_15_Click;
        this.panel16.Click += this.panel16_Click;
        this.panel16.MouseDown += this.panel16_MouseDown_1;
        this.panel16.MouseMove += this.panel16_MouseMove;
        this.trackBar16.ValueChanged += this.trackBar16_ValueChanged;
        this.numericUpDown_p16.ValueChanged += this.numericUpDown_p16_ValueChanged;
        this.numericUpDown_s16.ValueChanged += this.numericUpDown_s16_ValueChanged;
        this.label147.DoubleClick += this.label147_DoubleClick;
        this.lbl_range_16.DoubleClick += this.lbl_range_16_DoubleClick;
        this.lbl_range_16.Click += this.lbl_range_16_Click;
        this.panel17.Click += this.panel17_Click;
        this.panel17.MouseDown += this.panel17_MouseDown;
        this.panel17.MouseMove += this.panel17_MouseMove;
        this.trackBar17.ValueChanged += this.trackBar17_ValueChanged;
        this.numericUpDown_p17.ValueChanged += this.numericUpDown_p17_ValueChanged;
        this.numericUpDown_s17.ValueChanged += this.numericUpDown_s17_ValueChanged;
        this.label144.DoubleClick += this.label144_DoubleClick;
        this.lbl_range_17.DoubleClick += this.lbl_range_17_DoubleClick;
        this.lbl_range_17.Click += this.lbl_range_17_Click;
        this.panel18.Click += this.panel18_Click;
        this.panel18.MouseDown += this.panel18_MouseDown;
        this.panel18.MouseMove += this.panel18_MouseMove;
        this.trackBar18.ValueChanged += this.trackBar18_ValueChanged;
        this.numericUpDown_p18.ValueChanged += this.numericUpDown_p18_ValueChanged;
        this.numericUpDown_s18.ValueChanged += this.numericUpDown_s18_ValueChanged;
        this.label141.DoubleClick += this.label141_DoubleClick;
        this.lbl_range_18.DoubleClick += this.lbl_range_18_DoubleClick;
        this.lbl_range_18.Click += this.lbl_range_18_Click;
        this.panel19.Click += this.panel19_Click;
        this.panel19.MouseDown += this.panel19_MouseDown;
        this.panel19.MouseMove += this.panel19_MouseMove;
        this.trackBar19.ValueChanged += this.trackBar19_ValueChanged;
        this.numericUpDown_p19.ValueChanged += this.numericUpDown_p19_ValueChanged;
        this.numericUpDown_s19.ValueChanged += this.numericUpDown_s19_ValueChanged;
        this.label138.DoubleClick += this.label138_DoubleClick;
        this.lbl_range_19.DoubleClick += this.lbl_range_19_DoubleClick;
        this.lbl_range_19.Click += this.lbl_range_19_Click;
        this.panel20.Click += this.panel20_Click;
        this.panel20.MouseDown += this.panel20_MouseDown;
        this.panel20.MouseMove += this.panel20_MouseMove;
        this.trackBar20.ValueChanged += this.trackBar20_ValueChanged;
        this.numericUpDown_p20.ValueChanged += this.numericUpDown_p20_ValueChanged;
        this.numericUpDown_s20.ValueChanged += this.numericUpDown_s20_ValueChanged;
        this.label135.DoubleClick += this.label135_DoubleClick;
        this.lbl_range_20.DoubleClick += this.lbl_range_20_DoubleClick;
        this.panel21.Click += this.panel21_Click;
        this.panel21.MouseDown += this.panel21_MouseDown;
        this.panel21.MouseMove += this.panel21_MouseMove;
        this.trackBar21.ValueChanged += this.trackBar21_ValueChanged;
        this.numericUpDown_p21.ValueChanged += this.numericUpDown_p21_ValueChanged;
        this.numericUpDown_s21.ValueChanged += this.numericUpDown_s21_ValueChanged;
        this.label132.DoubleClick += this.label132_DoubleClick;
        this.lbl_range_21.DoubleClick += this.lbl_range_21_DoubleClick;
        this.panel22.Click += this.panel22_Click;
        this.panel22.MouseDown += this.panel22_MouseDown;
        this.panel22.MouseMove += this.panel22_MouseMove;
        this.trackBar22.ValueChanged += this.trackBar22_ValueChanged;
        this.numericUpDown_p22.ValueChanged += this.numericUpDown_p22_ValueChanged;
        this.numericUpDown_s22.ValueChanged += this.numericUpDown_s22_ValueChanged;
        this.label129.DoubleClick += this.label129_DoubleClick;
        this.lbl_range_22.DoubleClick += this.lbl_range_22_DoubleClick;
        this.panel23.Click += this.panel23_Click;
        this.panel23.MouseDown += this.panel23_MouseDown;
        this.panel23.MouseMove += this.panel23_MouseMove;
        this.trackBar23.ValueChanged += this.trackBar23_ValueChanged;
        this.numericUpDown_p23.ValueChanged += this.numericUpDown_p23_ValueChanged;
        this.numericUpDown_s23.ValueChanged += this.numericUpDown_s23_ValueChanged;
        this.label126.DoubleClick += this.label126_DoubleClick;
        this.lbl_range_23.DoubleClick += this.lbl_range_23_DoubleClick;
        this.panel24.Click += this.panel24_Click;
        this.panel24.MouseDown += this.panel24_MouseDown;
        this.panel24.MouseMove += this.panel24_MouseMove;
        this.trackBar24.ValueChanged += this.trackBar24_ValueChanged;
        this.numericUpDown_p24.ValueChanged += this.numericUpDown_p24_ValueChanged;
        this.numericUpDown_s24.ValueChanged += this.numericUpDown_s24_ValueChanged;
        this.label123.DoubleClick += this.label123_DoubleClick;
        this.lbl_range_24.DoubleClick += this.lbl_range_24_DoubleClick;
        this.panel25.Click += this.panel25_Click;
        this.panel25.MouseDown += this.panel25_MouseDown;
        this.panel25.MouseMove += this.panel25_MouseMove;
        this.trackBar25.ValueChanged += this.trackBar25_ValueChanged;
        this.numericUpDown_p25.ValueChanged += this.numericUpDown_p25_ValueChanged;
        this.numericUpDown_s25.ValueChanged += this.numericUpDown_s25_ValueChanged;
        this.label120.DoubleClick += this.label120_DoubleClick;
        this.lbl_range_25.DoubleClick += this.lbl_range_25_DoubleClick;
        this.panel26.Click += this.panel26_Click;
        this.panel26.MouseDown += this.panel26_MouseDown;
        this.panel26.MouseMove += this.panel26_MouseMove;
        this.trackBar26.ValueChanged += this.trackBar26_ValueChanged;
        this.numericUpDown_p26.ValueChanged += this.numericUpDown_p26_ValueChanged;
        this.numericUpDown_s26.ValueChanged += this.numericUpDown_s26_ValueChanged;
        this.label117.DoubleClick += this.label117_DoubleClick;
        this.lbl_range_26.DoubleClick += this.lbl_range_26_DoubleClick;
        this.panel27.Click += this.panel27_Click;
        this.panel27.MouseDown += this.panel27_MouseDown;
        this.panel27.MouseMove += this.panel27_MouseMove;
        this.trackBar27.ValueChanged += this.trackBar27_ValueChanged;
        this.numericUpDown_p27.ValueChanged += this.numericUpDown_p27_ValueChanged;
        this.numericUpDown_s27.ValueChanged += this.numericUpDown_s27_ValueChanged;
        this.label114.DoubleClick += this.label114_DoubleClick;
        this.lbl_range_27.DoubleClick += this.lbl_range_27_DoubleClick;
        this.panel28.Click += this.panel28_Click;
        this.panel28.MouseDown += this.panel28_MouseDown;
        this.panel28.MouseMove += this.panel28_MouseMove;
        this.trackBar28.ValueChanged += this.trackBar28_ValueChanged;
        this.numericUpDown_p28.ValueChanged += this.numericUpDown_p28_ValueChanged;
        this.numericUpDown_s28.ValueChanged += this.numericUpDown_s28_ValueChanged;
        this.label111.DoubleClick += this.label111_DoubleClick;
        this.lbl_range_28.DoubleClick += this.lbl_range_28_DoubleClick;
        this.panel29.Click += this.panel29_Click;
        this.panel29.MouseDown += this.panel29_MouseDown;
        this.panel29.MouseMove += this.panel29_MouseMove;
        this.trackBar29.ValueChanged += this.trackBar29_ValueChanged;
        this.numericUpDown_p29.ValueChanged += this.numericUpDown_p29_ValueChanged;
        this.numericUpDown_s29.ValueChanged += this.numericUpDown_s29_ValueChanged;
        this.label108.DoubleClick += this.label108_DoubleClick;
        this.lbl_range_29.DoubleClick += this.lbl_range_29_DoubleClick;
        this.panel30.Click += this.panel30_Click;
        this.panel30.MouseDown += this.panel30_MouseDown;
        this.panel30.MouseMove += this.panel30_MouseMove;
        this.trackBar30.ValueChanged += this.trackBar30_ValueChanged;
        this.numericUpDown_p30.ValueChanged += this.numericUpDown_p30_ValueChanged;
        this.numericUpDown_s30.ValueChanged += this.numericUpDown_s30_ValueChanged;
        this.label105.DoubleClick += this.label105_DoubleClick;
        this.lbl_range_30.DoubleClick += this.lbl_range_30_DoubleClick;
        this.panel31.Click += this.panel31_Click;
        this.panel31.MouseDown += this.panel31_MouseDown;
        this.panel31.MouseMove += this.panel31_MouseMove;
        this.trackBar31.ValueChanged += this.trackBar31_ValueChanged;
        this.numericUpDown_p31.ValueChanged += this.numericUpDown_p31_ValueChanged;
        this.numericUpDown_s31.ValueChanged += this.numericUpDown_s31_ValueChanged;
        this.label102.DoubleClick += this.label102_DoubleClick;
        this.lbl_range_31.DoubleClick += this.lbl_range_31_DoubleClick;
        this.panel31.MouseDoubleClick += this.panel31_MouseDoubleClick;
        this.button1.Click += this.button1_Click;
        this.button2.Click += this.button2_Click;
        this.button3.Click += this.button3_Click;
        this.button4.Click += this.button4_Click;
        this.button5.Click += this.button5_Click;
        this.button6.Click += this.button6_Click;
        this.button7.Click += this.button7_Click;
        this.button8.Click += this.button8_Click;
        this.button9.Click += this.button9_Click;
        this.button10.Click += this.button10_Click;
        this.button11.Click += this.button11_Click;
        this.button12.Click += this.button12_Click;
        this.button13.Click += this.button13_Click;
        this.button14.Click += this.button14_Click;
        this.button15.Click += this.button15_Click;
        this.button16.Click += this.button16_Click;
        this.button17.Click += this.button17_Click;
        this.button18.Click += this.button18_Click;
        this.button19.Click += this.button19_Click;
        this.button20.Click += this.button20_Click;
        this.button21.Click += this.button21_Click;
        this.button22.Click += this.button22_Click;
        this.button23.Click += this.button23_Click;
        this.button24.Click += this.button24_Click;
        this.button25.Click += this.button25_Click;
        this.button26.Click += this.button26_Click;
        this.button27.Click += this.button27_Click;
        this.button28.Click += this.button28_Click;
        this.button29.Click += this.button29_Click;
        this.button30.Click += this.button30_Click;
        this.button31.Click += this.button31_Click;
        this.button32.Click += this.button32_Click;
        this.panel32.MouseMove += this.panel32_MouseMove;
        this.panel32.MouseDoubleClick += this.panel32_MouseDoubleClick;
        this.panel33.Paint += this.panel33_Paint;
        this.dataGridView1.RowEnter += this.dataGridView1_RowEnter;
        // Mono raises no RowHeaderMouseClick and keeps CurrentRow on a row-header click; MouseClick comes on both.
        this.dataGridView1.MouseClick += (sender, e) => { DataGridView.HitTestInfo hit = this.dataGridView1.HitTest(e.X, e.Y); if (hit.Type == DataGridViewHitTestType.RowHeader) { this.dataGridView1.CurrentCell = this.dataGridView1.Rows[hit.RowIndex].Cells[0]; this.dataGridView1_RowHeaderMouseClick(sender, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e)); } };
        this.checkedListBox1.ItemCheck += this.checkedListBox1_ItemCheck;
        this.checkBox6.CheckedChanged += this.checkBox6_CheckedChanged;
        this.comboBox1.SelectedIndexChanged += this.comboBox1_SelectedIndexChanged;
        this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
        this.comboBox4.SelectedIndexChanged += this.comboBox4_SelectedIndexChanged;
        this.comboBox4.Move += this.comboBox4_Move;
        this.comboBox4.MouseDown += this.comboBox4_MouseDown;
        this.comboBox4.MouseMove += this.comboBox4_MouseMove;
        this.comboBox5.SelectedIndexChanged += this.comboBox5_SelectedIndexChanged;
        // Mono does not repaint the column headers when their text changes.
        this.comboBox5.SelectedIndexChanged += (sender, e) => this.dataGridView1.Invalidate();
        this.label53.Click += this.label53_Click;
        this.timer2.Tick += this.timer2_Tick;
        this.backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;
        this.backgroundWorker1.ProgressChanged += this.backgroundWorker1_ProgressChanged;
    }

    /// <summary>
    /// Builds servo card n at its grid point on the canvas: caption, slider and number box
    /// (500 to 2500, at 1500), the locked offset box and the locked range boxes.
    /// </summary>
    private void card(int n, out Panel panel, out Label name, out TrackBar track, out NumericUpDown p, out Label offset, out NumericUpDown bias, out Label range, out MaskedTextBox min, out MaskedTextBox max)
    {
        panel = new Panel { Location = new Point(3 + 124 * (n % 7), 3 + 85 * (n / 7)), Size = new Size(120, 82), BorderStyle = BorderStyle.FixedSingle };
        name = new Label { Text = n + "号舵机", Location = new Point(2, 4), Size = new Size(68, 16) };
        p = new NumericUpDown { Maximum = 2500, Minimum = 500, Value = 1500, Location = new Point(70, 1), Size = new Size(48, 20) };
        track = new TrackBar { Maximum = 2500, Minimum = 500, Value = 1500, TickStyle = TickStyle.None, AutoSize = false, Location = new Point(0, 22), Size = new Size(118, 22) };
        offset = new Label { Text = "偏差", Location = new Point(2, 46), Size = new Size(30, 16) };
        bias = new NumericUpDown { Maximum = 100, Minimum = -100, Enabled = false, Location = new Point(32, 43), Size = new Size(50, 20) };
        range = new Label { Text = "范围", Location = new Point(2, 64), Size = new Size(30, 16) };
        min = new MaskedTextBox { Mask = "0000", Text = "500", Enabled = false, Location = new Point(32, 61), Size = new Size(40, 20) };
        max = new MaskedTextBox { Mask = "0000", Text = "2500", Enabled = false, Location = new Point(76, 61), Size = new Size(40, 20) };
        panel.Controls.AddRange(new Control[] { name, p, track, offset, bias, range, min, max });
        this.panel32.Controls.Add(panel);
    }
    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.IO.Ports.SerialPort s;
    private Panel panel0, panel1, panel2, panel3, panel4, panel5, panel6, panel7, panel8, panel9, panel10, panel11, panel12, panel13, panel14, panel15, panel16, panel17, panel18, panel19, panel20, panel21, panel22, panel23, panel24, panel25, panel26, panel27, panel28, panel29, panel30, panel31, panel32, panel33;
    private Label label196, label190, label181, label193, label175, label166, label187, label169, label178, label184, label163, label157, label154, label172, label160, label151, label148, label145, label142, label139, label136, label133, label130, label127, label124, label121, label118, label115, label112, label109, label106, label103, lab_s0, lab_s1, lab_s2, lab_s3, lab_s4, lab_s5, lab_s6, label168, label177, label183, label162, label156, label153, label171, label159, label150, label147, label144, label141, label138, label135, label132, label129, label126, label123, label120, label117, label114, label111, label108, label105, label102, lbl_range_0, lbl_range_1, lbl_range_2, lbl_range_3, lbl_range_4, lbl_range_5, lbl_range_6, lbl_range_7, lbl_range_8, lbl_range_9, lbl_range_10, lbl_range_11, lbl_range_12, lbl_range_13, lbl_range_14, lbl_range_15, lbl_range_16, lbl_range_17, lbl_range_18, lbl_range_19, lbl_range_20, lbl_range_21, lbl_range_22, lbl_range_23, lbl_range_24, lbl_range_25, lbl_range_26, lbl_range_27, lbl_range_28, lbl_range_29, lbl_range_30, lbl_range_31, lbl_s, lbl_e, lbl_byte, label52, label53, label54, label56, label165, label174, label180, label186, label189, label192;
    private TrackBar trackBar0, trackBar1, trackBar2, trackBar3, trackBar4, trackBar5, trackBar6, trackBar7, trackBar8, trackBar9, trackBar10, trackBar11, trackBar12, trackBar13, trackBar14, trackBar15, trackBar16, trackBar17, trackBar18, trackBar19, trackBar20, trackBar21, trackBar22, trackBar23, trackBar24, trackBar25, trackBar26, trackBar27, trackBar28, trackBar29, trackBar30, trackBar31;
    private NumericUpDown numericUpDown_p0, numericUpDown_p1, numericUpDown_p2, numericUpDown_p3, numericUpDown_p4, numericUpDown_p5, numericUpDown_p6, numericUpDown_p7, numericUpDown_p8, numericUpDown_p9, numericUpDown_p10, numericUpDown_p11, numericUpDown_p12, numericUpDown_p13, numericUpDown_p14, numericUpDown_p15, numericUpDown_p16, numericUpDown_p17, numericUpDown_p18, numericUpDown_p19, numericUpDown_p20, numericUpDown_p21, numericUpDown_p22, numericUpDown_p23, numericUpDown_p24, numericUpDown_p25, numericUpDown_p26, numericUpDown_p27, numericUpDown_p28, numericUpDown_p29, numericUpDown_p30, numericUpDown_p31, numericUpDown_s0, numericUpDown_s1, numericUpDown_s2, numericUpDown_s3, numericUpDown_s4, numericUpDown_s5, numericUpDown_s6, numericUpDown_s7, numericUpDown_s8, numericUpDown_s9, numericUpDown_s10, numericUpDown_s11, numericUpDown_s12, numericUpDown_s13, numericUpDown_s14, numericUpDown_s15, numericUpDown_s16, numericUpDown_s17, numericUpDown_s18, numericUpDown_s19, numericUpDown_s20, numericUpDown_s21, numericUpDown_s22, numericUpDown_s23, numericUpDown_s24, numericUpDown_s25, numericUpDown_s26, numericUpDown_s27, numericUpDown_s28, numericUpDown_s29, numericUpDown_s30, numericUpDown_s31, numericUpDown_setp;
    private MaskedTextBox mask_x_0, mask_x_1, mask_x_2, mask_x_3, mask_x_4, mask_x_5, mask_x_6, mask_x_7, mask_x_8, mask_x_9, mask_x_10, mask_x_11, mask_x_12, mask_x_13, mask_x_14, mask_x_15, mask_x_16, mask_x_17, mask_x_18, mask_x_19, mask_x_20, mask_x_21, mask_x_22, mask_x_23, mask_x_24, mask_x_25, mask_x_26, mask_x_27, mask_x_28, mask_x_29, mask_x_30, mask_x_31, mask_d_0, mask_d_1, mask_d_2, mask_d_3, mask_d_4, mask_d_5, mask_d_6, mask_d_7, mask_d_8, mask_d_9, mask_d_10, mask_d_11, mask_d_12, mask_d_13, mask_d_14, mask_d_15, mask_d_16, mask_d_17, mask_d_18, mask_d_19, mask_d_20, mask_d_21, mask_d_22, mask_d_23, mask_d_24, mask_d_25, mask_d_26, mask_d_27, mask_d_28, mask_d_29, mask_d_30, mask_d_31;
    private Button button1, button2, button3, button4, button5, button6, button7, button8, button9, button10, button11, button12, button13, button14, button15, button16, button17, button18, button19, button20, button21, button22, button23, button24, button25, button26, button27, button28, button29, button30, button31, button32;
    private CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6;
    private ComboBox comboBox1, comboBox2, comboBox3, comboBox4, comboBox5;
    private TextBox textBox1, txtReceive, txtstart;
    private DataGridView dataGridView1;
    private CheckedListBox checkedListBox1;
    private GroupBox groupBox1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripProgressBar toolStripProgressBar1;
    private System.Windows.Forms.Timer timer2;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private OpenFileDialog openFileDialog1;
}
}
