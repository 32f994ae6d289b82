/*
 * Drives the window's serial features through Ui, each test in a fresh window. Most tests connect
 * to the port named by SERVO_PORT, which also empties the log named by SERVO_LOG, then change
 * controls and poll that log for the expected command.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class SerialTests
{
    [Fact]
    public void RefreshListsTheBoardsPort()
    {
        Ui.Run(form =>
        {
            // Refresh must list exactly the SERVO_PORT port, so the machine may expose no other
            // serial port.
            Ui.Field<Button>(form, "button16").PerformClick();
            Assert.Equal(new object[] { System.Environment.GetEnvironmentVariable("SERVO_PORT") }, Ui.Field<ComboBox>(form, "comboBox1").Items.Cast<object>());
        });
    }

    [Fact]
    public void ConnectOpensThePortAndASecondClickClosesIt()
    {
        Ui.Run(form =>
        {
            Ui.Connect(form);
            Assert.Equal(1, Ui.Field<int>(form, "con"));
            Ui.Field<Button>(form, "button10").PerformClick();
            Assert.False(Ui.Field<SerialPort>(form, "s").IsOpen);
            Assert.Equal(0, Ui.Field<int>(form, "con"));
        });
    }

    [Fact]
    public void ConnectWithNoPortShowsTheErrorAndStaysClosed()
    {
        Ui.Run(form =>
        {
            // With no port selected, the click must raise exactly one message box, which Answer
            // closes and returns.
            var messages = Ui.Answer(() => Ui.Field<Button>(form, "button10").PerformClick());
            Assert.Single(messages);
            Assert.False(Ui.Field<SerialPort>(form, "s").IsOpen);
            Assert.Equal(0, Ui.Field<int>(form, "con"));
        });
    }

    [Fact]
    public void SliderAndNumberBoxMoveTheServoWithItsOffset()
    {
        Ui.Run(form =>
        {
            Ui.Connect(form);
            // Double-clicking the channel's label unlocks its offset box, as the Enabled check in
            // the offset test shows.
            Ui.Raise(Ui.Field<Label>(form, "label168"), "OnDoubleClick", EventArgs.Empty);
            Ui.Field<NumericUpDown>(form, "numericUpDown_s7").Value = 20;
            Ui.Field<TrackBar>(form, "trackBar7").Value = 1600;
            // The move sends 1600 plus the offset of 20, so 1620. EndsWith checks that it was the
            // last thing written.
            Assert.EndsWith("#7 p 1620\r\n", Ui.Logged("#7 p 1620\r\n"));
            Ui.Field<NumericUpDown>(form, "numericUpDown_p7").Value = 1700;
            // Typing a position moves the slider too, and the send again adds the offset: 1700 +
            // 20 = 1720.
            Assert.Equal(1700, Ui.Field<TrackBar>(form, "trackBar7").Value);
            Assert.EndsWith("#7 p 1720\r\n", Ui.Logged("#7 p 1720\r\n"));
        });
    }

    [Fact]
    public void MovingWithThePortClosedOnlyShowsTheCommand()
    {
        Ui.Run(form =>
        {
            // The log is emptied by hand because Connect, which normally does it, is not called.
            File.WriteAllText(Ui.BoardLog, "");
            Ui.Field<TrackBar>(form, "trackBar20").Value = 900;
            Assert.Equal("#20 p 900\r\n", Ui.Field<TextBox>(form, "textBox1").Text);
            // The pause gives a stray write time to reach the log before it is checked empty.
            Thread.Sleep(300);
            Assert.Equal("", File.ReadAllText(Ui.BoardLog));
        });
    }

    [Fact]
    public void UnlockedOffsetIsSentAndResetClearsAllOffsets()
    {
        Ui.Run(form =>
        {
            Ui.Connect(form);
            NumericUpDown offset = Ui.Field<NumericUpDown>(form, "numericUpDown_s25");
            Ui.Raise(Ui.Field<Label>(form, "label120"), "OnDoubleClick", EventArgs.Empty);
            Assert.True(offset.Enabled);
            Ui.Field<TrackBar>(form, "trackBar25").Value = 2000;
            offset.Value = -30;
            // 2000 with an offset of -30 is sent as 1970.
            Ui.Logged("#25 p 1970\r\n");
            Ui.Field<NumericUpDown>(form, "numericUpDown_s3").Value = 5;
            Ui.Field<Button>(form, "button3").PerformClick();
            // Reset must set all 32 offset boxes, 0 to 31, back to 0, including channel 3's.
            for (int n = 0; n < 32; n++)
            {
                Assert.Equal(0, Ui.Field<NumericUpDown>(form, "numericUpDown_s" + n).Value);
            }
        });
    }

    [Fact]
    public void ResetCentresAllServosInOneFrame()
    {
        Ui.Run(form =>
        {
            // These are set before connecting, so with the port closed nothing reaches the log.
            Ui.Field<NumericUpDown>(form, "numericUpDown_s31").Value = 12;
            Ui.Field<NumericUpDown>(form, "numericUpDown_s0").Value = -8;
            Ui.Field<TrackBar>(form, "trackBar9").Value = 700;
            Ui.Connect(form);
            Ui.Field<Button>(form, "button2").PerformClick();
            // The frame writes p with no space and sends 1500 plus each offset: 1492 for channel 0
            // and 1512 for channel 31.
            var frame = new StringBuilder("#0 p1492");
            for (int n = 1; n < 31; n++)
            {
                frame.Append(" #" + n + " p1500");
                // Sliders 1 to 30 must read 1500, including trackBar9, which was moved to 700.
                Assert.Equal(1500, Ui.Field<TrackBar>(form, "trackBar" + n).Value);
            }
            frame.Append(" #31 p1512\r\n");
            Assert.EndsWith(frame.ToString(), Ui.Logged(frame.ToString()));
        });
    }

    [Fact]
    public void SendWritesTheTypedCommand()
    {
        Ui.Run(form =>
        {
            Ui.Connect(form);
            Ui.Field<TextBox>(form, "textBox1").Text = "#5 p 1234 T500";
            Ui.Field<Button>(form, "button1").PerformClick();
            // Logged waits for the tail, then the whole log must equal the command plus CR LF, so
            // nothing else was sent.
            Assert.Equal("#5 p 1234 T500\r\n", Ui.Logged("T500\r\n"));
        });
    }

    [Fact]
    public void BoardRepliesShowInTheReceiveAreaUntilCleared()
    {
        Ui.Run(form =>
        {
            Ui.Connect(form);
            Ui.Field<TextBox>(form, "textBox1").Text = "VER";
            Ui.Field<Button>(form, "button1").PerformClick();
            TextBox received = Ui.Field<TextBox>(form, "txtReceive");
            // The reply arrives later, so WaitFor pumps messages until the receive box shows it.
            Ui.WaitFor(() => received.Text.Contains("VER\r\n"));
            Ui.Field<Button>(form, "button19").PerformClick();
            Assert.Equal("", received.Text);
        });
    }
}
