/*
 * Checks the window's starting state: its channel cards, channel list and selectors. It also
 * checks the layout list, which must pick up a file written into the program's folder before the
 * window opens.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void WindowOpensWithAllCardsAndTools()
    {
        string layout = Ui.ProgramFile("start-test.rob");
        File.WriteAllText(layout, "<NewDataSet />");
        try
        {
            Ui.Run(form =>
            {
                Panel canvas = Ui.Field<Panel>(form, "panel32");
                for (int n = 0; n < 32; n++)
                {
                    Panel card = Ui.Field<Panel>(form, "panel" + n);
                    Assert.Same(canvas, card.Parent);
                    Assert.True(card.Visible);
                    // Cards sit seven to a row, 124 px apart across and 85 px down, starting at 3
                    // px. Card 9 is at (251, 88).
                    Assert.Equal(new Point(3 + 124 * (n % 7), 3 + 85 * (n / 7)), card.Location);
                }
                CheckedListBox channels = Ui.Field<CheckedListBox>(form, "checkedListBox1");
                Assert.Equal(32, channels.CheckedItems.Count);
                Assert.Equal("简体", Ui.Field<ComboBox>(form, "comboBox5").SelectedItem);
                ComboBox groups = Ui.Field<ComboBox>(form, "comboBox2");
                Assert.Equal(128, groups.Items.Count);
                Assert.Equal(127, groups.Items[127]);
                ComboBox layouts = Ui.Field<ComboBox>(form, "comboBox4");
                Assert.Equal("-选择-", layouts.Items[0]);
                Assert.Contains("start-test.rob", layouts.Items.Cast<object>());
            });
        }
        finally
        {
            // The file is deleted even when an assertion fails, so later windows don't list it.
            File.Delete(layout);
        }
    }
}
