using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the registry, the static lists and the message loop
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookNExpress.Tests
{
    // Drives the program's forms as a user does
    internal static class UI
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static loginForm MainWindow()
        {
            loginForm main = new loginForm();
            main.Show();
            return main;
        }

        // Runs open, then act on the first visible form that match accepts, pumping events until then
        public static void OnForm(Func<Form, bool> match, Action<Form> act, Action open)
        {
            bool done = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                act(form);
                done = true;
            };
            timer.Start();
            open();
            Stopwatch watch = Stopwatch.StartNew();
            while (!done && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            timer.Dispose();
            Assert.True(done, "the form did not open");
        }

        // The text of the message box that open leads to; the box is closed
        public static string Message(Action open)
        {
            string text = null;
            OnForm(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }, open);
            return text;
        }
    }
}
