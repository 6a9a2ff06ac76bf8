using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace OutlookNExpress
{
    public partial class loginForm : Form
    {
        public loginForm()
        {
            InitializeComponent();
        }

        private void loginForm_Load(object sender, EventArgs e)
        {
            AddFileNodes("Mail Stores", DBXFiles.GetStoreFolder());
            AddFileNodes("Address Books", DBXFiles.GetStoreAddressBooks());
        }

        // One CTreeNode per file under a root node: the full path is its ID, the file name its Name
        private void AddFileNodes(string rootText, List<string> files)
        {
            TreeNode root = treeView1.Nodes.Add(rootText);
            foreach (string file in files)
                root.Nodes.Add(new CTreeNode(file, Path.GetFileName(file)));
            root.Expand();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // "1" must contain, "2" must NOT contain: the values that FilterForm.button1_Click reads
            GlobalVariables.fltrtyp = sender == btnMustContain ? "1" : "2";
            string email = txtEmailID.Text.Trim();
            using (FilterForm frm = new FilterForm())
            {
                // Mono leaves hidden the page that takes the place of a removed one
                frm.tabControl1.ControlRemoved += delegate { frm.tabControl1.SelectedTab.Show(); };
                if (email == "")
                {
                    // No address: the dialog opens on "Add Multiple to Filter"
                    frm.tabControl1.TabPages.RemoveAt(0);
                }
                else
                {
                    string[] parts = email.Split('@');
                    frm.chkmailid.Text = email;
                    frm.chknamofmail.Text = parts[0];
                    frm.chkdomailofmail.Text = parts[parts.Length - 1];
                }
                frm.ShowDialog(this);
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            using (buyFrm frm = new buyFrm(this))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
