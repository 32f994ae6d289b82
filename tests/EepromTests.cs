/*
 * Drives the form's EEPROM controls by clicking their buttons, then checks the messages shown, the
 * board log and the XML table file. Initialising writes a table of 129 rows: one row for each
 * group from 0 to 127, plus a last row whose second column holds the next free start address.
 * Downloading a group writes a header and the step bytes to the board. It also stores the group's
 * start, end and byte count in that group's row. Store edits the file directly to fake a group
 * that was already downloaded.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Servo_Control;
using Xunit;

public class EepromTests : IDisposable
{
    static readonly string Table = Ui.ProgramFile("EEPROM.xml");

    /// <summary>
    /// xUnit builds a new instance for every test and disposes it afterwards, so the table file is
    /// removed both before and after each test and every test begins uninitialised.
    /// </summary>
    public EepromTests()
    {
        File.Delete(Table);
    }

    public void Dispose()
    {
        File.Delete(Table);
    }

    static void Click(servo form, string button)
    {
        Ui.Field<Button>(form, button).PerformClick();
    }

    /// <summary>
    /// Clicking button21 must give exactly one message, the EEPROM-initialised text.
    /// </summary>
    static void Initialise(servo form)
    {
        Assert.Equal(new[] { "EEPROM初始化成功！" }, Ui.Answer(() => Click(form, "button21")));
    }

    // Steps of channels 3 and 12 (offsets 10 and -5): 1000/2000 at 500 ms, then each step
    // 100 further apart and 100 ms longer, over again after eleven steps.
    static void Steps(servo form, int count)
    {
        Click(form, "button12");
        Ui.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(3, true);
        Ui.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(12, true);
        Ui.Field<NumericUpDown>(form, "numericUpDown_s3").Value = 10;
        Ui.Field<NumericUpDown>(form, "numericUpDown_s12").Value = -5;
        for (int n = 0; n < count; n++)
        {
            Ui.Field<TrackBar>(form, "trackBar3").Value = 1000 + 100 * (n % 11);
            Ui.Field<TrackBar>(form, "trackBar12").Value = 2000 - 100 * (n % 11);
            Ui.Field<NumericUpDown>(form, "numericUpDown_setp").Value = 500 + 100 * (n % 11);
            Click(form, "button4");
        }
    }

    static DataTable Read()
    {
        var table = new DataSet();
        table.ReadXml(Table);
        return table.Tables[0];
    }

    static object[] Stored(int row)
    {
        return Read().Rows[row].ItemArray;
    }

    /// <summary>
    /// Sets the row's start to the given value, its end to 300 and its byte count to 45. It also
    /// sets the next-free start in row 128 to 301, then writes the whole table back.
    /// </summary>
    static void Store(int row, string start)
    {
        var table = new DataSet();
        table.ReadXml(Table);
        table.Tables[0].Rows[row][1] = start;
        table.Tables[0].Rows[row][2] = "300";
        table.Tables[0].Rows[row][3] = "45";
        table.Tables[0].Rows[128][1] = "301";
        table.WriteXml(Table);
    }

    [Fact]
    public void InitialiseWritesTheTableAndGroupsShowWhatItHolds()
    {
        Ui.Run(form =>
        {
            ComboBox groups = Ui.Field<ComboBox>(form, "comboBox2");
            // Before any table exists, choosing a group is refused with the initialise-first
            // message.
            Assert.Equal(new[] { "请先进行EEPROM初始化！" }, Ui.Answer(() => groups.SelectedIndex = 5));
            // The 900 must be replaced by 256. Each group entry takes 2 bytes, so 128 entries fill
            // addresses 0 to 255 and free space starts at 256.
            Ui.Field<TextBox>(form, "txtstart").Text = "900";
            Initialise(form);
            Assert.Equal(129, Read().Rows.Count);
            Assert.Equal(new object[] { "", "", "", "" }, Stored(127));
            Assert.Equal(new object[] { "128", "256", "256", "256" }, Stored(128));
            Assert.Equal("256", Ui.Field<TextBox>(form, "txtstart").Text);
            Assert.Equal(0, groups.SelectedIndex);
            Assert.Equal(1, Ui.Field<int>(form, "eeprom"));

            Store(7, "120");
            // From group 6, button23 moves to group 7 and shows row 7's stored start, end and byte
            // count; at the last group, 127, it stays.
            groups.SelectedIndex = 6;
            Click(form, "button23");
            Assert.Equal(7, groups.SelectedIndex);
            Assert.Equal(new[] { "120", "300", "45" }, new[] { "lbl_s", "lbl_e", "lbl_byte" }.Select(l => Ui.Field<Label>(form, l).Text));
            groups.SelectedIndex = 127;
            Click(form, "button23");
            Assert.Equal(127, groups.SelectedIndex);
            Store(0, "256");
        });
        // This run shows what the file holds: 301 from row 128 in the start box, row 0's 256, 300
        // and 45 in the labels, and the form counted as initialised.
        Ui.Run(form =>
        {
            Assert.Equal("301", Ui.Field<TextBox>(form, "txtstart").Text);
            Assert.Equal(new[] { "256", "300", "45" }, new[] { "lbl_s", "lbl_e", "lbl_byte" }.Select(l => Ui.Field<Label>(form, l).Text));
            Assert.Equal(1, Ui.Field<int>(form, "eeprom"));
        });
    }

    [Fact]
    public void DownloadWritesTheGroupAndMovesToTheNext()
    {
        Ui.Run(form =>
        {
            Initialise(form);
            Steps(form, 3);
            // With three steps of two channels the group takes 29 bytes. There are 3 header bytes
            // at 256, then 3 bytes per channel at 259 and 20 step bytes at 265. The group
            // therefore ends at 284, and the next free start is 285.
            Ui.Connect(form);
            Assert.Equal(new[] { "下载成功OK！" }, Ui.Answer(() => Click(form, "button20")));
            // Group 0's start goes to address 0 as 1,0, that is 1×256+0 = 256. Step values are
            // written high byte first: 3,242 is 1010 (1000 plus offset 10), and 7,203 is 1995
            // (2000 minus 5).
            Assert.Equal("EEW -0,1,0\r\n" + "EEW -256, 0,2,3\r\n" + "EEW -259,3,255,255,12,255,255\r\n\r\n" +
                "EEW -265,1,244,3,242,7,203,2,88,4,86,7,103,2,188,4,186,7,3,1,244\r\n\r\n", Ui.Logged(",1,244\r\n\r\n"));
            Assert.Equal(new object[] { "0", "256", "284", "29" }, Stored(0));
            Assert.Equal("285", Stored(128)[1]);
            Assert.Equal("285", Ui.Field<TextBox>(form, "txtstart").Text);
            ComboBox groups = Ui.Field<ComboBox>(form, "comboBox2");
            Assert.Equal(1, groups.SelectedIndex);
            groups.SelectedIndex = 0;
            Assert.Equal(new[] { "256", "284", "29" }, new[] { "lbl_s", "lbl_e", "lbl_byte" }.Select(l => Ui.Field<Label>(form, l).Text));
        });
    }

    [Fact]
    public void DownloadLinesCarryAtMostThirtyBytesAtTheirOwnAddresses()
    {
        Ui.Run(form =>
        {
            Initialise(form);
            Steps(form, 11);
            Ui.Connect(form);
            Ui.Answer(() => Click(form, "button20"));
            string[] lines = Ui.Logged(",1,244\r\n\r\n").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Step lines begin at 256+3+2×3 = 265, and every later line must begin where the
            // previous line's values ended.
            int address = 256 + 3 + 2 * 3, bytes = 0;
            foreach (string line in lines.Skip(3))
            {
                string[] values = line.Substring("EEW -".Length).Split(',');
                Assert.Equal(address, int.Parse(values[0]));
                Assert.InRange(values.Length - 1, 1, 30);
                address += values.Length - 1;
                bytes += values.Length - 1;
            }
            // Eleven steps, each a time and two positions of two bytes, give 66 bytes, plus the 2
            // closing bytes. Adding the 9 header bytes gives the 77 stored.
            Assert.Equal(11 * 3 * 2 + 2, bytes);
            Assert.Equal("77", Stored(0)[3]);
        });
    }

    [Fact]
    public void DownloadSaysWhyItWritesNothing()
    {
        Ui.Run(form =>
        {
            // The 257 steps let each refusal be met in turn: not initialised, then not connected,
            // then more than 256 steps.
            Steps(form, 257);
            Assert.Equal(new[] { "EEPROM还未初始化！" }, Ui.Answer(() => Click(form, "button20")));
            Initialise(form);
            Assert.Equal(new[] { "还未连接！" }, Ui.Answer(() => Click(form, "button20")));
            Ui.Connect(form);
            Assert.Equal(new[] { "超过256步！" }, Ui.Answer(() => Click(form, "button20")));
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
            // Deleting one step leaves exactly 256, and a start of 32758 then fails as out of
            // bounds; no refusal sends anything to the board.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Click(form, "button5");
            Ui.Field<TextBox>(form, "txtstart").Text = "32758";
            Assert.Equal(new[] { "越界失败！" }, Ui.Answer(() => Click(form, "button20")));
            Assert.Equal("", File.ReadAllText(Ui.BoardLog));
        });
    }

    [Fact]
    public void DemoDownloadWritesTheFixedGroup()
    {
        Ui.Run(form =>
        {
            Assert.Equal(new[] { "还未连接！" }, Ui.Answer(() => Click(form, "button14")));
            Ui.Connect(form);
            // Group 2's entry lies at address 4, since each group takes 2 bytes, and it points to
            // start 256.
            Ui.Answer(() => Ui.Field<ComboBox>(form, "comboBox2").SelectedIndex = 2);
            Assert.Equal(new[] { "下载成功OK！" }, Ui.Answer(() => Click(form, "button14")));
            Assert.Equal("EEW -4,1,0\r\nEEW -256, 2, 2, 3\r\nEEW -261, 11, 255, 255, 9, 255, 255\r\n" +
                "EEW -267, 9,96,5,220,5,220,2,88,3,232,5,220,4,176,3,232,7,208,9,96\r\n", Ui.Logged("9,96\r\n"));
        });
    }

    [Fact]
    public void EraseWritesEveryAddressWhenConnected()
    {
        Ui.Run(form =>
        {
            // The log is emptied so that the 2048 lines counted below are all written by the
            // erase.
            File.WriteAllText(Ui.BoardLog, "");
            Assert.Equal(new[] { "擦除需要较长的时间大约1分钟,请多等一会！" }, Ui.Answer(() => Click(form, "button28")));
            Ui.Connect(form);
            Assert.Equal(new[] { "擦除需要较长的时间大约1分钟,请多等一会！", "擦除完成！" }, Ui.Answer(() => Click(form, "button28"), count: 2));
            string[] lines = Ui.Logged("EEW -65504,").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2048, lines.Length);
            Assert.Equal("EEW -32," + string.Join(",", Enumerable.Repeat("63", 32)), lines[1]);
            Assert.StartsWith("EEW -65504,63,", lines[2047]);
        });
    }

    [Fact]
    public void GroupCommandsGoToTheBoardOnlyWhenConnected()
    {
        Ui.Run(form =>
        {
            foreach (string button in new[] { "button15", "button30", "button31", "button17" })
            {
                Assert.Equal(new[] { "还未连接！" }, Ui.Answer(() => Click(form, button)));
            }
            Initialise(form);
            Store(4, "256");
            Ui.Field<ComboBox>(form, "comboBox2").SelectedIndex = 4;
            Ui.Connect(form);
            // The log order below is set by these clicks. button15 sends PL 0 SQ 4, and adds once
            // when checkBox2 is set. button30 writes a start-up script with once, then without it.
            // button31 writes a script with R0=0, and button17 sends PL 0 alone.
            Click(form, "button15");
            Ui.Field<CheckBox>(form, "checkBox2").Checked = true;
            Click(form, "button15");
            Click(form, "button30");
            Ui.Field<CheckBox>(form, "checkBox2").Checked = false;
            Click(form, "button30");
            Click(form, "button31");
            Click(form, "button17");
            Assert.Equal("PL 0 SQ 4\r\nPL 0 SQ 4once \r\n" +
                "SSDEL 255 \r R0=1 \r SSCAT PL 0 SQ 4once;\r\nSS\r GOBOOT\r g0000\r\n" +
                "SSDEL 255 \r R0=1 \r SSCAT PL 0 SQ 4;\r SS\r GOBOOT\r g0000\r\n" +
                "SSDEL 255\r R0=0\r SS\r GOBOOT\r g0000\r\nPL 0 \r\n", Ui.Logged("PL 0 \r\n"));
        });
    }
}
