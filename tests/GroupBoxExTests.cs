/*
 * xUnit facts for GroupBoxEx: inputs are trimmed and blanks dropped, each kept item becomes a
 * RadioButton in Controls order, a click or SelectedIndex (even set before Items) checks one
 * button, and resizing relays the buttons out.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace melnolin.Control
{
    public class GroupBoxExTests
    {
        private static RadioButton Button(GroupBoxEx box, int i)
        {
            return (RadioButton)box.Controls[i];
        }

        [Fact]
        public void ItemsBecomeTrimmedButtonsWithTheFirstChecked()
        {
            GroupBoxEx box = new GroupBoxEx();
            box.Items = null;
            Assert.Null(box.Items);
            box.Items = new string[] { "  Apple ", "", "Banana", "   " };
            // Padding is trimmed and empty or all-space entries vanish, so four inputs leave two
            // items.
            Assert.Equal(new string[] { "Apple", "Banana" }, box.Items);
            Assert.Equal(box.Items, box.Controls.Cast<RadioButton>().Select(b => b.Text));
            Assert.True(Button(box, 0).Checked);
            Assert.False(Button(box, 1).Checked);
            box.Items = new string[] { " " };
            Assert.Empty(box.Controls);
        }

        [Fact]
        public void ClickSelectsPositionInTrimmedList()
        {
            GroupBoxEx box = new GroupBoxEx();
            box.Items = new string[] { "Apple", " ", "Banana" };
            // Button 1 is Banana because the blank entry made no button, so the index counts
            // trimmed items.
            Button(box, 1).PerformClick();
            Assert.Equal(1, box.SelectedIndex);
            Assert.False(Button(box, 0).Checked);
        }

        [Fact]
        public void SelectedIndexSetBeforeItemsPicksCheckedButton()
        {
            GroupBoxEx box = new GroupBoxEx();
            // The index is held while there are no items and applied once buttons are built.
            box.SelectedIndex = 2;
            box.Items = new string[] { "A", "B", "C" };
            Assert.True(Button(box, 2).Checked);
            Assert.False(Button(box, 0).Checked);
            box.SelectedIndex = 1;
            Assert.True(Button(box, 1).Checked);
            Assert.False(Button(box, 2).Checked);
            // Index 1 has no button in a one-item list, and the test expects the first to be
            // checked.
            box.Items = new string[] { "D" };
            Assert.True(Button(box, 0).Checked);
        }

        [Fact]
        public void ResizeSpreadsButtonsOverNewSize()
        {
            GroupBoxEx box = new GroupBoxEx();
            box.Size = new Size(200, 120);
            box.Items = new string[] { "A", "B", "C", "D" };
            int height = box.Font.Height + 4;
            // Expected tops fit 20 plus index times (height − 20) / 4: 25 steps give 45, 50 steps
            // give 70 and 170; width is box width minus 30.
            Assert.Equal(new Rectangle(20, 45, 170, height), Button(box, 1).Bounds);
            box.Size = new Size(300, 220);
            Assert.Equal(new Rectangle(20, 70, 270, height), Button(box, 1).Bounds);
            Assert.Equal(new Rectangle(20, 170, 270, height), Button(box, 3).Bounds);
        }
    }
}
