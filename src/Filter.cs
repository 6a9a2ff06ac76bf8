/*
 * Edits two keyword lists kept in BlockedData: on load each stored keyword becomes a line in the
 * must-contain or must-not-contain box, and Apply parses both boxes back into those lists and
 * closes the form. The Add To List button appends the captions of checked checkboxes to one box,
 * chosen by GlobalVariables.fltrtyp. The static filter flag records whether either box held any
 * text when Apply ran.
 */
using System;
using System.Windows.Forms;

namespace OutlookNExpress
{
    public partial class FilterForm : Form
    {
        public FilterForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static, so its value outlives the form and is shared by every instance; fltrapply resets
        /// it before deciding.
        /// </summary>
        public static bool filter = false;

        private void FilterForm_Load(object sender, EventArgs e)
        {
            // Each keyword gets a trailing line break, which fltrapply later drops as an empty
            // entry.
            foreach (string item1 in BlockedData.TempEmailMust_List)
                emailword_textBox.Text += item1 + "\r\n";
            foreach (string item2 in BlockedData.TempEmailMustNOT_List)
                emailnotword_textBox.Text += item2 + "\r\n";
        }

        public void fltrapply()
        {
            filter = false;
            // Clearing first makes the boxes replace the stored lists rather than add to them.
            BlockedData.TempEmailMust_List.Clear();
            BlockedData.TempEmailMustNOT_List.Clear();
            // Example: "Foo, Bar\r\nfoo" yields "foo" and "bar" only, since tokens are lowercased
            // before the duplicate check.
            string[] split = new string[] { "\n", "\r", "\r\n", ",", " " };
            string lowercase = "";
            string[] each_email_filterwords = emailword_textBox.Text.Split(split, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in each_email_filterwords)
            {
                lowercase = item.ToLower();
                if (!BlockedData.TempEmailMust_List.Contains(lowercase))
                    BlockedData.TempEmailMust_List.Add(lowercase); //added into blockedlist
            }
            string[] each_email_notfilterwords = emailnotword_textBox.Text.Split(split, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in each_email_notfilterwords)
            {
                lowercase = item.ToLower();
                if (!BlockedData.TempEmailMustNOT_List.Contains(lowercase))
                    BlockedData.TempEmailMustNOT_List.Add(lowercase); //added into blockedlist
            }
            // Set even when both boxes are empty.
            GlobalVariables.FilterApply = true;
            // Tests the raw text, so a box holding only spaces or commas still sets filter to true
            // although both lists end up empty.
            if (emailnotword_textBox.Text == "" && emailword_textBox.Text == "")
            {
                filter = false;
            }
            else
            {
                filter = true;
            }
            this.Close();
        }


        private void ApplyButton_Click(object sender, EventArgs e)
        {
            fltrapply();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any value other than "1" or "2" leaves the form unchanged.
            if (GlobalVariables.fltrtyp == "2") // must not contain
            {
                if (chkmailid.Checked && chkmailid.Enabled)
                {
                    emailnotword_textBox.Text += chkmailid.Text + Environment.NewLine;
                    // Disabling the checkbox stops its caption from being appended again on a
                    // later click.
                    chkmailid.Enabled = false;
                }
                if (chknamofmail.Checked && chknamofmail.Enabled)
                {
                    emailnotword_textBox.Text += chknamofmail.Text + Environment.NewLine;
                    chknamofmail.Enabled = false;
                }
                if (chkdomailofmail.Checked && chkdomailofmail.Enabled)
                {
                    emailnotword_textBox.Text += chkdomailofmail.Text + Environment.NewLine;
                    chkdomailofmail.Enabled = false;
                }
                // Selecting index 0 and then removing the selected tab removes whichever tab is
                // first at that moment.
                tabControl1.SelectedIndex = 0;
                tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            }
            else if (GlobalVariables.fltrtyp == "1") // must contain
            {
                if (chkmailid.Checked && chkmailid.Enabled)
                {
                    emailword_textBox.Text += chkmailid.Text + Environment.NewLine;
                    chkmailid.Enabled = false;
                }
                if (chknamofmail.Checked && chknamofmail.Enabled)
                {
                    emailword_textBox.Text += chknamofmail.Text + Environment.NewLine;
                    chknamofmail.Enabled = false;
                }
                if (chkdomailofmail.Checked && chkdomailofmail.Enabled)
                {
                    emailword_textBox.Text += chkdomailofmail.Text + Environment.NewLine;
                    chkdomailofmail.Enabled = false;
                }
                tabControl1.SelectedIndex = 0;
                tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            }
        }

    }

    /// <summary>
    /// A tree node whose Name holds the ID and whose Text holds the display name, plus a status
    /// flag that is separate from TreeNode.Checked.
    /// </summary>
    class CTreeNode : TreeNode
    {
        public CTreeNode()
        { }
        public CTreeNode(string ID, string Name)
        {
            this.Text = Name;
            this.Name = ID;
        }
        private bool nodecheckstatus = false;
        public bool NodeStatus
        {
            get { return nodecheckstatus; }
            set { nodecheckstatus = value; }
        }
    }
}
