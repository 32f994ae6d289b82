/*
 * Tests the form's step grid: adding, inserting, updating and deleting steps, playing them on the
 * board whole or one row at a time, and stopping a looping run. It also covers saving and opening
 * step files. A row holds its number, a position text, a time text and a card-position text. The
 * grid ends with the new-row line, so row counts include it. Offsets are not stored in rows but
 * added to each P value as it is sent. Playing also sets the sliders and, with checkBox3, moves
 * the cards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Servo_Control;
using Xunit;

public class SequenceTests
{
    // Leaves channels 2 and 11 checked, at 1600 and 900, with a step time of 300 ms.
    static void Pose(servo form)
    {
        // Every channel starts checked, so this click clears them all before two are checked.
        Ui.Field<Button>(form, "button12").PerformClick();
        CheckedListBox channels = Ui.Field<CheckedListBox>(form, "checkedListBox1");
        channels.SetItemChecked(2, true);
        channels.SetItemChecked(11, true);
        Ui.Field<TrackBar>(form, "trackBar2").Value = 1600;
        Ui.Field<TrackBar>(form, "trackBar11").Value = 900;
        Ui.Field<NumericUpDown>(form, "numericUpDown_setp").Value = 300;
    }

    static string[] Row(DataGridView grid, int row)
    {
        // Cells 0 to 3 of a row, as text: number, positions, time and card positions.
        return Enumerable.Range(0, 4).Select(c => (string)grid.Rows[row].Cells[c].Value).ToArray();
    }

    static void Select(DataGridView grid, int row)
    {
        grid.CurrentCell = grid.Rows[row].Cells[0];
    }

    [Fact]
    public void AddAppendsANumberedStepOfTheCheckedChannels()
    {
        Ui.Run(form =>
        {
            Pose(form);
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<Button>(form, "button4").PerformClick();
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal(3, grid.Rows.Count);
            // The card text records where panel2 and panel11 stand, at 251,3 and 499,88, although
            // neither card was moved.
            Assert.Equal(new[] { "1", " #2 P1600 #11 P900", " T300", " POS2X=251Y=3 POS11X=499Y=88" }, Row(grid, 0));
            Assert.Equal("2", grid.Rows[1].Cells[0].Value);
        });
    }

    [Fact]
    public void InsertUpdateAndDeleteEditTheSelectedStepAndRenumber()
    {
        Ui.Run(form =>
        {
            Pose(form);
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
            TrackBar slider = Ui.Field<TrackBar>(form, "trackBar2");
            // Three steps of channel 2, at 1000, 1100 and 1200.
            for (int value = 1000; value <= 1200; value += 100)
            {
                slider.Value = value;
                Ui.Field<Button>(form, "button4").PerformClick();
            }
            slider.Value = 2000;
            Select(grid, 1);
            // Inserting before row 1 puts the 2000 step there and renumbers the later rows as 3
            // and 4.
            Ui.Field<Button>(form, "button18").PerformClick();
            Assert.Equal(new[] { "1", "2", "3", "4" }, Enumerable.Range(0, 4).Select(r => grid.Rows[r].Cells[0].Value));
            Assert.Equal(new[] { " #2 P1000 #11 P900", " #2 P2000 #11 P900", " #2 P1100 #11 P900", " #2 P1200 #11 P900" }, Enumerable.Range(0, 4).Select(r => grid.Rows[r].Cells[1].Value));

            slider.Value = 700;
            Ui.Field<NumericUpDown>(form, "numericUpDown_setp").Value = 50;
            Select(grid, 3);
            // Update rewrites row 3 in place with 700 and T50 and keeps its number, 4.
            Ui.Field<Button>(form, "button6").PerformClick();
            Assert.Equal(new[] { "4", " #2 P700 #11 P900", " T50" }, Row(grid, 3).Take(3));

            Select(grid, 0);
            // Deleting row 0 removes the first 1000 step and numbers the rest again from 1.
            Ui.Field<Button>(form, "button5").PerformClick();
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal(new[] { "1", "2", "3" }, Enumerable.Range(0, 3).Select(r => grid.Rows[r].Cells[0].Value));
            Assert.Equal(" #2 P2000 #11 P900", grid.Rows[0].Cells[1].Value);

            Select(grid, 3);
            // Row 3 is now the new-row line; while it is current, insert, update and delete all
            // leave the grid as it was.
            foreach (string button in new[] { "button18", "button6", "button5" })
            {
                Ui.Field<Button>(form, button).PerformClick();
            }
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal(" #2 P700 #11 P900", grid.Rows[2].Cells[1].Value);

            // button24 clears every step and leaves only the new-row line.
            Ui.Field<Button>(form, "button24").PerformClick();
            Assert.Equal(1, grid.Rows.Count);
        });
    }

    [Fact]
    public void RunPlaysEachStepWithOffsetsAndAnnouncesTheEnd()
    {
        Ui.Run(form =>
        {
            Pose(form);
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<TrackBar>(form, "trackBar2").Value = 1800;
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<TrackBar>(form, "trackBar2").Value = 1500;
            Ui.Field<TrackBar>(form, "trackBar11").Value = 1500;
            // The sliders and an offset of 20 on channel 2 change only after both steps were
            // added. The sent lines show stored positions plus the offset added on sending:
            // 1600+20 and 1800+20, with channel 11 still at 900.
            Ui.Field<NumericUpDown>(form, "numericUpDown_s2").Value = 20;
            Ui.Connect(form);
            ToolStripProgressBar progress = Ui.Field<ToolStripProgressBar>(form, "toolStripProgressBar1");
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
            bool selectedOffThread = false;
            // Records whether any change of selection ran off the UI thread while the run moved
            // the selected row.
            grid.SelectionChanged += (sender, e) => selectedOffThread |= grid.InvokeRequired;
            int most = 0;
            var messages = Ui.Answer(() =>
            {
                Ui.Field<Button>(form, "button7").PerformClick();
                // Keeps the highest progress value seen, and waits until progress has appeared and
                // moving is back to 0.
                Ui.WaitFor(() => (most = Math.Max(most, progress.Value)) > 0 && Ui.Field<int>(form, "moving") == 0);
            });
            Assert.Equal(new[] { "运行结束！" }, messages);
            Assert.Equal(" #2 P1620 #11 P900  T300\r\n #2 P1820 #11 P900  T300\r\n", File.ReadAllText(Ui.BoardLog));
            // Afterwards the sliders hold the last step's values, progress is back to 0 after
            // reaching at least 50, and the last step's row stays selected.
            Assert.Equal(1800, Ui.Field<TrackBar>(form, "trackBar2").Value);
            Assert.Equal(900, Ui.Field<TrackBar>(form, "trackBar11").Value);
            Assert.True(most >= 50);
            Assert.Equal(0, progress.Value);
            Assert.True(grid.Rows[1].Selected);
            Assert.False(selectedOffThread);
        });
    }

    /// <summary>Clicks the row's header as the mouse does, while the new-row line is current.</summary>
    static void PlayRow(servo form, int row)
    {
        DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
        Select(grid, grid.Rows.Count - 1);
        // The click lands in the middle of the row header: half the header width in from the left,
        // and half the row height down.
        Rectangle header = grid.GetRowDisplayRectangle(row, false);
        var click = new MouseEventArgs(MouseButtons.Left, 1, header.X + grid.RowHeadersWidth / 2, header.Y + header.Height / 2, 0);
        Ui.Raise(grid, "OnMouseDown", click);
        Ui.Raise(grid, "OnMouseUp", click);
        Ui.Raise(grid, "OnMouseClick", click);
    }

    [Fact]
    public void StopEndsALoopingRun()
    {
        Ui.Run(form =>
        {
            Pose(form);
            // Steps of 1 s, so that the clicks below come while a step waits.
            Ui.Field<NumericUpDown>(form, "numericUpDown_setp").Value = 1000;
            Ui.Field<Button>(form, "button4").PerformClick();
            // checkBox4 makes the run repeat its single step.
            Ui.Field<CheckBox>(form, "checkBox4").Checked = true;
            Ui.Connect(form);
            string sent = "";
            var messages = Ui.Answer(() =>
            {
                Ui.Field<Button>(form, "button7").PerformClick();
                // More than three pieces after splitting on T means at least three step lines were
                // sent, so the single step has repeated.
                Ui.WaitFor(() => File.ReadAllText(Ui.BoardLog).Split('T').Length > 3);
                Ui.Field<Button>(form, "button22").PerformClick();
                // This is the log at the moment of stopping; nothing may be added after it, either
                // by the stopped run or by the second click.
                sent = File.ReadAllText(Ui.BoardLog);
                // Run again while the stopped step still waits: no second run may start.
                Ui.Field<Button>(form, "button7").PerformClick();
                Ui.WaitFor(() => Ui.Field<int>(form, "moving") == 0 || File.ReadAllText(Ui.BoardLog) != sent);
                Ui.Field<Button>(form, "button22").PerformClick();
            }, count: 2);
            Assert.Equal(sent, File.ReadAllText(Ui.BoardLog));
            Assert.Equal(new[] { "己停止！", "运行结束！" }, messages);
        });
    }

    [Fact]
    public void RunWithIconPositionsMovesTheCardsToTheStep()
    {
        Ui.Run(form =>
        {
            Pose(form);
            Ui.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(1, true);
            Ui.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(10, true);
            Ui.Field<Button>(form, "button4").PerformClick();
            // The card cell is rewritten to name channels 10 and 1, in that order, with new
            // positions.
            Ui.Field<DataGridView>(form, "dataGridView1").Rows[0].Cells[3].Value = " POS10X=300Y=400 POS1X=100Y=200";
            Ui.Field<CheckBox>(form, "checkBox3").Checked = true;
            Ui.Answer(() => Ui.Field<Button>(form, "button7").PerformClick(), count: 1);
            // Cards move in the background. panel2 is checked but absent from the cell, so it
            // keeps its place at 251,3.
            Ui.WaitFor(() => Ui.Field<Panel>(form, "panel1").Location == new Point(100, 200) && Ui.Field<int>(form, "moving") == 0);
            Assert.Equal(new Point(300, 400), Ui.Field<Panel>(form, "panel10").Location);
            Assert.Equal(new Point(251, 3), Ui.Field<Panel>(form, "panel2").Location);
        });
    }

    [Fact]
    public void RowHeaderClickPlaysOneStepWhileInTime()
    {
        Ui.Run(form =>
        {
            Pose(form);
            Ui.Field<NumericUpDown>(form, "numericUpDown_setp").Value = 50;
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<TrackBar>(form, "trackBar2").Value = 1800;
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<TrackBar>(form, "trackBar2").Value = 1000;
            Ui.Connect(form);
            PlayRow(form, 0);
            // Row 0 was clicked before checkBox1 was set, and the log expected below holds only
            // row 1's line, so a header click plays a step only while checkBox1 is set.
            Ui.Field<CheckBox>(form, "checkBox1").Checked = true;
            Ui.Field<CheckBox>(form, "checkBox3").Checked = true;
            Ui.Field<DataGridView>(form, "dataGridView1").Rows[1].Cells[3].Value = " POS10X=300Y=400 POS2X=100Y=200";
            PlayRow(form, 1);
            Assert.Equal(" #2 P1800 #11 P900 T50\r\n", Ui.Logged("T50"));
            Assert.Equal(1800, Ui.Field<TrackBar>(form, "trackBar2").Value);
            // Channel 2's card moves to the cell's 100,200, while panel10 stays at 375,88. Channel
            // 10 is not checked here, unlike in RunWithIconPositionsMovesTheCardsToTheStep.
            Assert.Equal(new Point(100, 200), Ui.Field<Panel>(form, "panel2").Location);
            Assert.Equal(new Point(375, 88), Ui.Field<Panel>(form, "panel10").Location);
        });
    }

    [Fact]
    public void OffsetsGoToTheirOwnChannelOnly()
    {
        Ui.Run(form =>
        {
            Ui.Field<NumericUpDown>(form, "numericUpDown_s1").Value = 20;
            Ui.Field<NumericUpDown>(form, "numericUpDown_s11").Value = -10;
            Ui.Field<NumericUpDown>(form, "numericUpDown_setp").Value = 50;
            Ui.Field<Button>(form, "button12").PerformClick();
            Ui.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(1, true);
            Ui.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(11, true);
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<Button>(form, "button4").PerformClick();
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
            // Row 1 is edited to carry S values. The log shows the offsets +20 and -10 applied
            // only to each channel's P number, so 1500 becomes 1520 and 1490, while S100 and S200
            // pass unchanged.
            grid.Rows[1].Cells[1].Value = " #1 P1500 S100 #11 P1500 S200";
            Ui.Field<CheckBox>(form, "checkBox1").Checked = true;
            Ui.Connect(form);
            PlayRow(form, 0);
            PlayRow(form, 1);
            Assert.Equal(" #1 P1520 #11 P1490 T50\r\n #1 P1520 S100 #11 P1490 S200 T50\r\n", Ui.Logged("S200 T50\r\n"));
        });
    }

    [Fact]
    public void SaveAndOpenBringTheStepsBack()
    {
        string file = Path.Combine(Path.GetTempPath(), "steps-test.xml");
        File.Delete(file);
        try
        {
            Ui.Run(form =>
            {
                Pose(form);
                Ui.Field<Button>(form, "button4").PerformClick();
                Ui.Field<Button>(form, "button4").PerformClick();
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                grid.Rows[0].Cells[3].Value = " POS10X=300Y=400 POS1X=100Y=200";
                // The steps are saved to the given file, then the grid is cleared and the channel
                // list toggled, so everything checked below must come from the file.
                Assert.Equal(new[] { "保存成功！" }, Ui.Answer(() => Ui.Field<Button>(form, "button8").PerformClick(), file));
                Ui.Field<Button>(form, "button24").PerformClick();
                Ui.Field<Button>(form, "button12").PerformClick();

                Ui.Answer(() => Ui.Field<Button>(form, "button9").PerformClick(), file);
                Assert.Equal(3, grid.Rows.Count);
                // Opening restores the edited card text. The channel list is rebuilt from the
                // first row's card text, with channels 1 and 10 checked in list order, and those
                // cards move to the positions named there.
                Assert.Equal(new[] { "1", " #2 P1600 #11 P900", " T300", " POS10X=300Y=400 POS1X=100Y=200" }, Row(grid, 0));
                Assert.Equal(" POS2X=251Y=3 POS11X=499Y=88", grid.Rows[1].Cells[3].Value);
                Assert.Equal(new object[] { "1", "10" }, Ui.Field<CheckedListBox>(form, "checkedListBox1").CheckedItems.Cast<object>());
                Assert.Equal(new Point(100, 200), Ui.Field<Panel>(form, "panel1").Location);
                Assert.Equal(new Point(300, 400), Ui.Field<Panel>(form, "panel10").Location);
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void OpenCancelledKeepsTheGrid()
    {
        string file = Ui.OneStepFile();
        try
        {
            Ui.Run(form =>
            {
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                // A one-step file is opened first, so the grid holds a known step, #0 P1000.
                Ui.Answer(() => Ui.Field<Button>(form, "button9").PerformClick(), file);
                Assert.Equal(" #0 P1000", grid.Rows[0].Cells[1].Value);
                Ui.Field<Button>(form, "button4").PerformClick();
                // Opening with no file chosen keeps both steps and the new-row line.
                Ui.Answer(() => Ui.Field<Button>(form, "button9").PerformClick());
                Assert.Equal(3, grid.Rows.Count);
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void QuickSaveNamesTheFileDownToTheSecond()
    {
        Ui.Run(form =>
        {
            Ui.Field<Button>(form, "button4").PerformClick();
            Ui.Field<CheckBox>(form, "checkBox5").Checked = true;
            // A quick save names its file robot, then year, month, day, hour, minute and second
            // joined by underscores, unpadded, in the program's folder.
            Func<DateTime, string> name = time => string.Format("robot{0}_{1}_{2}_{3}_{4}_{5}.xml", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            string before = name(DateTime.Now);
            var messages = Ui.Answer(() => Ui.Field<Button>(form, "button8").PerformClick());
            string after = name(DateTime.Now);
            // The name is taken both before and after the click, so the file is still found if the
            // second changes during the save; it is deleted before the message check, so a failed
            // assertion leaves no file behind.
            string saved = File.Exists(Ui.ProgramFile(before)) ? before : after;
            Assert.True(File.Exists(Ui.ProgramFile(saved)));
            File.Delete(Ui.ProgramFile(saved));
            Assert.Equal(new[] { "保存成功！" }, messages);
        });
    }

    [Fact]
    public void SaveWithNoStepSaysSoAndWritesNothing()
    {
        Ui.Run(form =>
        {
            // With only the new-row line, a quick save is refused with the no-steps message and
            // writes no robot file to the program's folder.
            Ui.Field<CheckBox>(form, "checkBox5").Checked = true;
            var messages = Ui.Answer(() => Ui.Field<Button>(form, "button8").PerformClick());
            Assert.Equal(new[] { "没有添加动作不能保存" }, messages);
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(Ui.ProgramFile("x")), "robot*.xml"));
        });
    }
}
