/*
 * Drives the buyFrm activation dialog through the UI helpers and checks the message each Activate
 * click shows. Each test builds a fresh main window to own the dialog. Dispose closes that window
 * and deletes the saved "User Info" key, so one test's values don't reach the next. One test
 * starts a Python script from the stubs folder as the licence server at the configured address.
 * Another expects the connection message when nothing is listening there, and the rest check field
 * validation and the prefill from the registry.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace OutlookNExpress.Tests
{
    public class ActivationTests : IDisposable
    {
        // A code of the accepted length that holds '-'
        const string Code = "ABCDE-FGHIJ-KLMNO-PQRST";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own shown main window.
        /// </summary>
        readonly loginForm main = UI.MainWindow();

        public void Dispose()
        {
            main.Dispose();
            // The false argument makes the delete a no-op when no test wrote the key.
            using (RegistryKey key = GlobalRegistry.OpenRegistry())
                key.DeleteSubKeyTree("User Info", false);
        }

        // Opens buyFrm for the main window; Dispose, never Close: closing it while EvaluateON is false ends the process
        buyFrm Open()
        {
            buyFrm form = new buyFrm(main);
            form.Show();
            return form;
        }

        // Fills in the dialog, clicks Activate and returns the message shown
        string Activate(string name, string email, string code)
        {
            using (buyFrm form = Open())
            {
                UI.Find<TextBox>(form, "txt_name").Text = name;
                UI.Find<TextBox>(form, "txt_email").Text = email;
                UI.Find<TextBox>(form, "ActivationcodetextBox").Text = code;
                // UI.Message clicks Activate, waits for the message box, reads its text and closes
                // it. The using block then disposes the dialog.
                return UI.Message(UI.Find<Button>(form, "btnActivation").PerformClick);
            }
        }

        [Fact]
        public void StandInRefusesKey()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one parent folder at a time from the test output folder until it reaches one
            // that holds "stubs".
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            using (Process server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "licence_server.py")) { UseShellExecute = false }))
            {
                try
                {
                    Uri url = new Uri(WebFunctionClass.ServerURL);
                    // Polls up to 100 times, 100 ms apart (about 10 seconds), until the server
                    // accepts a TCP connection. The test goes on whether or not it ever does.
                    for (int i = 0; i < 100 && !Listening(url); i++)
                        Thread.Sleep(100);
                    Assert.Equal("The activation key you entered is not valid.", Activate("Jane", "jane@example.com", Code));
                    Assert.False(GlobalVariables.IsRegistered);
                }
                finally
                {
                    // Kill sits in finally so the server process stops even when an assertion
                    // throws.
                    server.Kill();
                }
            }
        }

        static bool Listening(Uri url)
        {
            try
            {
                // The TcpClient constructor connects at once, and a refused connection throws
                // SocketException.
                using (new TcpClient(url.Host, url.Port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void NoServerAsksForConnection()
        {
            // Nothing is started at ServerURL here, so the dialog is expected to report the
            // connection message.
            Assert.Equal("Please check your internet connection and try again.", Activate("Jane", "jane@example.com", Code));
        }

        [Fact]
        public void FieldsChecked()
        {
            Assert.Equal("Please enter your name.", Activate(" ", "jane@example.com", Code));
            Assert.Equal("Entered email is not correct.", Activate("Jane", "jane@example", Code));
            // Both codes are expected to fail. The first holds '-' but has only 11 characters; the
            // second has the full 23 characters but no '-'.
            Assert.Equal("Please enter valid activation code.", Activate("Jane", "jane@example.com", "ABCDE-FGHIJ"));
            Assert.Equal("Please enter valid activation code.", Activate("Jane", "jane@example.com", "ABCDEFGHIJKLMNOPQRSTUVW"));
        }

        [Fact]
        public void SavedUserInfoShown()
        {
            // The fname and email values under "User Info" are what the dialog is expected to load
            // into txt_name and txt_email when it opens.
            using (RegistryKey key = GlobalRegistry.OpenRegistry().CreateSubKey("User Info"))
            {
                key.SetValue("fname", "Jane");
                key.SetValue("email", "jane@example.com");
            }
            using (buyFrm form = Open())
            {
                Assert.Equal("Jane", UI.Find<TextBox>(form, "txt_name").Text);
                Assert.Equal("jane@example.com", UI.Find<TextBox>(form, "txt_email").Text);
            }
        }
    }
}
