/*
 * Checks which files the main window's tree lists under Mail Stores (root 0) and Address Books
 * (root 1). Each test writes Outlook Express identity keys or values under Software\Microsoft\WAB
 * in HKEY_CURRENT_USER, all pointing into a new temporary folder. Shown opens a main window and
 * keeps only the nodes under that folder, so other entries on the machine don't count. Dispose
 * removes those keys, the values and the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace OutlookNExpress.Tests
{
    public class StoreTests : IDisposable
    {
        const string Identity = "Identities\\{OutlookNExpress-Tests}";
        const string Other = "Identities\\{OutlookNExpress-Tests-Other}";
        const string WAB = "Software\\Microsoft\\WAB";
        /// <summary>
        /// Path.GetRandomFileName gives each test its own folder, and its full path is the prefix
        /// that Shown filters node names by.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            // The false argument skips keys that a test never made.
            Registry.CurrentUser.DeleteSubKeyTree(Identity, false);
            Registry.CurrentUser.DeleteSubKeyTree(Other, false);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(WAB, true))
            {
                // OpenSubKey returns null when the WAB key was never made.
                if (key != null)
                {
                    key.DeleteValue("OutlookNExpress-Tests-Book", false);
                    key.DeleteValue("OutlookNExpress-Tests-Other", false);
                }
            }
            Directory.Delete(dir, true);
        }

        // What the main window's tree shows under root node i for the files in dir
        string[] Shown(int root)
        {
            using (loginForm main = UI.MainWindow())
            {
                TreeNodeCollection nodes = UI.Find<TreeView>(main, "treeView1").Nodes[root].Nodes;
                Assert.All(nodes.Cast<TreeNode>(), n => Assert.IsType<CTreeNode>(n));
                // The texts are sorted, so the order in which the tree adds files doesn't matter.
                return nodes.Cast<TreeNode>().Where(n => n.Name.StartsWith(dir)).Select(n => n.Text).OrderBy(t => t).ToArray();
            }
        }

        [Fact]
        public void MailStoresOfIdentityShown()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Identity + "\\Software\\Microsoft\\Outlook Express\\5.0"))
                key.SetValue("Store Root", dir);
            foreach (string name in new[] { "Inbox", "Sent Items", "Folders", "Offline", "Pop3uidl" })
                File.WriteAllText(Path.Combine(dir, name + ".dbx"), "");
            // Five .dbx files are written but only two are expected to show: Folders, Offline and
            // Pop3uidl are left out.
            Assert.Equal(new[] { "Inbox.dbx", "Sent Items.dbx" }, Shown(0));
        }

        [Fact]
        public void MailStoresShownPastIdentitiesWithoutThem()
        {
            // Of the two identities, the one listed first has no Outlook Express key
            Registry.CurrentUser.CreateSubKey(Identity).Close();
            Registry.CurrentUser.CreateSubKey(Other).Close();
            string last;
            // Both test identities start with the prefix. Last takes whichever one the registry
            // lists second, so the test doesn't rest on how the names sort.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Identities"))
                last = key.GetSubKeyNames().Last(n => n.StartsWith("{OutlookNExpress-Tests", StringComparison.OrdinalIgnoreCase));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Identities\\" + last + "\\Software\\Microsoft\\Outlook Express\\5.0"))
                key.SetValue("Store Root", dir);
            File.WriteAllText(Path.Combine(dir, "Inbox.dbx"), "");
            // Inbox showing means the lookup goes past the identity that lacks a key.
            Assert.Equal(new[] { "Inbox.dbx" }, Shown(0));
        }

        [Fact]
        public void AddressBooksShown()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(WAB))
            {
                key.SetValue("OutlookNExpress-Tests-Book", Path.Combine(dir, "Main.wab"));
                // Neither file is written, so the tree is expected to list from the value's path
                // alone, keeping Main.wab and not Main.txt.
                key.SetValue("OutlookNExpress-Tests-Other", Path.Combine(dir, "Main.txt"));
            }
            Assert.Equal(new[] { "Main.wab" }, Shown(1));
        }
    }
}
