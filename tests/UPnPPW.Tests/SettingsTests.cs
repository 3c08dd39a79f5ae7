/*
 * Checks the settings file: when missing it is written with defaults, and edited values are read
 * back into fields and controls. A value outside its control's range makes every setting fall back
 * to its defaults. The auto-start flag adds or deletes a value under the current user's Run key.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace UPnPPW.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void MissingIniIsWrittenWithDefaultsAndEditedValuesAreReadBack()
        {
            using (Harness h = new Harness())
            {
                // The file is expected somewhere other than the working directory, at the path the
                // harness exposes as IniFile.
                Assert.False(File.Exists(Path.Combine(h.Directory, "UPnPPW.ini")), "the settings follow the working directory");
                string ini = File.ReadAllText(h.IniFile);
                Assert.Contains("[UPnP Discovery]", ini);
                Assert.Contains("Retries=5", ini);
                Assert.Contains("Auto Update Check=True", ini);

                File.WriteAllText(h.IniFile, ini.Replace("Retries=5", "Retries=7").Replace("Silent Queries=False", "Silent Queries=True"));
                // Rereads the edited file; the field and both controls must then show the new
                // values.
                h.Call("InitializeVars");

                Assert.Equal(7, h.Get<int>("userDefinedDiscoveryRetries"));
                Assert.Equal(7m, h.Get<NumericUpDown>("numericUpDownSettingsUDRetries").Value);
                Assert.True(h.Get<CheckBox>("checkBoxSettingsUISSilentQueries").Checked);
            }
        }

        /// <summary>
        /// In each row at least one of the two values falls outside the range its control accepts.
        /// </summary>
        [Theory]
        [InlineData("Timeout=20", "Refresh Rate=100000")]
        [InlineData("Timeout=1", "Refresh Rate=10")]
        [InlineData("Timeout=20", "Refresh Rate=2")]
        public void AValueOutsideItsBoxResetsEverySettingToTheDefaults(string timeout, string refreshRate)
        {
            string ini = "[UPnP Discovery]\nRetries=9\n" + timeout + "\n[Port Mapping Entries]\nAuto Refresh=True\n" + refreshRate + "\n";
            using (Harness h = new Harness(ini))
            {
                // The file's Retries=9 is discarded along with the bad value, giving 5, and Auto
                // Refresh=True falls back to false.
                Assert.Equal(5, h.Get<int>("userDefinedDiscoveryRetries"));
                Assert.False(h.Get<bool>("userDefinedPMEIsAutoRefresh"));
                // The defaults are also written back to the file, replacing the value that caused
                // the reset.
                Assert.Contains("Refresh Rate=5", File.ReadAllText(h.IniFile));
                Assert.Contains("Retries=5", File.ReadAllText(h.IniFile));
            }
        }

        [Fact]
        public void AutoStartupSetsAndRemovesTheRunEntry()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            using (Harness h = new Harness())
            {
                string exe = typeof(UPnPPW_UI.MainForm).Assembly.Location;
                h.Set("userDefinedMiscAutoStartup", true);
                h.Call("UpdateAutoStartup");
                // Turning the flag on stores the application's assembly path under the value name
                // "UPnP Port Works".
                Assert.Equal(exe, Registry.CurrentUser.OpenSubKey(run).GetValue("UPnP Port Works"));

                h.Set("userDefinedMiscAutoStartup", false);
                h.Call("UpdateAutoStartup");
                // Turning the flag off deletes the value, so GetValue returns null.
                Assert.Null(Registry.CurrentUser.OpenSubKey(run).GetValue("UPnP Port Works"));
            }
        }
    }
}
