/*
 * Entry point that allows one running copy through a named global mutex. It then runs MainForm
 * while holding the mutex.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace UPnPPW_UI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (Mutex mutex = new Mutex(false, "Global\\Sample Software - UPnP Port Works"))
            {
                // A zero wait only tests the mutex. If another process holds it, this one shows a
                // notice and exits.
                if (!mutex.WaitOne(0, false))
                {
                    MessageBox.Show("An instance of UPnP Port Works is already running.", "UPnP Port Works - Notification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                GC.Collect();
                Application.Run(new MainForm());
            }
        }
    }
}
