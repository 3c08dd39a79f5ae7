/*
 * Windows helpers for the user interface. They turn launch at logon on and off through the current
 * user's Run registry key, trim the process working set after a full garbage collection, and
 * provide a table panel that draws borders around some cells.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace UPnPPW_UI
{
    class Util
    {
        /// <summary>
        /// Windows starts the programs listed under this per-user key at logon.
        /// </summary>
        private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public static void SetAutoStart(string keyName, string assemblyLocation)
        {
            // CreateSubKey opens the key, or creates it if absent, so setting autostart works on a
            // fresh profile.
            RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RUN_LOCATION);
            runKey.SetValue(keyName, assemblyLocation);
            runKey.Close();
        }

        public static bool IsAutoStartEnabled(string keyName, string assemblyLocation)
        {
            RegistryKey runKey = Registry.CurrentUser.OpenSubKey(RUN_LOCATION);
            if (runKey == null)
            {
                return false;
            }

            string value = (string)runKey.GetValue(keyName);
            runKey.Close();
            if (value == null)
            {
                return false;
            }

            // True only when the stored path matches exactly, so a moved executable reads as not
            // enabled.
            return (value == assemblyLocation);
        }

        public static void UnSetAutoStart(string keyName)
        {
            RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RUN_LOCATION);
            // DeleteValue throws if no value with that name exists.
            runKey.DeleteValue(keyName);
            runKey.Close();
        }
    }

    class MemoryManagement
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);
        public static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Passing -1 for both sizes asks Windows to trim the process working set. This runs
            // only on NT-family platforms.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
    class CustomTableLayoutPanel : TableLayoutPanel
    {
        protected override void OnCellPaint(TableLayoutCellPaintEventArgs e)
        {
            base.OnCellPaint(e);

            Control control = this.GetControlFromPosition(e.Column, e.Row);
            // This groups as (control present and row 2) or row 1. Every row 1 cell gets a border,
            // and row 2 cells only when they hold a control.
            if ( (control != null) && (e.Row == 2) || (e.Row == 1) )
            {
                Graphics g = e.Graphics;
                using (Pen pen = new Pen(System.Drawing.Color.FromArgb(107, 144, 218)))
                    g.DrawRectangle(pen, e.CellBounds.Location.X,
                        e.CellBounds.Location.Y, e.CellBounds.Width, e.CellBounds.Height);
            }
        }
    }
}
