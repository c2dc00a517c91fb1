using BelveLia.Forms.Components;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using StatusBar = BelveLia.Forms.Components.StatusBar;

namespace BelveLia.Tests
{
    public class FormsComponentsTests
    {
        private static Control Find(Control parent, string name) => parent.Controls.Find(name, true)[0];

        [Fact]
        public void StatusBarColoursEachStatus()
        {
            var bar = new StatusBar();
            Control panel = Find(bar, "pnlStatus");
            Control icon = Find(bar, "pctbStatusIcon");

            bar.ShowMessage(StatusEnum.Error, "boom");
            Assert.Equal(Color.Red, panel.BackColor);
            Assert.Equal("boom", bar.Text);
            // Statuses with an icon give it a width of 40.
            Assert.Equal(40, icon.Width);
            bar.ShowMessage(StatusEnum.Warning, "w");
            Assert.Equal(Color.Orange, panel.BackColor);
            bar.ShowMessage(StatusEnum.Information, "i");
            Assert.Equal(Color.Blue, panel.BackColor);
            bar.ShowMessage(StatusEnum.Normal, "n");
            Assert.Equal(Color.Black, panel.BackColor);
            // Normal collapses the icon to width 0 and clears its image; Success restores both.
            Assert.Equal(0, icon.Width);
            Assert.Null(((PictureBox)icon).BackgroundImage);
            bar.ShowMessage(StatusEnum.Success, "s");
            Assert.Equal(40, icon.Width);
            Assert.NotNull(((PictureBox)icon).BackgroundImage);
        }

        [Fact]
        public void TitleBarHidesOnlyTheButtonsSetFalse()
        {
            using (var form = new BorderlessFormBase())
            {
                // Only the buttons set to False are hidden; Maximized keeps its default.
                var bar = new TitleBar { Title = "T", Minimizable = BoolEnum.False, Closable = BoolEnum.False };
                form.Controls.Add(bar);
                form.Show();
                // Lets the form handle pending messages so the visibility set on load applies.
                Application.DoEvents();
                Assert.False(Find(bar, "pnlMinimized").Visible);
                Assert.True(Find(bar, "pnlMaximized").Visible);
                Assert.False(Find(bar, "pnlClose").Visible);
                // ShowClosable also sets Closable back to True.
                bar.ShowClosable();
                Assert.True(Find(bar, "pnlClose").Visible);
                Assert.Equal(BoolEnum.True, bar.Closable);
                form.Close();
            }
        }

        [Fact]
        public void TabButtonUserCountClampsAndRaisesOnChange()
        {
            var tab = new TabButton();
            int raised = 0;
            tab.PropertyChanged += (s, e) => raised++;
            // Of the two writes only one raises: -5 is clamped to 0, the value already set, so it
            // counts as no change.
            tab.UserCount = 0;
            tab.UserCount = -5;
            Assert.Equal(0, tab.UserCount);
            Assert.Equal(1, raised);
            tab.UserCount = 3;
            Assert.Equal(2, raised);
        }

        [Fact]
        public void PlaceholderTextboxNeverReturnsItsPlaceholder()
        {
            var box = new PlaceholderTextbox { Text = "designer text" };
            // A placeholder equal to the current text turns that text into the placeholder, so
            // Text reads as empty.
            box.TextPlaceholder = "designer text";
            Assert.Equal(string.Empty, box.Text);
            box.TextPlaceholder = "Email";
            Assert.Equal(string.Empty, box.Text);
            box.Text = "me@example.org";
            Assert.Equal("me@example.org", box.Text);
        }
    }
}
