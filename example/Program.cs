/*
 * Shows the About dialog the way the host program does: with the host's icon, as a modal dialog.
 */
using System;
using System.Drawing;

namespace ValriRio.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            new AboutForm(SystemIcons.Application).ShowDialog();
        }
    }
}
