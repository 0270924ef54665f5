/*
 * Runs the main window until it closes, on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace DownloadReplay
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
