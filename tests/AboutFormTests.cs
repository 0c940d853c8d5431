/*
 * Runs xUnit tests that show AboutForm without blocking and then check three things: which icon it
 * uses, what a link click does, and how the form closes. The link test changes the process-wide
 * PATH and creates a temporary folder, and its finally block undoes both. The closing test shows
 * two forms side by side so that closing one cannot mask the other.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ValriRio.Tests
{
    public class AboutFormTests
    {
        /// <summary>
        /// Show, unlike ShowDialog, returns at once, so the test keeps control while the form's
        /// handle and controls exist.
        /// </summary>
        private static AboutForm Shown(Icon icon)
        {
            AboutForm form = new AboutForm(icon);
            form.Show();
            return form;
        }

        [Fact]
        public void ShowsTheGivenIconAndKeepsTheDefaultForNull()
        {
            // A fresh Form's icon is the reference that Assert.Same compares against, so passing
            // null must leave that very instance in place.
            Icon defaultIcon = new Form().Icon;
            using (AboutForm withIcon = Shown(SystemIcons.Information))
            using (AboutForm withNull = Shown(null))
            {
                Assert.Same(SystemIcons.Information, withIcon.Icon);
                Assert.Same(defaultIcon, withNull.Icon);
            }
        }

        // Mono runs an executable named after the address in place of a browser, so one written
        // at <folder>/https:/lumen-computing.example, with that folder first on PATH, stands in.
        [Fact]
        public void LinkClickHandsTheAddressToTheBrowserAndStaysOpen()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string record = Path.Combine(folder, "opened");
            string browser = Path.Combine(folder, "https:", "lumen-computing.example");
            Directory.CreateDirectory(Path.GetDirectoryName(browser));
            // The script only creates the record file, so the file's existence proves that the
            // script ran.
            File.WriteAllText(browser, "#!/bin/sh\ntouch '" + record + "'\n");
            // Waiting for chmod makes the script executable before any click happens.
            Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first means it is searched before any other directory on PATH.
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            try
            {
                using (AboutForm form = Shown(null))
                {
                    LinkLabel link = form.Controls.OfType<LinkLabel>().Single();
                    // OnLinkClicked is protected, so reflection is needed to raise a click on the
                    // form's single link.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    // The launch finishes asynchronously, so this polls at most 50 times at 100
                    // ms, about five seconds.
                    for (int i = 0; i < 50 && !File.Exists(record); i++) Thread.Sleep(100);
                    Assert.True(File.Exists(record));
                    Assert.True(form.Visible);
                }
            }
            finally
            {
                // PATH belongs to the whole process, so it is restored even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void OkButtonAndEnterCloseTheDialog()
        {
            using (AboutForm clicked = Shown(null))
            using (AboutForm entered = Shown(null))
            {
                bool clickedClosed = false, enteredClosed = false;
                clicked.FormClosed += delegate { clickedClosed = true; };
                entered.FormClosed += delegate { enteredClosed = true; };

                clicked.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                // Enter goes through PreProcessMessage, so the form's key handling, not a button
                // click, must close this form.
                Message enter = Message.Create(entered.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.Enter, IntPtr.Zero);
                entered.PreProcessMessage(ref enter);

                Assert.True(clickedClosed);
                Assert.True(enteredClosed);
            }
        }
    }
}
