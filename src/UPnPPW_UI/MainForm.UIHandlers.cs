/*
 * Handles the main window's events for a UPnP port-mapping tool: exporting, importing and copying
 * port mapping rows, the message log view, the tray icon, browser links and the settings tab.
 * Settings are held in three places kept in step: the userDefined fields, the settings controls,
 * and an INI file beside the executable. InitializeVars reads the file into the fields and then
 * the controls, Apply copies the controls into the fields and the file, and InitializeDefaultVars
 * writes defaults to all three. Every settings change handler here calls
 * ApplicationSettingsChanged, and each path that loads or applies settings disables Apply and
 * Discard at its end, after any such handler has run. Auto refresh comes from a
 * System.Timers.Timer whose Elapsed handler rebuilds the mapping list through a QueryWindow.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using UPnPNatControl;
using Microsoft.Win32;

namespace UPnPPW_UI
{
	public partial class MainForm : Form
	{
		#region UI Handlers

			/* Port Mapping Entries Management */
			private void toolStripButtonManagementExportList_Click(object sender, EventArgs e)
			{
				// Nothing happens, not even the dialog, when IsGridViewOK reports false.
				if (!IsGridViewOK()) return;
				
				// The same save dialog is also used to write the message log as .log, so its
				// extension and filter are set again before each use; otherwise they would keep
				// the values from its last use.
				this.saveFileDialogLogFile.DefaultExt = "pml";
				this.saveFileDialogLogFile.Filter = "Port Mapping List (*.pml)|*.pml";

				if (this.saveFileDialogLogFile.ShowDialog() == DialogResult.OK)
				{
					// Exports pMEntries, the list last stored by AutoRefreshUpdate or elsewhere,
					// not the grid's visible rows. The success message follows whenever this call
					// returns without throwing.
					ExportPortMappingEntries(pMEntries, this.saveFileDialogLogFile.FileName);

					MessageBox.Show
					(
						"The specified port mapping entries list has been successfully exported.",
						"UPnP Port Works - Notification",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
					);
				}
			}

			/// <summary>
			/// Only a false return from ImportPortMappingEntries gives feedback here; a successful
			/// import shows no message.
			/// </summary>
			private void toolStripButtonManagementImportList_Click(object sender, EventArgs e)
			{
				if (!IsGridViewOK()) return;

				this.openFileDialogPML.DefaultExt = "pml";
				this.openFileDialogPML.Filter = "Port Mapping List (*.pml)|*.pml";

				if (this.openFileDialogPML.ShowDialog() == DialogResult.OK)
				{
					if (!ImportPortMappingEntries(this.openFileDialogPML.FileName))
					{
						MessageBox.Show
						(
							"The specified port mapping entries list could not be imported.",
							"UPnP Port Works - Notification",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error
						);
					}
				}
			}

			private void toolStripButtonManagementCopy_Click(object sender, EventArgs e)
			{
				if (!IsGridViewOK()) return;

				// Only the selected rows are copied, each read from cells 0 to 5 in grid column
				// order.
				int selectedCount = this.dataGridViewManagementPME.SelectedRows.Count;
				string textToBeCopied = "";

				for (int index = 0; index < selectedCount; index++)
				{
					// Each row becomes a block numbered by its position in SelectedRows. For
					// example, two selected rows give "[0]" and "[1]" blocks, each ending in a
					// blank line. Cell 0 goes through Convert.ToBoolean, so a true value prints
					// "Yes" and any false value prints "No".
					textToBeCopied +=
					"["+ index +"]\nEnabled: " +
					((Convert.ToBoolean(this.dataGridViewManagementPME.SelectedRows[index].Cells[0].Value) == true) ? "Yes" : "No") +
					"\r\nApplication:  " + this.dataGridViewManagementPME.SelectedRows[index].Cells[1].Value +
					"\r\nInternal IP:  " + this.dataGridViewManagementPME.SelectedRows[index].Cells[2].Value +
					"\r\nInternal Port:  " + this.dataGridViewManagementPME.SelectedRows[index].Cells[3].Value +
					"\r\nExternal Port:  " + this.dataGridViewManagementPME.SelectedRows[index].Cells[4].Value +
					"\r\nProtocol:  " + this.dataGridViewManagementPME.SelectedRows[index].Cells[5].Value + "\r\n\r\n";
				}

				// Passing true asks the clipboard to keep the text after the program exits.
				Clipboard.SetDataObject(textToBeCopied, true);

				// Two or more rows get the plural message; one row, or none, gets the singular
				// one.
				if (selectedCount > 1)
				{
					MessageBox.Show("The selected entries have been copied to your clipboard.", "UPnP Port Works - Notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("The selected entry has been copied to your clipboard.", "UPnP Port Works - Notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			/* Display Messages Management */
			private void toolStripButtonMessagesClear_Click(object sender, EventArgs e)
			{
				// Clearing raises TextChanged, whose handler then disables the Copy, Clear and Log
				// buttons because the text is now empty.
				this.displayViewMessagesRM.Clear();

				MessageBox.Show
				(
					"The display window has been cleared.",
					"UPnP Port Works - Notification",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			}

			private void toolStripButtonMessagesCopy_Click(object sender, EventArgs e)
			{
				// With a selection, only the selected text is copied. Without one, the whole text
				// is copied.
				if (this.displayViewMessagesRM.SelectionLength > 0)
				{
					this.displayViewMessagesRM.Copy();
				}
				else
				{
					// The whole text is left selected after the copy.
					this.displayViewMessagesRM.Focus();
					this.displayViewMessagesRM.SelectAll();
					this.displayViewMessagesRM.Copy();
				}

				MessageBox.Show
				(
					"The information in the display window has been copied to your clipboard.",
					"UPnP Port Works - Notification",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			}

			private void toolStripButtonMessagesLogToFile_Click(object sender, EventArgs e)
			{
				this.saveFileDialogLogFile.DefaultExt = "log";
				this.saveFileDialogLogFile.Filter = "Log File (*.log)|*.log";

				if (this.saveFileDialogLogFile.ShowDialog() == DialogResult.OK)
				{
					// The log is saved in rich text format, so it keeps the view's formatting even
					// though the file is named .log.
					this.displayViewMessagesRM.SaveFile(this.saveFileDialogLogFile.FileName, RichTextBoxStreamType.RichText);

					MessageBox.Show
					(
						"The information in the display window has been logged to file.",
						"UPnP Port Works - Notification",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
					);
				}
			}

			/* Main Tab Control Management */
			private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
			{
				// Tab index 1 holds the management toolbar and grid, and they are disabled when
				// the tab is entered without a router connection. Choosing any other tab takes the
				// else branch, which turns them back on even while disconnected.
				if (!IsConnectedToUPnPRouter() && e.TabPageIndex == 1)
				{
					this.toolStripManagementCmd.Enabled = false;
					this.dataGridViewManagementPME.Enabled = false;
				}
				else
				{
					// They are only re-enabled when they are currently disabled, so a connected
					// user moving between tabs does not reset anything.
					if (!this.toolStripManagementCmd.Enabled)
					{
						this.toolStripManagementCmd.Enabled = true;
						this.dataGridViewManagementPME.Enabled = true;
					}
				}
			}

			/* Others */
			private string GetIniFileName()
			{
				// The path is resolved against the executable's folder (the one the auto-start
				// entry names), whatever the working directory the program was started in.
				return ((Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\UPnPPW.ini"));
			}

			private bool CheckProductUpdate()
			{
				// Any difference between the two strings counts as an update, whichever one is
				// higher. For example, "1.0" against "1.1" shows the prompt and returns true.
				// Callers rely on this method to show the update message itself.
				if (this.productDefinedVersionString.CompareTo(this.webFeedDefinedProductVersionString) != 0)
				{
					MessageBox.Show
					(
						"An update for UPnP Port Works has been found.\nPlease update your version of UPnP Port Works.",
						"UPnP Port Works - Notification",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
					);

					return true;
				}

				return false;
			}

			private void InitializeDefaultVars()
			{
				// These defaults sit inside the ranges InitializeVars accepts: Retries 5 is within
				// 0..500, Timeout 10 within 5..500, and Refresh Rate 5 within 5..99999.
				this.userDefinedDiscoveryRetries = 5;
				this.userDefinedDiscoveryTimeout = 10;
				this.userDefinedPMEIsAutoRefresh = false;
				this.userDefinedPMERefreshRate = 5;
				this.userDefinedUISettingsSilentQueries = false;
				this.userDefinedUISettingsMinimizeToTray = false;
				this.userDefinedUISettingsMinimizeToTrayOnLaunch = false;
				this.userDefinedUISettingsShowBalloonNotificationsInTray = false;
				this.userDefinedMiscAutoDiscover = false;
				this.userDefinedMiscAutoStartup = false;
				this.userDefinedMiscAutoUpdateCheck = true;

				// Assigning these values can raise the controls' change handlers. The one for the
				// refresh checkbox flips the enabled state of the rate box and its label rather
				// than setting it.
				this.numericUpDownSettingsUDRetries.Value = this.userDefinedDiscoveryRetries;
				this.numericUpDownSettingsUDTimeout.Value = this.userDefinedDiscoveryTimeout;
				this.checkBoxSettingsPMERefresh.Checked = this.userDefinedPMEIsAutoRefresh;
				this.numericUpDownSettingsPMERefresh.Value = this.userDefinedPMERefreshRate;
				this.checkBoxSettingsUISSilentQueries.Checked = this.userDefinedUISettingsSilentQueries;
				this.checkBoxSettingsUISMinimizeToTray.Checked = this.userDefinedUISettingsMinimizeToTray;
				this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Checked = this.userDefinedUISettingsMinimizeToTrayOnLaunch;
				this.checkBoxSettingsUISBalloonToolTip.Checked = this.userDefinedUISettingsShowBalloonNotificationsInTray;
				this.checkBoxSettingsMiscAutoStartup.Checked = this.userDefinedMiscAutoStartup;
				this.checkBoxSettingsMiscAutoUpdateCheck.Checked = this.userDefinedMiscAutoUpdateCheck;
				this.checkBoxSettingsMiscAutoDiscover.Checked = this.userDefinedMiscAutoDiscover;

				// Writing the defaults back means the next start finds a complete file. Booleans
				// are written by ToString as "True" or "False", and Boolean.TryParse reads those
				// back.
				IniFileIO ini = new IniFileIO();
				ini.WriteValue("UPnP Discovery", "Retries", this.userDefinedDiscoveryRetries.ToString(), this.GetIniFileName());
				ini.WriteValue("UPnP Discovery", "Timeout", this.userDefinedDiscoveryTimeout.ToString(), this.GetIniFileName());
				ini.WriteValue("Port Mapping Entries", "Auto Refresh", this.userDefinedPMEIsAutoRefresh.ToString(), this.GetIniFileName());
				ini.WriteValue("Port Mapping Entries", "Refresh Rate", this.userDefinedPMERefreshRate.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Silent Queries", this.userDefinedUISettingsSilentQueries.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Minimize To Tray", this.userDefinedUISettingsMinimizeToTray.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Minimize To Tray On Launch", this.userDefinedUISettingsMinimizeToTrayOnLaunch.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Show Balloon Notifications In Tray", this.userDefinedUISettingsShowBalloonNotificationsInTray.ToString(), this.GetIniFileName());
				ini.WriteValue("Misc Settings", "Auto Discover", this.userDefinedMiscAutoDiscover.ToString(), this.GetIniFileName());
				ini.WriteValue("Misc Settings", "Auto Startup", this.userDefinedMiscAutoStartup.ToString(), this.GetIniFileName());
				ini.WriteValue("Misc Settings", "Auto Update Check", this.userDefinedMiscAutoUpdateCheck.ToString(), this.GetIniFileName());

				// Disabled last, after every control assignment above has raised its change
				// handler, so the defaults are not shown as pending edits.
				this.toolStripButtonSettingsDiscard.Enabled = false;
				this.toolStripButtonSettingsApply.Enabled = false;
			}

			private void InitializeVars()
			{
				IniFileIO ini = new IniFileIO();

				// Any section at all counts as an existing settings file; an empty list falls
				// through to the else branch and writes the defaults.
				ArrayList sectionsList = new ArrayList(ini.GetSectionsList(this.GetIniFileName()));

				if (sectionsList.Count >= 1)
				{
					bool parsed;

					// UPnP Discovery
					parsed = Int32.TryParse(ini.GetKeyValue("UPnP Discovery", "Retries", this.GetIniFileName()), out this.userDefinedDiscoveryRetries);
					// Because &= always evaluates its right side, every TryParse runs and assigns
					// its field even after an earlier one fails; a failed parse leaves its field
					// at 0 or false.
					parsed &= Int32.TryParse(ini.GetKeyValue("UPnP Discovery", "Timeout", this.GetIniFileName()), out this.userDefinedDiscoveryTimeout);

					// Retries must lie in 0..500 and Timeout in 5..500, the ranges of their boxes. Any
					// failure resets every setting through InitializeDefaultVars and returns, so the
					// later sections are not read at all.
					if
					(
						!parsed ||
						(this.userDefinedDiscoveryRetries < 0 || this.userDefinedDiscoveryRetries > 500) ||
						(this.userDefinedDiscoveryTimeout < 5 || this.userDefinedDiscoveryTimeout > 500)
					)
					{
						InitializeDefaultVars();

						return;
					}
					else
					{
						// Controls are updated section by section. If a later section fails,
						// InitializeDefaultVars overwrites these controls again.
						this.numericUpDownSettingsUDRetries.Value = this.userDefinedDiscoveryRetries;
						this.numericUpDownSettingsUDTimeout.Value = this.userDefinedDiscoveryTimeout;
					}

					// Port Mapping Entries
					parsed = Boolean.TryParse(ini.GetKeyValue("Port Mapping Entries", "Auto Refresh", this.GetIniFileName()), out this.userDefinedPMEIsAutoRefresh);
					parsed &= Int32.TryParse(ini.GetKeyValue("Port Mapping Entries", "Refresh Rate", this.GetIniFileName()), out this.userDefinedPMERefreshRate);

					// The refresh rate must lie in 5..99999 seconds, the range of its box. A failure
					// here also resets all settings, including the discovery values that already loaded.
					if
					(
						!parsed ||
						(this.userDefinedPMERefreshRate < 5 || this.userDefinedPMERefreshRate > 99999)
					)
					{
						InitializeDefaultVars();

						return;
					}
					else
					{
						this.checkBoxSettingsPMERefresh.Checked = this.userDefinedPMEIsAutoRefresh;
						this.numericUpDownSettingsPMERefresh.Value = this.userDefinedPMERefreshRate;
					}

					// UI Settings
					parsed = Boolean.TryParse(ini.GetKeyValue("UI Settings", "Silent Queries", this.GetIniFileName()),  out this.userDefinedUISettingsSilentQueries);
					parsed &= Boolean.TryParse(ini.GetKeyValue("UI Settings", "Minimize To Tray", this.GetIniFileName()), out this.userDefinedUISettingsMinimizeToTray);
					parsed &= Boolean.TryParse(ini.GetKeyValue("UI Settings", "Minimize To Tray On Launch", this.GetIniFileName()), out this.userDefinedUISettingsMinimizeToTrayOnLaunch);
					parsed &= Boolean.TryParse(ini.GetKeyValue("UI Settings", "Show Balloon Notifications In Tray", this.GetIniFileName()), out this.userDefinedUISettingsShowBalloonNotificationsInTray);

					if (!parsed)
					{
						InitializeDefaultVars();

						return;
					}
					else
					{
						this.checkBoxSettingsUISSilentQueries.Checked = this.userDefinedUISettingsSilentQueries;
						this.checkBoxSettingsUISMinimizeToTray.Checked = this.userDefinedUISettingsMinimizeToTray;
						this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Checked = this.userDefinedUISettingsMinimizeToTrayOnLaunch;
						this.checkBoxSettingsUISBalloonToolTip.Checked = this.userDefinedUISettingsShowBalloonNotificationsInTray;
					}

					// Misc Settings
					parsed = Boolean.TryParse(ini.GetKeyValue("Misc Settings", "Auto Discover", this.GetIniFileName()), out this.userDefinedMiscAutoDiscover);
					parsed &= Boolean.TryParse(ini.GetKeyValue("Misc Settings", "Auto Startup", this.GetIniFileName()), out this.userDefinedMiscAutoStartup);
					parsed &= Boolean.TryParse(ini.GetKeyValue("Misc Settings", "Auto Update Check", this.GetIniFileName()), out this.userDefinedMiscAutoUpdateCheck);

					if (!parsed)
					{
						InitializeDefaultVars();

						return;
					}
					else
					{
						this.checkBoxSettingsMiscAutoStartup.Checked = this.userDefinedMiscAutoStartup;
						this.checkBoxSettingsMiscAutoUpdateCheck.Checked = this.userDefinedMiscAutoUpdateCheck;
						this.checkBoxSettingsMiscAutoDiscover.Checked = this.userDefinedMiscAutoDiscover;

						// Brings the auto-start entry in line with the loaded setting each time
						// settings are read, including on Discard.
						UpdateAutoStartup();
					}

					// Disabled only after every control assignment above, for the same reason as
					// in InitializeDefaultVars.
					this.toolStripButtonSettingsDiscard.Enabled = false;
					this.toolStripButtonSettingsApply.Enabled = false;
				}
				else
				{
					InitializeDefaultVars();
				}
			}

			private void UpdateAutoStartup()
			{
				// When the setting is on, the entry is written again on every call, using this
				// executable's current location. When it is off, the entry is only removed if
				// Util.IsAutoStartEnabled reports one for this name and location.
				if (this.userDefinedMiscAutoStartup)
				{
					Util.SetAutoStart("UPnP Port Works", Assembly.GetExecutingAssembly().Location);
				}
				else
				{
					if (Util.IsAutoStartEnabled("UPnP Port Works", Assembly.GetExecutingAssembly().Location))
					{
						Util.UnSetAutoStart("UPnP Port Works");
					}
				}
			}

			/* Settings Tab Handle Controls */
			private void toolStripButtonSettingsApply_Click(object sender, EventArgs e)
			{
				IniFileIO ini = new IniFileIO();

				// UPnP Discovery
				this.userDefinedDiscoveryRetries = Decimal.ToInt32(this.numericUpDownSettingsUDRetries.Value);
				this.userDefinedDiscoveryTimeout = Decimal.ToInt32(this.numericUpDownSettingsUDTimeout.Value);
				// The value is written from the control's Decimal, and InitializeVars reads it
				// back with Int32.TryParse, so the stored text has to parse as a whole number.
				ini.WriteValue("UPnP Discovery", "Retries", this.numericUpDownSettingsUDRetries.Value.ToString(), this.GetIniFileName());
				ini.WriteValue("UPnP Discovery", "Timeout", this.numericUpDownSettingsUDTimeout.Value.ToString(), this.GetIniFileName());

				// Port Mapping Entries
				this.userDefinedPMEIsAutoRefresh = this.checkBoxSettingsPMERefresh.Checked;
				this.userDefinedPMERefreshRate = Decimal.ToInt32(this.numericUpDownSettingsPMERefresh.Value);
				ini.WriteValue("Port Mapping Entries", "Auto Refresh", this.checkBoxSettingsPMERefresh.Checked.ToString(), this.GetIniFileName());
				ini.WriteValue("Port Mapping Entries", "Refresh Rate", this.numericUpDownSettingsPMERefresh.Value.ToString(), this.GetIniFileName());

				// UI Settings
				this.userDefinedUISettingsSilentQueries = this.checkBoxSettingsUISSilentQueries.Checked;
				this.userDefinedUISettingsMinimizeToTray = this.checkBoxSettingsUISMinimizeToTray.Checked;
				this.userDefinedUISettingsMinimizeToTrayOnLaunch = this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Checked;
				this.userDefinedUISettingsShowBalloonNotificationsInTray = this.checkBoxSettingsUISBalloonToolTip.Checked;
				ini.WriteValue("UI Settings", "Silent Queries", this.checkBoxSettingsUISSilentQueries.Checked.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Minimize To Tray", this.checkBoxSettingsUISMinimizeToTray.Checked.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Minimize To Tray On Launch", this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Checked.ToString(), this.GetIniFileName());
				ini.WriteValue("UI Settings", "Show Balloon Notifications In Tray", this.checkBoxSettingsUISBalloonToolTip.Checked.ToString(), this.GetIniFileName());

				// Misc Settings
				this.userDefinedMiscAutoDiscover = this.checkBoxSettingsMiscAutoDiscover.Checked;
				this.userDefinedMiscAutoStartup = this.checkBoxSettingsMiscAutoStartup.Checked;
				this.userDefinedMiscAutoUpdateCheck = this.checkBoxSettingsMiscAutoUpdateCheck.Checked;
				ini.WriteValue("Misc Settings", "Auto Discover", this.checkBoxSettingsMiscAutoDiscover.Checked.ToString(), this.GetIniFileName());
				ini.WriteValue("Misc Settings", "Auto Startup", this.checkBoxSettingsMiscAutoStartup.Checked.ToString(), this.GetIniFileName());
				ini.WriteValue("Misc Settings", "Auto Update Check", this.checkBoxSettingsMiscAutoUpdateCheck.Checked.ToString(), this.GetIniFileName());

				// Apply and Discard are turned off before the side effects below, since the fields
				// and the file now match the controls.
				this.toolStripButtonSettingsApply.Enabled = false;
				this.toolStripButtonSettingsDiscard.Enabled = false;

				// Adds or removes the auto-start entry to match the checkbox just saved.
				UpdateAutoStartup();

				if (this.userDefinedPMEIsAutoRefresh)
				{
					this.timerAutoRefresh.Enabled = true;
					// The rate is in seconds and the interval in milliseconds. For example, 5
					// gives 5000 ms, and the largest rate the loader accepts, 99999, gives
					// 99,999,000 ms, which still fits in an int.
					this.timerAutoRefresh.Interval = (this.userDefinedPMERefreshRate * 1000);
				}
				else
				{
					// Turning auto refresh off stops the timer; the saved rate only takes effect
					// the next time auto refresh is applied.
					this.timerAutoRefresh.Enabled = false;
				}

				MessageBox.Show
				(
					"All changes have been applied.",
					"UPnP Port Works - Notification",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			}

			private void checkBoxSettingsPMERefresh_CheckStateChanged(object sender, EventArgs e)
			{
				// The rate box and its label are flipped on each check state change, not set from
				// Checked. They stay in step with the checkbox only while each change raises this
				// handler exactly once.
				this.numericUpDownSettingsPMERefresh.Enabled = !this.numericUpDownSettingsPMERefresh.Enabled;
				this.labelSettingsPMESeconds.Enabled = !this.labelSettingsPMESeconds.Enabled;
				ApplicationSettingsChanged();
			}

			private void MainForm_Resize(object sender, EventArgs e)
			{
				// Only a minimize hides the window to the tray. Either the user's minimize-to-tray
				// setting triggers it, or, on the first resize after launch, the
				// minimize-on-launch setting does.
				if (FormWindowState.Minimized == this.WindowState)
				{
					if ((this.userDefinedUISettingsMinimizeToTray) || (this.firstLaunch && this.userDefinedUISettingsMinimizeToTrayOnLaunch))
					{
						ToggleMainFormState(false);
				
						if (this.userDefinedUISettingsShowBalloonNotificationsInTray)
						{
							// The balloon is requested for 1000 ms.
							this.notifyIconTray.ShowBalloonTip(1000, "UPnP Port Works - Minimized", "UPnPPW has been minimized to the notification area.", ToolTipIcon.Info);
						}
					}
				}

				// Cleared on every resize, minimized or not, so the on-launch option only applies
				// to the first resize event.
				this.firstLaunch = false;
			}

			private void ToggleMainFormState(bool show)
			{
				// Restoring also sets the Normal state, because a window hidden from the tray was
				// minimized.
				if (show)
				{
					this.Show();
					this.WindowState = FormWindowState.Normal;
				}
				else
				{
					this.Hide();
				}

				// The tray icon is visible exactly when the window is hidden, so the user always
				// has one way back.
				this.notifyIconTray.Visible = !show;
			}

			private void AutoRefreshUpdate()
			{
				// Skips a whole refresh while a grid cell is being edited, so the user's
				// unfinished edit is not replaced by fresh data.
				if (this.dataGridViewManagementPME.IsCurrentCellInEditMode) return;

				// The true arguments are passed on as given. The QueryWindow's own entry list
				// becomes the source for both the shared field and the grid.
				QueryWindow qW = new QueryWindow(UPnPCtrlWrap, true);
				qW.RefreshPME(true);

				// pMEntries is the list that ExportPortMappingEntries later writes out, so exports
				// reflect the last refresh.
				pMEntries = qW.pMEntries;

				DisplayPortMappingEntries(qW.pMEntries);

				// Creating the query window installed a WinForms synchronization context on this
				// pool thread, which pumps no messages: work posted to it later would never run.
				SynchronizationContext.SetSynchronizationContext(null);
			}

		#endregion

		#region Tray Icon Functionalities

			private void notifyIconTray_DoubleClick(object sender, EventArgs e)
			{
				ToggleMainFormState(true);
			}

		#endregion

		#region Timer Event Handlers

			private void timerAutoRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
			{
				// Elapsed of a System.Timers.Timer, so the refresh runs on the thread the timer
				// raises the event on, not necessarily the UI thread.
				AutoRefreshUpdate();
			}

		#endregion

		#region UI Anti-Flickering Functionalities

			private void MainForm_ResizeBegin(object sender, EventArgs e)
			{
				// Layout is suspended for the whole drag and resumed once at the end; the two
				// handlers must stay paired, or layout would stay suspended.
				this.SuspendLayout();
			}

			private void MainForm_ResizeEnd(object sender, EventArgs e)
			{
				this.ResumeLayout();
			}

		#endregion

		#region UI Behaviour

			/* Display Messages */
			private void displayViewMessagesRM_TextChanged(object sender, EventArgs e)
			{
				// The log buttons are enabled only when there is text to copy, clear or save.
				if (this.displayViewMessagesRM.Text.Length > 0)
				{
					this.toolStripButtonMessagesCopy.Enabled = true;
					this.toolStripButtonMessagesClear.Enabled = true;
					this.toolStripButtonMessagesLogToFile.Enabled = true;
				}
				else
				{
					this.toolStripButtonMessagesCopy.Enabled = false;
					this.toolStripButtonMessagesClear.Enabled = false;
					this.toolStripButtonMessagesLogToFile.Enabled = false;
				}
				// Called on every change, including a Clear.
				this.displayViewMessagesRM.ScrollToBottom();
			}

			/* Main IP Clipboard Management */
			private void displayViewMainIPLeft_MouseDown(object sender, MouseEventArgs e)
			{
				// A mouse press on the left view moves focus to the right view, which is the one
				// the copy menu items act on.
				this.displayViewMainIPRight.Focus();
			}

			private void toolStripMenuItemMainIPCopySelected_Click(object sender, EventArgs e)
			{
				this.displayViewMainIPRight.Focus();
				this.displayViewMainIPRight.Copy();
			}

			private void toolStripMenuItemMainIPCopyAll_Click(object sender, EventArgs e)
			{
				this.displayViewMainIPRight.Focus();
				this.displayViewMainIPRight.SelectAll();
				this.displayViewMainIPRight.Copy();
			}

			private void contextMenuStripMainIPClipboard_Opening(object sender, System.ComponentModel.CancelEventArgs e)
			{
				// Copy Selected is offered only when the right view has a selection when the menu
				// opens; Copy All is always available.
				this.toolStripMenuItemMainIPCopySelected.Enabled = displayViewMainIPRight.SelectionLength > 0;
			}

			/* Settings Tab - Application Settings Change Methods */
			private void numericUpDownSettingsUDRetries_ValueChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void numericUpDownSettingsUDTimeout_ValueChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void numericUpDownSettingsPMERefresh_ValueChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsUISSilentQueries_CheckStateChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsUISMinimizeToTray_CheckStateChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsMiscAutoDiscover_CheckStateChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsMiscAutoStartup_CheckStateChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsMiscAutoUpdateCheck_CheckStateChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsUISMinimizeOnLaunch_CheckedChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			private void checkBoxSettingsUISBalloonToolTip_CheckedChanged(object sender, EventArgs e)
			{
				ApplicationSettingsChanged();
			}

			/* Settings Tab - Discard Changes */
			private void toolStripButtonSettingsDiscard_Click(object sender, EventArgs e)
			{
				// Re-reading the INI file puts the controls and fields back to the last saved
				// values. If the file holds no sections, or a value fails to parse, defaults are
				// restored and written instead.
				InitializeVars();

				this.toolStripButtonSettingsDiscard.Enabled = false;
				this.toolStripButtonSettingsApply.Enabled = false;

				MessageBox.Show
				(
					"All changes have been discarded.",
					"UPnP Port Works - Notification",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			}

			/* UPnP Display Messages Clipboard Management */
			private void toolStripMenuItemMessagesCopyAll_Click(object sender, EventArgs e)
			{
				this.displayViewMessagesRM.Focus();
				this.displayViewMessagesRM.SelectAll();
				this.displayViewMessagesRM.Copy();
			}

			private void toolStripMenuItemMessagesCopySelected_Click(object sender, EventArgs e)
			{
				this.displayViewMessagesRM.Focus();
				this.displayViewMessagesRM.Copy();
			}

			private void contextMenuStripMessagesRM_Opening(object sender, System.ComponentModel.CancelEventArgs e)
			{
				this.toolStripMenuItemMessagesCopySelected.Enabled = this.displayViewMessagesRM.SelectionLength > 0;
			}

			private void menuItemTrayExit_Click(object sender, EventArgs e)
			{
				this.Close();
			}

			private void linkLabelMainHeader_DoubleClick(object sender, EventArgs e)
			{
				UseDefaultBrowser("http://www.portworks-vendor.example/projects/upnppw/");
			}

			private void menuItemTrayHideShow_Click(object sender, EventArgs e)
			{
				ToggleMainFormState(true);
			}

			/* About Tab */
			private void menuItemTrayCheckForUpdates_Click(object sender, EventArgs e)
			{
				// GetUpdateFeed is called first, then CheckProductUpdate compares against
				// webFeedDefinedProductVersionString. Exactly one message results: the update
				// prompt from CheckProductUpdate, or the up-to-date notice below.
				GetUpdateFeed();

				if (!CheckProductUpdate())
				{
					MessageBox.Show
					(
						"You have the most up-to-date version of UPnP Port Works.",
						"UPnP Port Works - Notification",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
					);
				}
			}

			private void toolStripButtonAboutVisitUs_Click(object sender, EventArgs e)
			{
				UseDefaultBrowser("http://www.portworks-vendor.example/");
			}

			private void toolStripButtonAboutContactUs_Click(object sender, EventArgs e)
			{
				// The mailto link is handed to the browser executable found in the registry, not
				// to a separate mail handler.
				UseDefaultBrowser("mailto:contact@portworks-vendor.example");
			}

			private void toolStripButtonAboutDonate_Click(object sender, EventArgs e)
			{
				UseDefaultBrowser("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
			}

			private void displayViewAbout_LinkClicked(object sender, LinkClickedEventArgs e)
			{
				int indexOfHash = 0;

				// A link containing '#' after its first character opens only the text after the
				// first '#'. For example, "label#target" has its '#' at index 5, so Remove(0, 6)
				// leaves "target". A '#' at index 0 is not > 0, so such a link is passed on whole.
				if ((indexOfHash = e.LinkText.IndexOf("#")) > 0)
				{
					UseDefaultBrowser(e.LinkText.Remove(0, (indexOfHash + 1)));
				}
				else
				{
					UseDefaultBrowser(e.LinkText);
				}
			}

			private void UseDefaultBrowser(string Url)
			{
				try
				{
					// GetDefaultBrowserPath is evaluated inside the try, so its exceptions are
					// caught here along with those from Process.Start. In every such case nothing
					// opens and no message is shown.
					System.Diagnostics.Process.Start(GetDefaultBrowserPath(), Url);
				}
				catch (Exception)
				{

				}
			}

			private static string GetDefaultBrowserPath()
			{
				string subRegKey = @"http\shell\open\command";

				// Reads the default value of the http open command under HKEY_CLASSES_ROOT,
				// read-only.
				using (RegistryKey subKey = Registry.ClassesRoot.OpenSubKey(subRegKey, false))
				{
					string path = (string)subKey.GetValue(null, null);
					// Takes the text between the first pair of double quotes. For example,
					// "C:\Apps\browser.exe" -- "%1" splits into "", C:\Apps\browser.exe, " -- ",
					// %1 and "", and element 1 is the executable path. A missing key or a value
					// without quotes throws here, and the caller's catch handles it.
					return path.Split('"')[1];
				}
			}

			private void toolStripMenuItemAboutCopyAll_Click(object sender, EventArgs e)
			{
				this.displayViewAbout.Focus();
				this.displayViewAbout.SelectAll();
				this.displayViewAbout.Copy();
			}

			private void toolStripMenuItemAboutCopySelected_Click(object sender, EventArgs e)
			{
				this.displayViewAbout.Focus();
				this.displayViewAbout.Copy();
			}

			private void contextMenuStripAboutClipboard_Opening(object sender, System.ComponentModel.CancelEventArgs e)
			{
				this.toolStripMenuItemAboutCopySelected.Enabled = this.displayViewAbout.SelectionLength > 0;
			}

			private void menuItemTrayAbout_Click(object sender, EventArgs e)
			{
				ToggleMainFormState(true);

				// Restores the window and then selects the tab at index 4.
				this.tabControlMain.SelectedIndex = 4;
			}

			private void dataGridViewManagementPME_KeyUp(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Delete)
				{
					// The remove handler is called with a null sender and null event args, so it
					// must not read either.
					toolStripButtonManagementRemove_Click(null, null);
				}
			}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, when disposing is
			// true, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
