/*
 * Checks how the form arranges and configures its 32 channel cards. This covers dragging and
 * raising cards and showing them from the channel list. It also covers preset and saved layouts,
 * position limits and offsets, calibration files, the interface language and the canvas
 * background. Each test sets controls or fires mouse and click events directly, then asserts on
 * control state, rows of saved XML files or the board log. Files that a test creates are deleted
 * in finally blocks, so later runs do not find them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Servo_Control;
using Xunit;

public class LayoutTests
{
    static int[] Checked(servo form)
    {
        return Ui.Field<CheckedListBox>(form, "checkedListBox1").CheckedIndices.Cast<int>().ToArray();
    }

    /// <summary>
    /// One flag for each card from panel0 to panel31, true when the card is visible.
    /// </summary>
    static bool[] Shown(servo form)
    {
        return Enumerable.Range(0, 32).Select(n => Ui.Field<Panel>(form, "panel" + n).Visible).ToArray();
    }

    /// <summary>
    /// Yields every descendant control, with each parent before its own children, so labels inside
    /// nested panels are reached too.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(child => All(child).Prepend(child));
    }

    /// <summary>
    /// The event's own coordinates stay at 5,5 and only the screen cursor moves between mouse-down
    /// and mouse-move. The card is therefore expected to follow the change in cursor position, not
    /// the event's position.
    /// </summary>
    static void Drag(Panel card, Point from, Point to)
    {
        Cursor.Position = from;
        Ui.Raise(card, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Cursor.Position = to;
        Ui.Raise(card, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 5, 0));
    }

    [Fact]
    public void DraggingMovesACardAndAClickBringsItToTheFront()
    {
        Ui.Run(form =>
        {
            Panel card = Ui.Field<Panel>(form, "panel5");
            Drag(card, new Point(400, 400), new Point(430, 380));
            // A cursor move of +30, -20 shifts panel5 from 623,3 to 653,-17, which shows a card
            // may pass the top edge of the canvas.
            Assert.Equal(new Point(623 + 30, 3 - 20), card.Location);
            Panel arm = Ui.Field<Panel>(form, "panel13");
            Drag(arm, new Point(400, 400), new Point(390, 450));
            // panel13 starts at 747,88 and moves by -10, +50.
            Assert.Equal(new Point(747 - 10, 88 + 50), arm.Location);
            Panel other = Ui.Field<Panel>(form, "panel20");
            Ui.Raise(other, "OnClick", EventArgs.Empty);
            // In WinForms, child index 0 is the front of the z-order, so the clicked card must now
            // lie above every other card on canvas panel32.
            Assert.Equal(0, Ui.Field<Panel>(form, "panel32").Controls.GetChildIndex(other));
        });
    }

    [Fact]
    public void TheChannelListShowsAndHidesCards()
    {
        Ui.Run(form =>
        {
            CheckedListBox channels = Ui.Field<CheckedListBox>(form, "checkedListBox1");
            // Each entry in the list controls the visibility of the card with the same number.
            channels.SetItemChecked(4, false);
            Assert.False(Ui.Field<Panel>(form, "panel4").Visible);
            channels.SetItemChecked(4, true);
            Assert.True(Ui.Field<Panel>(form, "panel4").Visible);
            Button all = Ui.Field<Button>(form, "button12");
            // button12 toggles. Starting from all checked, the first click clears every channel
            // and hides every card, and the second checks and shows all 32.
            all.PerformClick();
            Assert.Empty(Checked(form));
            Assert.DoesNotContain(true, Shown(form));
            all.PerformClick();
            Assert.Equal(32, Checked(form).Length);
            Assert.DoesNotContain(false, Shown(form));
        });
    }

    [Fact]
    public void PresetsPlaceTheCardsAndSetTheList()
    {
        Ui.Run(form =>
        {
            // Each preset checks a fixed set of channels, shows only their cards and puts cards at
            // fixed places. button11 takes the first 13 channels, button13 the first 17, and
            // button25 twenty scattered channels.
            Ui.Field<Button>(form, "button11").PerformClick();
            Assert.Equal(Enumerable.Range(0, 13), Checked(form));
            Assert.Equal(Enumerable.Range(0, 32).Select(n => n < 13), Shown(form));
            Assert.Equal(new Point(338, 31), Ui.Field<Panel>(form, "panel12").Location);

            Ui.Field<Button>(form, "button13").PerformClick();
            Assert.Equal(Enumerable.Range(0, 17), Checked(form));
            Assert.Equal(new Point(325, 5), Ui.Field<Panel>(form, "panel16").Location);

            Ui.Field<Button>(form, "button25").PerformClick();
            Assert.Equal(new[] { 0, 1, 2, 5, 6, 7, 8, 9, 10, 14, 15, 16, 17, 18, 21, 22, 23, 24, 25, 26 }, Checked(form));
            Assert.Equal(new Point(0, 480), Ui.Field<Panel>(form, "panel18").Location);

            // button26 restores the full layout: all 32 cards are shown, and panel0 and panel31
            // return to their starting points.
            Ui.Field<Button>(form, "button26").PerformClick();
            Assert.Equal(32, Checked(form).Length);
            Assert.DoesNotContain(false, Shown(form));
            Assert.Equal(new Point(3, 3), Ui.Field<Panel>(form, "panel0").Location);
            Assert.Equal(new Point(375, 343), Ui.Field<Panel>(form, "panel31").Location);
        });
    }

    [Fact]
    public void ASavedLayoutIsListedAndChosenBack()
    {
        string file = Ui.ProgramFile("layout-test.rob");
        File.Delete(file);
        try
        {
            Ui.Run(form =>
            {
                CheckedListBox channels = Ui.Field<CheckedListBox>(form, "checkedListBox1");
                ComboBox layouts = Ui.Field<ComboBox>(form, "comboBox4");
                channels.SetItemChecked(9, false);
                Ui.Field<Panel>(form, "panel5").Location = new Point(600, 400);
                // Without a file chosen, saving writes nothing and shows no message.
                Assert.Empty(Ui.Answer(() => Ui.Field<Button>(form, "button27").PerformClick()));
                Assert.False(File.Exists(file));
                Assert.Equal(new[] { "保存成功！" }, Ui.Answer(() => Ui.Field<Button>(form, "button27").PerformClick(), file));
                var saved = new DataSet();
                saved.ReadXml(file);
                Assert.Equal(32, saved.Tables[0].Rows.Count);
                // Row 5 holds the number 5 twice, a shown flag of 1 and the card's x and y. Row 9
                // records the unchecked channel with a flag of 0.
                Assert.Equal(new object[] { "5", "5", "1", "600", "400" }, saved.Tables[0].Rows[5].ItemArray);
                Assert.Equal("0", saved.Tables[0].Rows[9][2]);

                Ui.Field<Button>(form, "button26").PerformClick();
                // Choosing the saved file in comboBox4 applies it at once: channel 9 is unchecked
                // again and panel5 returns to 600,400.
                layouts.SelectedItem = "layout-test.rob";
                Assert.Equal(31, Checked(form).Length);
                Assert.DoesNotContain(9, Checked(form));
                Assert.Equal(new Point(600, 400), Ui.Field<Panel>(form, "panel5").Location);
                // Restoring the default layout also resets the layout box to its -select-
                // placeholder and puts panel5 back at 623,3.
                Ui.Field<Button>(form, "button26").PerformClick();
                Assert.Equal("-选择-", layouts.SelectedItem);
                Assert.Equal(32, Checked(form).Length);
                Assert.Equal(new Point(623, 3), Ui.Field<Panel>(form, "panel5").Location);
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void RangeBoxesSetTheLimitsOnceBothAreFilled()
    {
        Ui.Run(form =>
        {
            Label range = Ui.Field<Label>(form, "lbl_range_4");
            MaskedTextBox low = Ui.Field<MaskedTextBox>(form, "mask_x_4"), high = Ui.Field<MaskedTextBox>(form, "mask_d_4");
            // The first double-click opens both limit boxes for editing; the second applies the
            // limits and locks the boxes again.
            Ui.Raise(range, "OnDoubleClick", EventArgs.Empty);
            Assert.True(low.Enabled && high.Enabled);
            low.Text = "2000";
            high.Text = "800";
            // A low value of 2000 and a high of 800 are swapped before use. The slider and the
            // number box both get the range 800 to 2000, and the low box shows 800.
            Ui.Raise(range, "OnDoubleClick", EventArgs.Empty);
            Assert.False(low.Enabled || high.Enabled);
            Assert.Equal("800", low.Text);
            TrackBar slider = Ui.Field<TrackBar>(form, "trackBar4");
            NumericUpDown number = Ui.Field<NumericUpDown>(form, "numericUpDown_p4");
            Assert.Equal(new[] { 800, 2000 }, new[] { slider.Minimum, slider.Maximum });
            Assert.Equal(new[] { 800m, 2000m }, new[] { number.Minimum, number.Maximum });

            range = Ui.Field<Label>(form, "lbl_range_30");
            low = Ui.Field<MaskedTextBox>(form, "mask_x_30");
            Ui.Raise(range, "OnDoubleClick", EventArgs.Empty);
            // With the low box left empty, the second double-click applies nothing: the box stays
            // open and trackBar30 keeps its minimum of 500.
            low.Text = "";
            Ui.Raise(range, "OnDoubleClick", EventArgs.Empty);
            Assert.True(low.Enabled);
            Assert.Equal(500, Ui.Field<TrackBar>(form, "trackBar30").Minimum);
        });
    }

    [Fact]
    public void DoubleClickingTheOffsetLabelLocksAndUnlocksTheOffset()
    {
        Ui.Run(form =>
        {
            NumericUpDown offset = Ui.Field<NumericUpDown>(form, "numericUpDown_s0");
            // The offset box starts locked; each double-click on lab_s0 toggles whether the offset
            // of channel 0 can be edited.
            Ui.Raise(Ui.Field<Label>(form, "lab_s0"), "OnDoubleClick", EventArgs.Empty);
            Assert.True(offset.Enabled);
            Ui.Raise(Ui.Field<Label>(form, "lab_s0"), "OnDoubleClick", EventArgs.Empty);
            Assert.False(offset.Enabled);
        });
    }

    [Fact]
    public void CalibrationIsSavedOnceRangesAreSetAndOpenedWithoutSending()
    {
        string file = Path.Combine(Path.GetTempPath(), "calibration-test.xml");
        File.Delete(file);
        try
        {
            Ui.Run(form =>
            {
                Label range = Ui.Field<Label>(form, "lbl_range_7");
                Ui.Raise(range, "OnDoubleClick", EventArgs.Empty);
                Ui.Field<MaskedTextBox>(form, "mask_x_7").Text = "600";
                // While channel 7's limit boxes are still open, saving the calibration is refused
                // with the range-not-set message and no file is written.
                Assert.Equal(new[] { "P值范围还未设置" }, Ui.Answer(() => Ui.Field<Button>(form, "button32").PerformClick(), file));
                Assert.False(File.Exists(file));
                Ui.Raise(range, "OnDoubleClick", EventArgs.Empty);
                Ui.Field<NumericUpDown>(form, "numericUpDown_s7").Value = -15;
                Assert.Equal(new[] { "保存成功！" }, Ui.Answer(() => Ui.Field<Button>(form, "button32").PerformClick(), file));
                var saved = new DataSet();
                saved.ReadXml(file);
                // A calibration row holds the channel, its offset and its low and high limits; the
                // high box already held 2500 when the limits were applied.
                Assert.Equal(new object[] { "7", "-15", "600", "2500" }, saved.Tables[0].Rows[7].ItemArray);

                Ui.Field<Button>(form, "button3").PerformClick();
                Ui.Field<MaskedTextBox>(form, "mask_x_7").Text = "500";
                Ui.Connect(form);
                // Opening the file brings back offset -15 and a low limit of 600 over the 500 just
                // typed. Even while connected, nothing reaches the board within the 300 ms waited
                // below.
                Ui.Answer(() => Ui.Field<Button>(form, "button29").PerformClick(), file);
                Assert.Equal(-15, Ui.Field<NumericUpDown>(form, "numericUpDown_s7").Value);
                Assert.Equal("600", Ui.Field<MaskedTextBox>(form, "mask_x_7").Text);
                System.Threading.Thread.Sleep(300);
                Assert.Equal("", File.ReadAllText(Ui.BoardLog));
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void CalibrationOpenOfNoCalibrationFileChangesNothing()
    {
        string file = Ui.OneStepFile();
        try
        {
            Ui.Run(form =>
            {
                Ui.Answer(() => Ui.Field<Button>(form, "button9").PerformClick(), file);
                Ui.Field<NumericUpDown>(form, "numericUpDown_s2").Value = 9;
                // Opening a calibration file with no file chosen leaves the offset of 9 unchanged.
                Ui.Answer(() => Ui.Field<Button>(form, "button29").PerformClick());
                Assert.Equal(9, Ui.Field<NumericUpDown>(form, "numericUpDown_s2").Value);
                Ui.Connect(form);
                // A step file is no calibration file: its error is shown, and offsets are sent again.
                Assert.Single(Ui.Answer(() => Ui.Field<Button>(form, "button29").PerformClick(), file, 1));
                Ui.Field<NumericUpDown>(form, "numericUpDown_s2").Value = 4;
                // The offset of 4, set after the failed open, must still be sent for channel 2, as
                // position 1504.
                Ui.Logged("#2 p 1504\r\n");
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void LanguageBoxRecaptionsTheWindow()
    {
        Ui.Run(form =>
        {
            ComboBox language = Ui.Field<ComboBox>(form, "comboBox5");
            DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
            var repainted = new List<Rectangle>();
            grid.Invalidated += (sender, e) => repainted.Add(e.InvalidRect);
            // Switching to English must repaint the grid's column-header strip, so that the new
            // header text actually appears.
            language.SelectedItem = "ENGLISH";
            Assert.Contains(repainted, area => area.IntersectsWith(new Rectangle(0, 0, grid.Width, grid.ColumnHeadersHeight)));
            Assert.Equal("Servo Controller", form.Text);
            Assert.Equal("Connect", Ui.Field<Button>(form, "button10").Text);
            Assert.Equal("Sequence", grid.Columns[0].HeaderText);
            // The captions must fit after translation. The first column is at least 10 pixels
            // wider than Sequence, no label is narrower than its preferred width, and checkBox3
            // has 20 pixels to spare. Channel 31's caption ends before its number box, which stays
            // inside panel31.
            Assert.True(grid.Columns[0].Width >= TextRenderer.MeasureText("Sequence", grid.Font).Width + 10, "the column caption is cut");
            Label caption = Ui.Field<Label>(form, "label103");
            NumericUpDown position = Ui.Field<NumericUpDown>(form, "numericUpDown_p31");
            Assert.Equal("No.31Servo", caption.Text);
            foreach (Label label in All(form).OfType<Label>())
            {
                Assert.True(label.Width >= label.PreferredWidth, label.Text + " wraps");
            }
            CheckBox icon = Ui.Field<CheckBox>(form, "checkBox3");
            Assert.True(icon.Width >= TextRenderer.MeasureText(icon.Text, icon.Font).Width + 20, "the check box caption wraps");
            Assert.True(caption.Right <= position.Left && position.Right <= Ui.Field<Panel>(form, "panel31").ClientSize.Width);
            // The ENGLISH field is 1 while English is chosen and returns to 0 with Simplified
            // Chinese. Traditional Chinese sets its own captions for the button and the window.
            Assert.Equal(1, Ui.Field<int>(form, "ENGLISH"));
            language.SelectedItem = "繁体";
            Assert.Equal("連接", Ui.Field<Button>(form, "button10").Text);
            Assert.Equal("舵機控制器", form.Text);
            language.SelectedItem = "简体";
            Assert.Equal("连接", Ui.Field<Button>(form, "button10").Text);
            Assert.Equal("顺序", Ui.Field<DataGridView>(form, "dataGridView1").Columns[0].HeaderText);
            Assert.Equal(0, Ui.Field<int>(form, "ENGLISH"));
        });
    }

    [Fact]
    public void DoubleClickingTheCanvasWithTheCodeSetsItsBackground()
    {
        Ui.Run(form =>
        {
            Panel canvas = Ui.Field<Panel>(form, "panel32");
            var click = new MouseEventArgs(MouseButtons.Left, 2, 850, 500, 0);
            // The same double-click at 850,500 sets no background while textBox1 holds #dy, and
            // sets an 880 by 560 image once it holds #dy#.
            Ui.Field<TextBox>(form, "textBox1").Text = "#dy";
            Ui.Raise(canvas, "OnMouseDoubleClick", click);
            Assert.Null(canvas.BackgroundImage);
            Ui.Field<TextBox>(form, "textBox1").Text = "#dy#";
            Ui.Raise(canvas, "OnMouseDoubleClick", click);
            Assert.Equal(new Size(880, 560), canvas.BackgroundImage.Size);
        });
    }
}
