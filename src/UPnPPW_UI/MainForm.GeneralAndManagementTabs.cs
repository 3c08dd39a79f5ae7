/*
 * Discovers a UPnP router and shows its details on the General tab, keeps the Management tab's
 * editable grid of port-mapping entries valid, and handles the toolbar and menu actions of both
 * tabs. DisplayRouterInfoThread runs twice. On a worker thread it discovers the router and loads
 * details, mappings and addresses into form fields. It then queues itself on the UI thread to show
 * the results or the error. The grid event handlers share the invalidEntry flag and the active
 * state of toolTipInvalidInput to reject bad cells and drop incomplete rows. Synchronize, Remove
 * and Refresh check the grid first, pass entries built from its rows to a QueryWindow, and then
 * take that window's entry list back into pMEntries and the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using UPnPNatControl;
using UPnPPW_UI.Properties;
using System.Management;
using System.Management.Instrumentation;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Security.Cryptography;
namespace UPnPPW_UI
{
    public partial class MainForm : Form
    {
        // GENERAL TAB
        private void DisplayRouterInfoThread()
        {
            // Used only on the worker pass, to queue this same method onto the UI thread.
            DelegateDRIThreadTask DRIThreadTask;
            // False on the second pass, which BeginInvoke has queued onto the UI thread, so this
            // branch does the display work; the else branch is the network pass.
            if (!InvokeRequired)
            {
                // Stops the discovery splash animation and resets its frame counter before either
                // the error or the results are shown.
                timerGeneralSplashScreen.Stop();
                gSplashCount = 0;
                // The worker pass leaves its result in the last error value; any nonzero value
                // means routerDetails, pMEntries and the IP fields were not refreshed in that
                // pass.
                if (UPnPCtrlWrap.GetLastErrorValue() != 0)
                {
                    panelGeneralDiscoverProgress.Visible = false;
                    labelGeneralStatus.Visible = true;
                    labelGeneralStatus.Image = Resources.Error;
                    // The leading newlines push the message down inside the label. The copy and
                    // log handlers later strip the "\n " pairs and trim this padding away.
                    labelGeneralStatus.Text =
                            "\n\n\n\n\n\n\n\n\n\n\n\n\n\n" +
                            "UPnP Port Works could not to connect to your router.  Please make sure that connections to\n" +
                            "UDP port 1900 and TCP port 2869 are not being blocked by a firewall. Also please ensure   \n" +
                            "that you have UPnP enabled on your router. The following error message was returned:      \n\n" +
                            UPnPCtrlWrap.GetLastErrorValue() + " : " + UPnPCtrlWrap.GetLastErrorMsg() + "\n";
                    // Connect stays available for a retry, while Refresh is disabled because there
                    // is no router session to refresh.
                    toolStripButtonGeneralConnect.Enabled = true;
                    toolStripButtonGeneralRefresh.Enabled = false;
                    SendStatusToDisplayView("UPnP Connect", "Error -> " + UPnPCtrlWrap.GetLastErrorValue() + " : " + UPnPCtrlWrap.GetLastErrorMsg());
                    if (notifyIconTray.Visible == true && userDefinedUISettingsShowBalloonNotificationsInTray == true)
                        notifyIconTray.ShowBalloonTip(4200, "UPnP Port Works - Discovery Error", "Unable to connect to the UPnP router.  Please make sure that connections to UDP port 1900 and TCP port 2869 are not being blocked by a firewall. Also please ensure that you have UPnP enabled on your router.", ToolTipIcon.Error);
                    // Returning here skips the display code, the grid update and the auto-refresh
                    // timer.
                    return;
                }
                // START RTF FORMATTING
                displayViewGeneralLeft.Text +=
                        "         Manufacturer:\n" +
                        "         Model Name:\n" +
                        "         Model Description:\n" +
                        "         Model Number:\n" +
                        "         Manufacturer URL:\n" +
                        "         Model URL:\n" +
                        "         Presentation URL:\n" +
                        "         Friendly Name:\n" +
                        "         Serial Number:\n" +
                        "         UPC:\n";
                // Setting Text makes the RichTextBox rebuild its RTF. Inserting \sl360\slmult1
                // after every \pard gives each paragraph 1.5 line spacing (360/240), so the label
                // rows line up with the value rows in the right view.
                displayViewGeneralLeft.Rtf = displayViewGeneralLeft.Rtf.Replace(@"\pard\", @"\pard\sl360\slmult1\");
                // END RTF FORMATTING
                // DISPLAY ROUTER INFORMATION
                displayViewGeneralRight.Text = routerDetails[UPnPNat.MANUFACTURER] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.MODEL_NAME] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.MODEL_DESCRIPTION] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.MODEL_NUMBER] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.MANUFACTURER_URL] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.MODEL_URL] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.PRESENTATION_URL] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.FRIENDLY_NAME] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.SERIAL_NUMBER] + "\n";
                displayViewGeneralRight.Text += routerDetails[UPnPNat.UPC];
                // Same spacing edit as the left view. Without it the two columns would drift apart
                // line by line.
                displayViewGeneralRight.Rtf = displayViewGeneralRight.Rtf.Replace(@"\pard\", @"\pard\sl360\slmult1\");


                panelGeneralDiscoverProgress.Visible = false;
                labelGeneralStatus.Visible = false;
                displayViewGeneralLeft.Visible = true;
                displayViewGeneralRight.Visible = true;

                // The Management toolbar and grid become usable after the first successful
                // connection and stay enabled after that.
                if (toolStripManagementCmd.Enabled == false)
                {
                    toolStripManagementCmd.Enabled = true;
                    dataGridViewManagementPME.Enabled = true;
                }
                // Fills the grid with the mapping entries that the worker pass read from the
                // router.
                DisplayPortMappingEntries(pMEntries);
                toolStripStatusLabel.Text = " Status:  Connected";
                displayViewMainIPRight.Text = externalIP + "\n" + localIP + "\n" + publicIP;
                ToolStripButtonCDToggle(true);
                toolStripButtonGeneralRefresh.Enabled = true;
                if (userDefinedPMEIsAutoRefresh == true)
                {
                    // The setting is in seconds and the timer interval is in milliseconds; for
                    // example, a refresh rate of 30 gives 30000.
                    timerAutoRefresh.Interval = userDefinedPMERefreshRate * 1000;
                    timerAutoRefresh.Start();
                }
                SendStatusToDisplayView("UPnP Connect", "DiscoverUPnPRouter() - Successful");
                if (notifyIconTray.Visible == true && userDefinedUISettingsShowBalloonNotificationsInTray == true)
                    notifyIconTray.ShowBalloonTip(1200, "UPnP Port Works - Connected", "Sucessfully connected to the UPnP router.", ToolTipIcon.Info);
            }
            else
            {
                // A new UPnPNat is built for every discovery, using the user's timeout and retry
                // count, and it replaces any earlier instance held in UPnPCtrlWrap.
                UPnPCtrlWrap = new UPnPNat(userDefinedDiscoveryTimeout, userDefinedDiscoveryRetries); // DISCOVER ROUTER
                UPnPCtrlWrap.DiscoverDevice();
                // Only a successful discovery refreshes the shared fields. On failure they keep
                // their old values, and the UI pass reports the error instead of showing them.
                if (UPnPCtrlWrap.GetLastErrorValue() == 0)
                {
                    routerDetails = UPnPCtrlWrap.GetRouterDetails();
                    // The update feed and the optional product-update check also run on this
                    // worker thread, before the mapping entries are read.
                    GetUpdateFeed();
                    if (userDefinedMiscAutoUpdateCheck == true)
                        CheckProductUpdate();
                    pMEntries = UPnPCtrlWrap.GetPortMappingEntries();
                    externalIP = UPnPCtrlWrap.GetExternalIP();
                    localIP = UPnPCtrlWrap.GetLocalIP();
                    // Network statistics start only after a successful discovery.
                    timerNetInfo.Start();
                }
                // Delays the UI pass by one second after discovery, whether discovery succeeded or
                // not.
                Thread.Sleep(1000);
                DRIThreadTask = new DelegateDRIThreadTask(DisplayRouterInfoThread);
                // BeginInvoke queues the call and returns at once, so the worker thread ends while
                // the UI thread runs the display branch.
                BeginInvoke(DRIThreadTask);
            }
        }
        /// <summary>
        /// Returns the first instance that the WMI enumeration yields, or null if there is none.
        /// Only that one interface is read, even on a machine with several adapters. The searcher
        /// and the collection are disposed here, but the returned object is left for the caller to
        /// dispose, as NetInfoUpdate does.
        /// </summary>
        private ManagementObject GetNetworkInformation()
        {
            // Check for information from the "Win32_PerfRawData_Tcpip_NetworkInterface" WMI class
            ManagementObject WMI = null;
            SelectQuery wmiQuery = new SelectQuery("Win32_PerfRawData_Tcpip_NetworkInterface");
            ManagementObjectSearcher searchProcedure = new ManagementObjectSearcher(wmiQuery);
            ManagementObjectCollection myCollection = searchProcedure.Get();
            ManagementObjectCollection.ManagementObjectEnumerator myEnumerator = myCollection.GetEnumerator();
            if (myEnumerator.MoveNext())
                WMI = (ManagementObject)myEnumerator.Current;
            searchProcedure.Dispose();
            myCollection.Dispose();
            return WMI;
        }
        // END GENERAL TAB



        // MANAGEMENT TAB
        private bool DoesExternalPortExist(int port, string protocol, int entryNumber)
        {
            // Scans every row, including the placeholder row at the end, for a matching external
            // port (column 4) and protocol (column 5). The row being edited is skipped so that it
            // never conflicts with itself. For example, with 80/TCP in row 0, checking row 2 for
            // 80/TCP returns true and 80/UDP returns false. A null port converts to 0, which never
            // equals a valid port.
            for (int i = 0; i < dataGridViewManagementPME.RowCount; i++)
                if (Convert.ToInt32(dataGridViewManagementPME[4, i].Value) == port && (dataGridViewManagementPME[5, i].Value.ToString().CompareTo(protocol) == 0) && i != entryNumber)
                    return true;
            return false;
        }
        private bool IsValidIP(string addr)
        {
            string pattern = @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            Regex regex = new Regex(pattern);
            bool ret = false;
            // An empty string is rejected before the regex is run.
            if (addr == "")
                ret = false;
            else
                ret = regex.IsMatch(addr);
            return ret;
        }
        private bool IsValidPort(string port)
        {
            bool ret = false;
            int portInt;
            // TryParse fails on non-numeric text and on values outside the int range. Otherwise
            // only 1 to 65535 is accepted, so "0" and "65536" fail and "80" passes.
            if (port == "" || !int.TryParse(port, out portInt))
                ret = false;
            else if (portInt >= 1 && portInt <= 65535)
                ret = true;
            return ret;
        }
        /// <summary>
        /// Computes the difference between the edited list and the current pMEntries in both
        /// directions, using UPnPNat.IsSame. The caller must size the add array to at least the
        /// list length and the remove array to at least pMEntries.Length. Both arrays are filled
        /// from index 0 and then trimmed. Example: list {A,B,C} against {B,D} gives add {A,C} and
        /// remove {D}. An entry that appears twice in the list and not on the router is added
        /// twice.
        /// </summary>
        private void ModifiedPortMappingEntries(PortMappingEntries[] pMModEntriesList, ref PortMappingEntries[] pMModEntriesToAdd, ref PortMappingEntries[] pMModEntriesToRemove)
        {
            bool found = false;
            int j = 0;
            int h = 0;
            // FIND ENTRIES TO ADD
            for (int i = 0; i < pMModEntriesList.Length; i++)
            {
                found = false;
                for (int k = 0; k < pMEntries.Length; k++)
                    if (found = UPnPNat.IsSame(pMModEntriesList[i], pMEntries[k]))
                        break;
                if (!found)
                {
                    pMModEntriesToAdd[h] = pMModEntriesList[i];
                    h++;
                }
            }
            // FIND ENTRIES TO REMOVE
            for (int k = 0; k < pMEntries.Length; k++)
            {
                found = false;
                for (int i = 0; i < pMModEntriesList.Length; i++)
                    if (found = UPnPNat.IsSame(pMModEntriesList[i], pMEntries[k]))
                        break;
                if (!found)
                {
                    pMModEntriesToRemove[j] = pMEntries[k];
                    j++;
                }
            }
            // Resizing to the filled counts h and j drops the unused null slots that the caller
            // allocated.
            Array.Resize(ref pMModEntriesToAdd, h);
            Array.Resize(ref pMModEntriesToRemove, j);
        }

        /// <summary>
        /// The last grid row is the new-entry placeholder, so the row checked here is the last real
        /// row. If any of columns 1 to 4 is empty and no error tooltip is showing, that row is
        /// removed. The break makes sure only one row is removed and one message is shown.
        /// </summary>
        private void dataGridViewManagementPME_Leave(object sender, EventArgs e)
        {
            if (dataGridViewManagementPME.RowCount > 1)
            {
                for (int j = 1; j < 5; j++)
                {
                    if (dataGridViewManagementPME[j, dataGridViewManagementPME.RowCount - 2].Value == null && !toolTipInvalidInput.Active)
                    {
                        dataGridViewManagementPME.Rows.RemoveAt(dataGridViewManagementPME.RowCount - 2);
                        MessageBox.Show("Any uncommitted entries have been automatically deleted.",
                        "Entry Deletion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the two port columns as Int32 values instead of the edited text. When the
        /// protocol cell (column 5) is validated and its port and protocol already exist in another
        /// row, the protocol is flipped between TCP and UDP. Editing is then reopened with a
        /// notice. For example, if 80/TCP is already present, a new 80/TCP row becomes 80/UDP. The
        /// flipped protocol is not checked again.
        /// </summary>
        private void dataGridViewManagementPME_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                if (dataGridViewManagementPME[e.ColumnIndex, e.RowIndex].Value != null)
                    dataGridViewManagementPME[e.ColumnIndex, e.RowIndex].Value = Convert.ToInt32(dataGridViewManagementPME[e.ColumnIndex, e.RowIndex].Value);
            if (e.ColumnIndex == 5 && dataGridViewManagementPME[4, e.RowIndex].Value != null && DoesExternalPortExist(Convert.ToInt32(dataGridViewManagementPME[4, e.RowIndex].Value.ToString()), dataGridViewManagementPME[5, e.RowIndex].Value.ToString(), e.RowIndex))
            {
                if (dataGridViewManagementPME[5, e.RowIndex].Value.ToString().CompareTo("TCP") == 0)
                    dataGridViewManagementPME[5, e.RowIndex].Value = "UDP";
                else
                    dataGridViewManagementPME[5, e.RowIndex].Value = "TCP";
                dataGridViewManagementPME.CurrentCell = dataGridViewManagementPME[5, e.RowIndex];
                dataGridViewManagementPME.BeginEdit(false);
                // toolTipInvalidInput.Active also serves as the pending-invalid-input flag that
                // the Leave handler, CellEndEdit and IsGridViewOK read. The tooltip is switched
                // off, shown empty, then switched back on before the real text is shown on the
                // editing control.
                toolTipInvalidInput.Active = false;
                toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                toolTipInvalidInput.Active = true;
                // This notice disappears after 3000 ms, unlike the validation tooltips, which have
                // no duration.
                toolTipInvalidInput.Show("The specified external " + dataGridViewManagementPME[5, e.RowIndex].Value + " port is already forwarded.\nThe protocol was automatically revised.", dataGridViewManagementPME.EditingControl, 3000);
            }
        }
        /// <summary>
        /// Sorting is turned off on all six columns while a cell is being edited; CellEndEdit turns
        /// it back on. An empty protocol defaults to TCP so that the duplicate-port check in
        /// CellValidating always has a protocol to compare.
        /// </summary>
        private void dataGridViewManagementPME_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            for (int i = 0; i < 6; i++)
                dataGridViewManagementPME.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            if (dataGridViewManagementPME[5, e.RowIndex].Value == null || dataGridViewManagementPME[5, e.RowIndex].Value.ToString().CompareTo("") == 0)
                dataGridViewManagementPME[5, e.RowIndex].Value = "TCP";
        }
        /// <summary>
        /// Restores automatic sorting and hides any error tooltip. An incomplete committed row is
        /// removed only if a validation failure set invalidEntry. An incomplete placeholder row has
        /// the TCP default cleared, so it shows empty again. invalidEntry is reset after every
        /// edit.
        /// </summary>
        private void dataGridViewManagementPME_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            for (int i = 0; i < 6; i++)
                dataGridViewManagementPME.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
            if (toolTipInvalidInput.Active)
                toolTipInvalidInput.Active = false;
            if ((dataGridViewManagementPME[1, e.RowIndex].Value == null || dataGridViewManagementPME[2, e.RowIndex].Value == null || dataGridViewManagementPME[3, e.RowIndex].Value == null || dataGridViewManagementPME[4, e.RowIndex].Value == null) && !dataGridViewManagementPME.Rows[e.RowIndex].IsNewRow && invalidEntry)
                {
                    dataGridViewManagementPME.Rows.RemoveAt(e.RowIndex);
                    MessageBox.Show("Any uncommitted entries have been automatically deleted.",
                    "Entry Deletion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            else if ((dataGridViewManagementPME[1, e.RowIndex].Value == null || dataGridViewManagementPME[2, e.RowIndex].Value == null || dataGridViewManagementPME[3, e.RowIndex].Value == null || dataGridViewManagementPME[4, e.RowIndex].Value == null) && dataGridViewManagementPME.Rows[e.RowIndex].IsNewRow)
                    dataGridViewManagementPME[5, e.RowIndex].Value = "";
            invalidEntry = false;
        }
        /// <summary>
        /// Checks only while a cell is in edit mode. Column 1 must not be blank, column 2 must pass
        /// IsValidIP, and columns 3 and 4 must pass IsValidPort; column 4 must also be unique for
        /// the row's protocol. Setting e.Cancel keeps the user in the cell, and invalidEntry tells
        /// CellEndEdit to drop the row. Each failure returns, so only the first message is shown.
        /// </summary>
        private void dataGridViewManagementPME_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dataGridViewManagementPME.IsCurrentCellInEditMode)
            {
                if (e.ColumnIndex == 1)
                    if (e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()))
                    {
                        e.Cancel = true;
                        invalidEntry = true;
                        toolTipInvalidInput.Active = false;
                        toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                        toolTipInvalidInput.Active = true;
                        toolTipInvalidInput.Show("Please specify a valid application name (e.g., UPnPPW)" + "\n" + "or hit the Esc key to undo any changes.", dataGridViewManagementPME.EditingControl);
                        return;
                    }
                if (e.ColumnIndex == 2)
                    if (e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()) || !IsValidIP(e.FormattedValue.ToString().Trim()))
                    {
                        e.Cancel = true;
                        invalidEntry = true;
                        toolTipInvalidInput.Active = false;
                        toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                        toolTipInvalidInput.Active = true;
                        toolTipInvalidInput.Show("Please specify a valid IP address (e.g., 192.168.0.100)" + "\n" + "or hit the Esc key to undo any changes.", dataGridViewManagementPME.EditingControl);
                        return;
                    }
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    if (e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()) || !IsValidPort(e.FormattedValue.ToString().Trim()))
                    {
                        e.Cancel = true;
                        invalidEntry = true;
                        toolTipInvalidInput.Active = false;
                        toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                        toolTipInvalidInput.Active = true;
                        toolTipInvalidInput.Show("Please specify a valid port number (e.g., 1-65535)" + "\n" + "or hit the Esc key to undo any changes.", dataGridViewManagementPME.EditingControl);
                        return;
                    }
                // For column 4 this is reached only with valid port text, because the check above
                // returns otherwise, so the conversion gets a numeric string. For the other
                // columns the && stops before the conversion.
                if (e.ColumnIndex == 4 && DoesExternalPortExist(Convert.ToInt32(e.FormattedValue), dataGridViewManagementPME[5, e.RowIndex].Value.ToString(), e.RowIndex))
                {
                    e.Cancel = true;
                    invalidEntry = true;
                    toolTipInvalidInput.Active = false;
                    toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                    toolTipInvalidInput.Active = true;
                    toolTipInvalidInput.Show("The specified external " + dataGridViewManagementPME[5, e.RowIndex].FormattedValue + " port is already forwarded." + "\n" + "Please specify a unique external port.", dataGridViewManagementPME.EditingControl);
                    return;
                }
                else
                {
                    // A valid value in any column reaches this branch, because the column-4
                    // condition is false for columns 1 to 3, and so any valid edit clears both
                    // flags.
                    toolTipInvalidInput.Active = false;
                    invalidEntry = false;
                }
            }
        }
        private void dataGridViewManagementPME_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Checks a row when focus leaves it, but not the placeholder row. For example, with
            // RowCount 5, rows 0 to 3 are checked and row 4 is skipped. Columns 1 to 4 are checked
            // in order. The first invalid cell is made current and opened for editing with the
            // matching message. Duplicate ports are not checked here.
            if (dataGridViewManagementPME.RowCount >= 2 && e.RowIndex + 1 != dataGridViewManagementPME.RowCount)
            {
                for (int i = 1; i < 5; i++)
                {
                    if (i == 1)
                    {
                        if (dataGridViewManagementPME[i, e.RowIndex].FormattedValue == null || string.IsNullOrEmpty(dataGridViewManagementPME[i, e.RowIndex].FormattedValue.ToString().Trim()))
                        {
                            e.Cancel = true;
                            invalidEntry = true;
                            dataGridViewManagementPME.CurrentCell = dataGridViewManagementPME[1, e.RowIndex];
                            dataGridViewManagementPME.BeginEdit(false);
                            toolTipInvalidInput.Active = false;
                            toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                            toolTipInvalidInput.Active = true;
                            toolTipInvalidInput.Show("Please specify a valid application name (e.g., UPnPPW)" + "\n" + "or hit the Esc key to undo any changes.", dataGridViewManagementPME.EditingControl);
                            return;
                        }
                    }
                    else if (i == 2)
                    {
                        if (dataGridViewManagementPME[i, e.RowIndex].FormattedValue == null || string.IsNullOrEmpty(dataGridViewManagementPME[i, e.RowIndex].FormattedValue.ToString().Trim()) || !IsValidIP(dataGridViewManagementPME[i, e.RowIndex].FormattedValue.ToString().Trim()))
                        {
                            e.Cancel = true;
                            invalidEntry = true;
                            dataGridViewManagementPME.CurrentCell = dataGridViewManagementPME[2, e.RowIndex];
                            dataGridViewManagementPME.BeginEdit(false);
                            toolTipInvalidInput.Active = false;
                            toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                            toolTipInvalidInput.Active = true;
                            toolTipInvalidInput.Show("Please specify a valid IP address (e.g., 192.168.0.100)" + "\n" + "or hit the Esc key to undo any changes.", dataGridViewManagementPME.EditingControl);
                            return;
                        }
                    }
                    else
                    {
                        if (dataGridViewManagementPME[i, e.RowIndex].FormattedValue == null || string.IsNullOrEmpty(dataGridViewManagementPME[i, e.RowIndex].FormattedValue.ToString().Trim()) || !IsValidPort(dataGridViewManagementPME[i, e.RowIndex].FormattedValue.ToString().Trim()))
                        {
                            e.Cancel = true;
                            invalidEntry = true;
                            dataGridViewManagementPME.CurrentCell = dataGridViewManagementPME[i, e.RowIndex];
                            dataGridViewManagementPME.BeginEdit(false);
                            toolTipInvalidInput.Active = false;
                            toolTipInvalidInput.Show("", dataGridViewManagementPME.EditingControl);
                            toolTipInvalidInput.Active = true;
                            toolTipInvalidInput.Show("Please specify a valid port number (e.g., 1-65535)" + "\n" + "or hit the Esc key to undo any changes.", dataGridViewManagementPME.EditingControl);
                            return;
                        }
                    }
                    // Reset after each column passes, so the flag ends false when all four columns
                    // are valid.
                    invalidEntry = false;
                }
            }
        }
        private void dataGridViewManagementPME_SelectionChanged(object sender, EventArgs e)
        {
            // Deselects the placeholder row if it is selected, so that it is never treated as a
            // real entry.
            for (int i = 0; i < dataGridViewManagementPME.SelectedRows.Count; i++)
                if (dataGridViewManagementPME.SelectedRows[i].IsNewRow)
            {
                    dataGridViewManagementPME.SelectedRows[i].Selected = false;
                    break;
            }
            int index = dataGridViewManagementPME.SelectedRows.Count - 1;
            // This handles the case where the last entry in SelectedRows is the grid's final row.
            // Otherwise any selection enables Remove and Copy, and no selection disables both.
            if (dataGridViewManagementPME.SelectedRows.Count > 0 && dataGridViewManagementPME.SelectedRows[index].Index == dataGridViewManagementPME.RowCount - 1)
            {
                dataGridViewManagementPME.SelectedRows[index].Selected = false;
                if (dataGridViewManagementPME.SelectedRows.Count == 1)
                {
                    toolStripButtonManagementRemove.Enabled = false;
                    toolStripButtonManagementCopy.Enabled = false;
                    return;
                }
            }
            else
            {
                if (dataGridViewManagementPME.SelectedRows.Count > 0)
                {
                    toolStripButtonManagementRemove.Enabled = true;
                    toolStripButtonManagementCopy.Enabled = true;
                    return;
                }
                toolStripButtonManagementRemove.Enabled = false;
                toolStripButtonManagementCopy.Enabled = false;
            }
        }
        // END MANAGEMENT TAB

        private void timerGeneralSplashScreen_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A System.Timers.Timer can fire off the UI thread. In that case the splash handler is
            // queued onto the UI thread with BeginInvoke, and otherwise it runs directly.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GTimerSplashDelegate(GTimerSplashHandler));
                return;
            }
            GTimerSplashHandler();
        }

        //CODE THAT NEEDS TO BE INVOKED - TIMER
        private void NetInfoUpdate()
        {
            // Any exception in this method is swallowed, so a tick with no WMI instance (a null
            // wmi) or a missing property just leaves the labels unchanged.
            try
            {
                double Dl, Ul;
                double Dlp = 0;
                double Ulp = 0;
                ManagementObject wmi = GetNetworkInformation();
                // The raw counter values are divided by 1024 to give KB, and the code treats them
                // as running totals.
                Dl = Convert.ToDouble(wmi["BytesReceivedPersec"].ToString()) / 1024.00;
                Ul = Convert.ToDouble(wmi["BytesSentPersec"].ToString()) / 1024.00;
                wmi.Dispose();
                // The change since the previous tick, in KB, is shown with a Kbps suffix. For
                // example, going from 5120 to 5632 KB shows 512.00.
                Dlp = Dl - oldDlBytes;
                Ulp = Ul - oldUlBytes;
                oldDlBytes = Dl;
                oldUlBytes = Ul;
                // The totals are converted from KB to MB. The "n" format adds group separators and
                // two decimals, so 2048000 KB shows as "2,000.00 MB".
                toolStripStatusLabelNIC.Text = " Network (in/out):" + "   " + string.Format("{0:n} MB / {1:n} MB", Dl / 1024.00, Ul / 1024.00);
                toolStripStatusLabelNICBand.Text = " Bandwidth (dl/ul):" + "   " + string.Format("{0:n} Kbps", Dlp) + " / " + string.Format("{0:n} Kbps", Ulp);
                MemoryManagement.FlushMemory();
            }
            catch
            {
            }
        }
        private void timerNetInfo_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Calls NetInfoUpdate directly, without the InvokeRequired check that the splash timer
            // handler uses.
            NetInfoUpdate();
        }
        //END CODE THAT NEEDS TO BE INVOKED - TIMER

        // BEGIN MISC FUNCTIONS
        private bool IsGridViewOK()
        {
            // An active error tooltip means a cell still holds invalid input, so focus moves
            // elsewhere and the caller stops before reading the grid. Otherwise focus leaves the
            // grid for the tab control, which stays visible and can take it, so the grid's
            // validating and leave handlers run before the rows are read.
            if (toolTipInvalidInput.Active)
            {
                displayViewMainIPLeft.Focus();
                return false;
            }
            this.ActiveControl = tabControlMain;
            return true;
        }


        private void MainForm_Load(object sender, EventArgs e)
        {
            // Hides the window at launch when the user has chosen to start in the tray.
            if (userDefinedUISettingsMinimizeToTrayOnLaunch)
                this.Hide();
            if (userDefinedMiscAutoDiscover)
                BeginInvoke(new MethodInvoker(GConnectHandler));
            MemoryManagement.FlushMemory();
        }
        private void toolStripButtonGeneralConnect_Click(object sender, EventArgs e)
        {
            // The button's caption is used as the connection state: "Connect" starts discovery,
            // and any other caption disconnects.
            if (toolStripButtonGeneralConnect.Text.CompareTo("Connect") == 0)
                GConnectHandler();
            else
                GDisconnectHandler();
        }
        private void toolStripButtonManagementSynchronize_Click(object sender, EventArgs e)
        {
            if (!IsGridViewOK())
                return;
            // Every row except the final placeholder becomes an entry, so a grid showing 4 rows
            // gives 3 entries. The row position is passed as the first argument, and both ports
            // are converted to UInt16, which fits the 1 to 65535 range that validation enforces.
            PortMappingEntries[] pMModEntriesList = new PortMappingEntries[dataGridViewManagementPME.RowCount - 1];
            for (int i = 0; i < dataGridViewManagementPME.RowCount - 1; i++)
                pMModEntriesList[i] = new PortMappingEntries(Convert.ToUInt16(i), Convert.ToUInt16(dataGridViewManagementPME[3, i].Value), Convert.ToUInt16(dataGridViewManagementPME[4, i].Value), dataGridViewManagementPME[5, i].Value.ToString(), dataGridViewManagementPME[2, i].Value.ToString(), dataGridViewManagementPME[1, i].Value.ToString(), Convert.ToBoolean(dataGridViewManagementPME[0, i].Value));
            // These sizes are the upper bounds that ModifiedPortMappingEntries needs; it trims
            // both arrays to the real counts.
            PortMappingEntries[] pMModEntriesToAdd = new PortMappingEntries[dataGridViewManagementPME.RowCount - 1];
            PortMappingEntries[] pMModEntriesToRemove = new PortMappingEntries[pMEntries.Length];
            ModifiedPortMappingEntries(pMModEntriesList, ref pMModEntriesToAdd, ref pMModEntriesToRemove);
            QueryWindow qW = new QueryWindow(UPnPCtrlWrap, pMModEntriesToRemove, pMModEntriesToAdd, userDefinedUISettingsSilentQueries);
            qW.ModifyAndRefreshPME();
            qW.ShowDialog();
            // A silent dialog can close before it is activated; the tab control takes the focus back.
            tabControlMain.Focus();
            // The QueryWindow's list replaces pMEntries, so the next Synchronize compares against
            // the list that QueryWindow returned.
            pMEntries = qW.pMEntries;
            DisplayPortMappingEntries(pMEntries);
            AddTextToDisplayView(qW.routerResponse);
            if (qW.isMoreInfo)
                tabControlMain.SelectedIndex = 2;
        }
        private void toolStripButtonManagementRemove_Click(object sender, EventArgs e)
        {
            if (!IsGridViewOK())
                return;
            // Builds entries only from the selected rows, in SelectedRows order, so i is the
            // position in the selection, not in the grid. An empty add list is passed.
            PortMappingEntries[] pMModEntriesToRemove = new PortMappingEntries[dataGridViewManagementPME.SelectedRows.Count];
            for (int i = 0; i < dataGridViewManagementPME.SelectedRows.Count; i++)
                pMModEntriesToRemove[i] = new PortMappingEntries(Convert.ToUInt16(i), Convert.ToUInt16(dataGridViewManagementPME.SelectedRows[i].Cells[3].Value), Convert.ToUInt16(dataGridViewManagementPME.SelectedRows[i].Cells[4].Value), dataGridViewManagementPME.SelectedRows[i].Cells[5].Value.ToString(), dataGridViewManagementPME.SelectedRows[i].Cells[2].Value.ToString(), dataGridViewManagementPME.SelectedRows[i].Cells[1].Value.ToString(), Convert.ToBoolean(dataGridViewManagementPME.SelectedRows[i].Cells[0].Value));
            QueryWindow qW = new QueryWindow(UPnPCtrlWrap, pMModEntriesToRemove, new PortMappingEntries[0], userDefinedUISettingsSilentQueries);
            qW.ModifyAndRefreshPME();
            qW.ShowDialog();
            tabControlMain.Focus();
            pMEntries = qW.pMEntries;
            DisplayPortMappingEntries(pMEntries);
            AddTextToDisplayView(qW.routerResponse);
            if (qW.isMoreInfo)
                tabControlMain.SelectedIndex = 2;
        }
        private void toolStripButtonManagementRefresh_Click(object sender, EventArgs e)
        {
            if (!IsGridViewOK())
                return;
            // Creates a QueryWindow with no entries to add or remove and runs RefreshPME(false)
            // before showing the dialog.
            QueryWindow qW = new QueryWindow(UPnPCtrlWrap, userDefinedUISettingsSilentQueries);
            qW.RefreshPME(false);
            qW.ShowDialog();
            tabControlMain.Focus();
            pMEntries = qW.pMEntries;
            DisplayPortMappingEntries(qW.pMEntries);
            AddTextToDisplayView(qW.routerResponse);
            if (qW.isMoreInfo)
                tabControlMain.SelectedIndex = 2;
        }
        private void displayViewGeneralLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the label column moves focus to the value column, so copy actions and
            // selection work on the values.
            displayViewGeneralRight.Focus();
        }
        private void contextMenuStripGeneralClipboard_Opening(object sender, CancelEventArgs e)
        {
            // Copy Selected is enabled only while some text is selected in the value view.
            toolStripMenuItemGeneralCopySelected.Enabled = displayViewGeneralRight.SelectionLength > 0;
        }
        private void toolStripMenuItemGeneralCopySelected_Click(object sender, EventArgs e)
        {
            displayViewGeneralRight.Focus();
            displayViewGeneralRight.Copy();
        }
        private void toolStripMenuItemGeneralCopyAll_Click(object sender, EventArgs e)
        {
            displayViewGeneralRight.Focus();
            displayViewGeneralRight.SelectAll();
            displayViewGeneralRight.Copy();
        }
        private void displayViewGeneralRight_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            UseDefaultBrowser(e.LinkText);
        }
        private void toolStripButtonGeneralCopy_Click(object sender, EventArgs e)
        {
            // When connected, copies the selection or, if nothing is selected, the whole value
            // view. Otherwise it copies the error label text without its "\n " pairs. The true
            // argument keeps the data on the clipboard after the application exits.
            if (IsConnectedToUPnPRouter())
            {
                if (displayViewGeneralRight.SelectionLength > 0)
                    displayViewGeneralRight.Copy();
                else
                {
                    displayViewGeneralRight.Focus();
                    displayViewGeneralRight.SelectAll();
                    displayViewGeneralRight.Copy();
                }
            }
            else
                Clipboard.SetDataObject(labelGeneralStatus.Text.Replace("\n ", ""), true);
            MessageBox.Show("The information in the display window has been copied to your clipboard.",
            "UPnP Port Works - Notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void toolStripButtonGeneralLogToFile_Click(object sender, EventArgs e)
        {
            saveFileDialogLogFile.DefaultExt = "log";
            saveFileDialogLogFile.Filter = "Log File (*.log)|*.log";
            if (saveFileDialogLogFile.ShowDialog() == DialogResult.OK)
            {
                // When connected, the value view is saved as plain text. Otherwise the error label
                // text is written with its "\n " pairs removed and its leading newline padding
                // trimmed.
                if (IsConnectedToUPnPRouter())
                {
                    displayViewGeneralRight.SaveFile(saveFileDialogLogFile.FileName, RichTextBoxStreamType.PlainText);
                }
                else
                {
                    // StreamWriter(path) creates the file or overwrites an existing one, using
                    // UTF-8.
                    TextWriter tw = new StreamWriter(saveFileDialogLogFile.FileName);
                    tw.Write(labelGeneralStatus.Text.Replace("\n ", "").Trim());
                    tw.Close();
                }
                MessageBox.Show("The information in the display window has been logged to file.",
                "UPnP Port Works - Notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void buttonGeneralCancel_Click(object sender, EventArgs e)
        {
            GSplashCancelHandler();
        }
        private void toolStripButtonGeneralRefresh_Click(object sender, EventArgs e)
        {
            // Refresh performs a full disconnect followed by a new discovery, so all of the
            // General tab is reloaded.
            GDisconnectHandler();
            GConnectHandler();
        }
        // END MISC FUNCTIONS
    }
}
