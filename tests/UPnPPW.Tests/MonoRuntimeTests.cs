/*
 * Each test builds a fresh Harness, whose optional ini text sets the form's options, and drives
 * MainForm through private methods and fields reached by name. The first test also talks to the
 * router directly through UPnPNat. The tests that connect call Harness.RequireNamespace first,
 * directly or through Harness.Connect.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using UPnPNatControl;
using Xunit;

namespace UPnPPW.Tests
{
    /// <summary>
    /// Jobs that failed at run time under Mono.
    /// </summary>
    public class MonoRuntimeTests
    {
        [Fact]
        public void RouterAndFeedKeepAnsweringAfterEarlierResponses()
        {
            UPnPNat nat = RouterTests.Discover();
            nat.GetRouterDetails();
            for (int i = 0; i < 3; i++)
                nat.GetPortMappingEntries();
            // After the three rounds of entries, the router must still give the expected external
            // address, and UPnPNat must report no error.
            Assert.Equal(RouterTests.ExternalIP, nat.GetExternalIP());
            Assert.Equal(0, nat.GetLastErrorValue());

            using (Harness h = new Harness())
            {
                // Three update checks in a row; the field must then hold the version read from the
                // feed.
                for (int i = 0; i < 3; i++)
                    h.Call("GetUpdateFeed");
                Assert.Equal("3.1D", h.Get<string>("webFeedDefinedProductVersionString"));
            }
        }

        [Fact]
        public void AutoDiscoverConnectsAtLaunch()
        {
            Harness.RequireNamespace();
            // With Auto Discover=True the form is expected to connect on its own once shown,
            // within WaitFor's default of 20 seconds.
            string ini = "[UPnP Discovery]\nRetries=1\nTimeout=5\n[Port Mapping Entries]\nAuto Refresh=False\nRefresh Rate=5\n" +
                         "[UI Settings]\nSilent Queries=True\nMinimize To Tray=False\nMinimize To Tray On Launch=False\nShow Balloon Notifications In Tray=False\n" +
                         "[Misc Settings]\nAuto Discover=True\nAuto Startup=False\nAuto Update Check=False\n";
            using (Harness h = new Harness(ini))
            {
                h.Form.Show();
                Assert.True(h.WaitFor(() => h.Get<ToolStripStatusLabel>("toolStripStatusLabel").Text == " Status:  Connected"));
            }
        }

        [Fact]
        public void VisitUsStartsTheRegisteredBrowserWithTheVendorUrl()
        {
            using (Harness h = new Harness())
            using (RegistryKey command = Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command"))
            {
                object previous = command.GetValue(null);
                // The script writes its first argument to opened.txt, so the test can read back
                // which URL the click handed to the browser.
                string browser = Path.Combine(h.Directory, "browser.sh");
                string opened = Path.Combine(h.Directory, "opened.txt");
                File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
                Process.Start("chmod", "+x " + browser).WaitForExit();
                // The default value of the http open command now runs the script with the URL as
                // "%1"; previous holds the old value, which the finally block puts back.
                command.SetValue(null, "\"" + browser + "\" \"%1\"");
                try
                {
                    h.Call("toolStripButtonAboutVisitUs_Click", null, EventArgs.Empty);
                    // echo ends the line with a newline, so the expected text ends in "\n".
                    Assert.True(h.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened) == "http://www.portworks-vendor.example/\n", 10000));
                }
                finally
                {
                    // With no earlier default value, the value is deleted instead; false keeps
                    // DeleteValue from throwing if it is already gone.
                    if (previous == null)
                        command.DeleteValue("", false);
                    else
                        command.SetValue(null, previous);
                }
            }
        }

        [Fact]
        public void AMessageEnablesTheMessagesToolbar()
        {
            using (Harness h = new Harness())
            {
                // The form is never shown here; one message alone must enable all three toolbar
                // buttons.
                h.Call("SendStatusToDisplayView", "UPnP Test", "Shown");
                Assert.True(h.Get<ToolStripButton>("toolStripButtonMessagesCopy").Enabled);
                Assert.True(h.Get<ToolStripButton>("toolStripButtonMessagesClear").Enabled);
                Assert.True(h.Get<ToolStripButton>("toolStripButtonMessagesLogToFile").Enabled);
            }
        }

        [Fact]
        public void UpdateCheckAnswersAfterAutoRefreshTicks()
        {
            string ini = "[UPnP Discovery]\nRetries=1\nTimeout=5\n[Port Mapping Entries]\nAuto Refresh=True\nRefresh Rate=5\n" +
                         "[UI Settings]\nSilent Queries=True\nMinimize To Tray=False\nMinimize To Tray On Launch=False\nShow Balloon Notifications In Tray=False\n" +
                         "[Misc Settings]\nAuto Discover=False\nAuto Startup=False\nAuto Update Check=False\n";
            using (Harness h = new Harness(ini))
            {
                h.Connect();
                System.Timers.Timer timer = h.Get<System.Timers.Timer>("timerAutoRefresh");
                // At 200 ms the timer fires about 15 times during the 3 seconds below.
                timer.Interval = 200;
                // A condition that never holds makes WaitFor simply pump messages for the full 3
                // seconds.
                h.WaitFor(() => false, 3000);
                timer.Stop();
                // The check runs on a background thread, so a hang fails Join after 10 seconds
                // instead of blocking the test run, and the thread does not keep the process
                // alive.
                Thread check = new Thread(() => h.Call("GetUpdateFeed")) { IsBackground = true };
                check.Start();
                Assert.True(check.Join(10000), "the update check did not answer");
            }
        }

        [Fact]
        public void MessagesCopyAllPutsTheLogOnTheClipboard()
        {
            using (Harness h = new Harness())
            {
                h.Form.Show();
                h.Call("SendStatusToDisplayView", "UPnP Test", "Shown");
                h.Call("toolStripMenuItemMessagesCopyAll_Click", null, EventArgs.Empty);
                Assert.Contains("UPnP Test", Clipboard.GetText());
            }
        }
    }
}
