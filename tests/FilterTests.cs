/*
 * Checks the keyword filter dialog that the main window's two buttons open. Filter types an
 * address into txtEmailID and clicks a button. That click opens FilterForm with ShowDialog, so
 * UI.OnForm's timer runs the test's action inside the modal loop, and the action must close the
 * dialog for the click to return. The keyword lists and FilterForm.filter are static, so Dispose
 * empties the lists after each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OutlookNExpress.Tests
{
    public class FilterTests : IDisposable
    {
        readonly loginForm main = UI.MainWindow();

        public void Dispose()
        {
            main.Dispose();
            BlockedData.TempEmailMust_List.Clear();
            BlockedData.TempEmailMustNOT_List.Clear();
        }

        // Types the address in the main window, clicks its button and runs act on the filter dialog
        void Filter(string button, string email, Action<FilterForm> act)
        {
            UI.Find<TextBox>(main, "txtEmailID").Text = email;
            UI.OnForm(f => f is FilterForm, f => act((FilterForm)f), UI.Find<Button>(main, button).PerformClick);
        }

        [Fact]
        public void ApplyKeepsKeywordsOnMultiplePage()
        {
            // An empty address makes btnFilter_Click remove the first page, which leaves only the
            // multiple page.
            Filter("btnMustContain", "", f =>
            {
                Assert.Equal(new[] { "Add Multiple to Filter" }, f.tabControl1.TabPages.Cast<TabPage>().Select(p => p.Text));
                // "Foo, bar\r\nfoo" is expected to become foo and bar: the text is lowercased,
                // split on commas, spaces and line breaks, and the repeated foo is dropped. "Spam
                // Offer" splits on its space.
                f.emailword_textBox.Text = "Foo, bar\r\nfoo";
                f.emailnotword_textBox.Text = "Spam Offer";
                UI.Find<Button>(f, "ApplyButton").PerformClick();
            });
            Assert.Equal(new[] { "foo", "bar" }, BlockedData.TempEmailMust_List);
            Assert.Equal(new[] { "spam", "offer" }, BlockedData.TempEmailMustNOT_List);
            Assert.True(FilterForm.filter);

            // Reopened, the dialog shows the kept keywords; both boxes emptied, Apply turns the filter off
            Filter("btnMustNotContain", "", f =>
            {
                // Each kept keyword comes back on its own line, each one ending in \r\n.
                Assert.Equal("foo\r\nbar\r\n", f.emailword_textBox.Text);
                Assert.Equal("spam\r\noffer\r\n", f.emailnotword_textBox.Text);
                f.emailword_textBox.Text = f.emailnotword_textBox.Text = "";
                UI.Find<Button>(f, "ApplyButton").PerformClick();
            });
            Assert.Empty(BlockedData.TempEmailMust_List);
            Assert.Empty(BlockedData.TempEmailMustNOT_List);
            Assert.False(FilterForm.filter);
        }

        /// <summary>
        /// Each button sets fltrtyp to "1" or "2", and that value chooses which box button1 fills.
        /// </summary>
        [Theory]
        [InlineData("btnMustContain", "emailword_textBox", "emailnotword_textBox")]
        [InlineData("btnMustNotContain", "emailnotword_textBox", "emailword_textBox")]
        public void AddToListFromEachButton(string button, string box, string otherBox)
        {
            Filter(button, "john@example.com", f =>
            {
                Assert.Equal(new[] { "john@example.com", "john", "example.com" }, new[] { f.chkmailid.Text, f.chknamofmail.Text, f.chkdomailofmail.Text });
                f.chkmailid.Checked = f.chkdomailofmail.Checked = true;
                f.button1.PerformClick();
                // Only the two checked items are added, in checkbox order, each followed by a new
                // line.
                Assert.Equal("john@example.com" + Environment.NewLine + "example.com" + Environment.NewLine, UI.Find<TextBox>(f, box).Text);
                Assert.Equal("", UI.Find<TextBox>(f, otherBox).Text);
                // The individual page is gone and the multiple page shows in its place
                Assert.Equal("Add Multiple to Filter", f.tabControl1.SelectedTab.Text);
                Assert.Single(f.tabControl1.TabPages);
                // Visible holds because of the ControlRemoved handler that loginForm attaches
                // before the dialog opens.
                Assert.True(f.tabControl1.SelectedTab.Visible);
                // Closing ends ShowDialog, so the button click, and with it OnForm, can return.
                f.Close();
            });
        }
    }
}
