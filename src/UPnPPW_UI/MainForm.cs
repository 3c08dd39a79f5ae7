/*
 * Runs the main window of a UPnP port-mapping tool. It sets up the form, then runs router
 * discovery on a background thread while a splash timer counts down each attempt, and resets the
 * view on disconnect or cancel. Log messages go through SendStatusToDisplayView into
 * AddTextToDisplayView, which rebuilds the message view's RTF and recolors its punctuation on
 * every call. Port mappings move between a static array, the management grid and tag-delimited
 * text files. An import merges the file with the grid rows and passes both to a QueryWindow
 * dialog, whose result becomes the new array and grid contents. The Connect button's caption also
 * serves as the connection state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;
using UPnPNatControl;

namespace UPnPPW_UI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Router control object passed unchanged to each QueryWindow that ImportPortMappingEntries
        /// opens.
        /// </summary>
        UPnPNat UPnPCtrlWrap;
        string[] routerDetails;
        string localIP = null;
        string externalIP = null;
        /// <summary>
        /// Set only by GetUpdateFeed from the feed's clientIP tag; stays null when the host is
        /// unreachable or the feed does not match.
        /// </summary>
        string publicIP = null;
        string productDefinedVersionString = "3.1D";
        /// <summary>
        /// Filled by GetUpdateFeed from the feed's version tag, and null until a fetch matches.
        /// </summary>
        string webFeedDefinedProductVersionString;
        /// <summary>
        /// Static, so every MainForm instance shares it; after an import it is replaced by the
        /// array returned from the QueryWindow dialog.
        /// </summary>
        private static PortMappingEntries[] pMEntries;
        /// <summary>
        /// Created again by each GConnectHandler call and aborted by GSplashCancelHandler.
        /// </summary>
        private Thread discoveryThread = null;
        /// <summary>
        /// Cycles 0 to 3 in GTimerSplashHandler to animate zero to three trailing dots on the
        /// discovery label.
        /// </summary>
        int gSplashCount = 0;
        /// <summary>
        /// Remaining countdown for the current discovery attempt; reset to
        /// userDefinedDiscoveryTimeout on connect and whenever it reaches zero.
        /// </summary>
        int gDiscoveryTimeout = 0;
        /// <summary>
        /// Current attempt number shown as "Attempt ( n/max )"; it starts at 1 and
        /// GTimerSplashHandler increments it.
        /// </summary>
        int gRetries = 0;
        bool invalidEntry = false;
        int userDefinedDiscoveryTimeout = 0;
        int userDefinedDiscoveryRetries = 0;
        int userDefinedPMERefreshRate = 0;
        bool userDefinedPMEIsAutoRefresh = false;
        bool userDefinedUISettingsSilentQueries = false;
        bool userDefinedUISettingsMinimizeToTray = false;
        bool userDefinedUISettingsMinimizeToTrayOnLaunch = false;
        bool userDefinedUISettingsShowBalloonNotificationsInTray = false;
        bool userDefinedMiscAutoDiscover = false;
        bool userDefinedMiscAutoStartup = false;
        bool userDefinedMiscAutoUpdateCheck = false;
        /// <summary>
        /// Starts true; UIUpdate clears it unless the window opens minimized to the tray.
        /// </summary>
        bool firstLaunch = true;
        double oldDlBytes = 0;
        double oldUlBytes = 0;

        /// <summary>
        /// The control fields declared here are assigned by InitializeComponent, which the
        /// constructor calls first; every method below assumes they already exist.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DisplayView displayViewMainIPRight;
        private DisplayView displayViewMainIPLeft;
        private System.Timers.Timer timerGeneralSplashScreen;
        private System.Timers.Timer timerNetInfo;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.ImageList imageListTabIcons;
        private System.Windows.Forms.ToolTip toolTipInvalidInput;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGeneralCopySelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGeneralCopyAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGeneralClipboard;
        private System.Windows.Forms.StatusStrip statusStripNetInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNIC;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNICBand;
        private System.Windows.Forms.SaveFileDialog saveFileDialogLogFile;
        private System.Windows.Forms.OpenFileDialog openFileDialogPML;
        private System.Windows.Forms.NotifyIcon notifyIconTray;
        private System.Timers.Timer timerAutoRefresh;
        private System.Windows.Forms.TabPage tabPageSettings;
        private CustomTableLayoutPanel customTableLayoutPanelSettings;
        private System.Windows.Forms.ToolStrip toolStripSettingsCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettingsApply;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettingsDiscard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.Label labelSettingsHeader;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.GroupBox groupBoxSettingsMisc;
        private System.Windows.Forms.CheckBox checkBoxSettingsMiscAutoUpdateCheck;
        private System.Windows.Forms.CheckBox checkBoxSettingsMiscAutoStartup;
        private System.Windows.Forms.GroupBox groupBoxSettingsUIS;
        private System.Windows.Forms.CheckBox checkBoxSettingsUISMinimizeToTray;
        private System.Windows.Forms.CheckBox checkBoxSettingsUISSilentQueries;
        private System.Windows.Forms.GroupBox groupBoxSettingsPME;
        private System.Windows.Forms.Label labelSettingsPMESeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownSettingsPMERefresh;
        private System.Windows.Forms.CheckBox checkBoxSettingsPMERefresh;
        private System.Windows.Forms.GroupBox groupBoxSettingsUD;
        private System.Windows.Forms.Label labelSettingsUDSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownSettingsUDTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownSettingsUDRetries;
        private System.Windows.Forms.Label labelSettingsUDTimeout;
        private System.Windows.Forms.Label labelSettingsUDRetries;
        private System.Windows.Forms.TabPage tabPageMessages;
        private CustomTableLayoutPanel customTableLayoutPanelMessages;
        private DisplayView displayViewMessagesRM;
        private System.Windows.Forms.Label labelMessagesHeader;
        private System.Windows.Forms.ToolStrip toolStripMessagesCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButtonMessagesCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton toolStripButtonMessagesClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripButton toolStripButtonMessagesLogToFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.TabPage tabPageManagement;
        private CustomTableLayoutPanel customTableLayoutPanelManagement;
        private System.Windows.Forms.Label labelManagementHeader;
        private System.Windows.Forms.ToolStrip toolStripManagementCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton toolStripButtonManagementSynchronize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton toolStripButtonManagementRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton toolStripButtonManagementRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripButton toolStripButtonManagementCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripButton toolStripButtonManagementImportList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton toolStripButtonManagementExportList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.DataGridView dataGridViewManagementPME;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private CustomTableLayoutPanel customTableLayoutPanelGeneral;
        private System.Windows.Forms.Label labelGeneralHeader;
        private System.Windows.Forms.ToolStrip toolStripGeneralCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonGeneralConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonGeneralRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButtonGeneralCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButtonGeneralLogToFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Panel panelGeneralProgressBack;
        private System.Windows.Forms.Panel panelGeneralDiscoverProgress;
        private System.Windows.Forms.Button buttonGeneralCancel;
        private System.Windows.Forms.Label labelGeneralAttempt;
        private System.Windows.Forms.Label labelGeneralTimeout;
        private System.Windows.Forms.Label labelGeneralDiscoverRouter;
        private System.Windows.Forms.Label labelGeneralRouterImage;
        private System.Windows.Forms.ProgressBar progressBarGeneralDiscover;
        private System.Windows.Forms.Label labelGeneralStatus;
        private DisplayView displayViewGeneralRight;
        private DisplayView displayViewGeneralLeft;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMainIPClipboard;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMainIPCopySelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMainIPCopyAll;
        private System.Windows.Forms.CheckBox checkBoxSettingsMiscAutoDiscover;
        private System.Windows.Forms.CheckBox checkBoxSettingsUISMinimizeToTrayOnLaunch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessagesRM;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMessagesCopySelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMessagesCopyAll;
        private System.Windows.Forms.LinkLabel linkLabelMainHeader;
        private System.Windows.Forms.ContextMenu contextMenuTray;
        private System.Windows.Forms.MenuItem menuItemTrayAbout;
        private System.Windows.Forms.MenuItem menuItemTrayExit;
        private System.Windows.Forms.MenuItem menuItemTrayHideShow;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItemTrayCheckForUpdates;
        private System.Windows.Forms.CheckBox checkBoxSettingsUISBalloonToolTip;
        private System.Windows.Forms.TabPage tabPageAbout;
        private CustomTableLayoutPanel customTableLayoutPanelAbout;
        private System.Windows.Forms.Label labelAboutHeader;
        private System.Windows.Forms.ToolStrip toolStripAboutCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonAboutVisitUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonAboutContactUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonAboutDonate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private DisplayView displayViewAbout;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAboutClipboard;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAboutCopySelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAboutCopyAll;
        /// <summary>
        /// Grid cell indexes 0 to 5 used by DisplayPortMappingEntries and ImportPortMappingEntries
        /// map in this order to enabled flag, application name, internal client, internal port,
        /// external port and protocol.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column6;

        /// <summary>
        /// Order matters here. UIUpdate touches controls created by InitializeComponent and reads
        /// the minimize-on-launch flag as it stands after InitializeVars, so both must run before
        /// it.
        /// </summary>
        public MainForm()
        {
            // This is used for the WinForms designer.  Do not remove.
            InitializeComponent();
            InitializeVars();
            UIUpdate();
        }
        /// <summary>
        /// One-time visual setup: disables the three timers, attaches the tray menu, bolds the
        /// About headings, turns the contact lines into links and applies the minimize-on-launch
        /// choice.
        /// </summary>
        private void UIUpdate()
        {
            // With no synchronizing object, System.Timers.Timer raises Elapsed on a thread-pool
            // thread rather than marshalling it to the form's UI thread.
            timerNetInfo.SynchronizingObject = null;
            timerNetInfo.Enabled = false;
            timerAutoRefresh.SynchronizingObject = null;
            timerAutoRefresh.Enabled = false;
            timerGeneralSplashScreen.SynchronizingObject = null;
            timerGeneralSplashScreen.Enabled = false;
            // The tray icon uses the older ContextMenu type, not a ContextMenuStrip.
            notifyIconTray.ContextMenu = contextMenuTray;
            labelGeneralStatus.Image = Properties.Resources.Warning; 
            toolTipInvalidInput.Active = false;
            AutoFormFont.Fix(this);
            
            // Hack to make text bold in RichTextBox
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("Overview:"), 8);
            // Each heading is located with IndexOf and selected by a fixed length. The About text
            // must contain every heading, since a missing one gives -1, and Select rejects a
            // negative start.
            displayViewAbout.SelectionFont = new Font(displayViewAbout.Font, FontStyle.Bold);
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("Credits:"), 8);
            displayViewAbout.SelectionFont = new Font(displayViewAbout.Font, FontStyle.Bold);
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("Features:"), 9);
            displayViewAbout.SelectionFont = new Font(displayViewAbout.Font, FontStyle.Bold);
            
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("Contact:"), 8);
            displayViewAbout.SelectionFont = new Font(displayViewAbout.Font, FontStyle.Bold);
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("Notes:"), 6);
            displayViewAbout.SelectionFont = new Font(displayViewAbout.Font, FontStyle.Bold);
            
            // Hack to create links
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("contact@portworks.example"), "contact@portworks.example".Length);
            // The address is first selected in the text, then InsertLink receives the same visible
            // text and a mailto target for it.
            displayViewAbout.InsertLink("contact@portworks.example", "mailto:contact@portworks.example");
            displayViewAbout.Select(displayViewAbout.Text.IndexOf("irc.portworks.example:6667/portworks"), "irc.portworks.example:6667/portworks".Length);
            displayViewAbout.InsertLink("irc.portworks.example:6667/portworks", "irc://irc.portworks.example:6667/portworks");
            // Collapses the selection to the start so the About view shows no highlighted text
            // after the link edits.
            displayViewAbout.Select(0, 0);

            // Minimizing here leaves firstLaunch true; otherwise it is cleared at once.
            if (userDefinedUISettingsMinimizeToTrayOnLaunch)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                firstLaunch = false;
            }
        }
        /// <summary>
        /// Appends text to the message log and recolors the whole log. It rebuilds plain text,
        /// takes its RTF, makes sure a color table exists, then wraps each of the characters [ ] -
        /// | ( ) &lt; &gt; in \cfN color switches before loading the RTF back.
        /// </summary>
        private void AddTextToDisplayView(string strTextToAdd)
        {
            // Reading Text drops all formatting, so the log is rebuilt as plain text and colors
            // from earlier calls are regenerated by the loop below rather than kept.
            string previousText = displayViewMessagesRM.Text;
            displayViewMessagesRM.Clear();
            displayViewMessagesRM.AppendText(previousText + strTextToAdd);
            // The RTF is captured and the control cleared; the final Rtf assignment restores the
            // content with colors.
            string rtf = displayViewMessagesRM.Rtf;
            displayViewMessagesRM.Clear();
            
            // A freshly generated RTF from plain text may lack a color table, and the \cfN codes
            // below need one to refer to.
            int wherecolortbl = rtf.IndexOf("colortbl;");

            if (wherecolortbl == -1)
            {
                // The table goes just before the first '{' after the \rtf header word. If there is
                // none, it goes one character before the next '}'.
                int insertPosition = rtf.IndexOf("\\rtf");
                int insertPosition2 = rtf.IndexOf('{', insertPosition);
                if (insertPosition2 == -1)
                    insertPosition2 = rtf.IndexOf('}', insertPosition) - 1;
                // Index 0 is the default entry from the leading ";". Indexes 1 to 9 follow in
                // order, and entry 4 is empty (";;"), so \cf4 falls back to the default color.
                // \cf2 selects RGB 0/150/0, \cf5 75/0/130, \cf6 200/0/0 and \cf7 47/79/79.
                rtf = rtf.Insert(insertPosition2, "{\\colortbl ;\\red128\\green0\\blue0;\\red0\\green150\\blue0;" +
                "\\red0\\green0\\blue255;;\\red75\\green0\\blue130;\\red200\\green0\\blue0;" +
                "\\red47\\green79\\blue79;\\red0\\green0\\blue127;\\red252\\green127\\blue0;}");
            }

            // The loop scans the RTF string itself, header included, so any matching character
            // anywhere in it gets color codes.
            for (int i = 0; i < rtf.Length; i++)
            {
                // Trace for '[' at position i: "\cf4 " is inserted after it and "\cf2 " before it,
                // putting '[' at i+5. Then i += 6 and the loop's i++ resume at i+7, inside "\cf4
                // ", which holds none of the matched characters, so no character is colored twice.
                if (rtf[i] == '[')
                {
                     rtf = rtf.Insert(i + 1, "\\cf4 ");
                     rtf = rtf.Insert(i, "\\cf2 ");
                     i += 6;
                }
                else if (rtf[i] == ']')
                {
                    // A closing bracket returns text to \cf0, the default color, so text after "]"
                    // is uncolored while the bracketed time is drawn with \cf4.
                    rtf = rtf.Insert(i + 1, "\\cf0 ");
                    rtf = rtf.Insert(i, "\\cf2 ");
                    i += 6;
                }
                else if (rtf[i] == '-')
                {
                    // The dash before "(Status)" is green and switches the following text to \cf7.
                    rtf = rtf.Insert(i + 1, "\\cf7 ");
                    rtf = rtf.Insert(i, "\\cf2 ");
                    i += 6;
                }
                else if (rtf[i] == '|')
                {
                    // The bar uses \cf1 and switches what follows to \cf6, the only character here
                    // whose own color is not \cf2.
                    rtf = rtf.Insert(i + 1, "\\cf6 ");
                    rtf = rtf.Insert(i, "\\cf1 ");
                    i += 6;
                }
                else if (rtf[i] == '(')
                {
                    rtf = rtf.Insert(i + 1, "\\cf7 ");
                    rtf = rtf.Insert(i, "\\cf2 ");
                    i += 6;
                }
                else if (rtf[i] == ')')
                {
                    rtf = rtf.Insert(i + 1, "\\cf6 ");
                    rtf = rtf.Insert(i, "\\cf2 ");
                    i += 6;
                }
                else if (rtf[i] == '<')
                {
                    // The angle brackets around the action name in SendStatusToDisplayView's
                    // output color the action with \cf5.
                    rtf = rtf.Insert(i + 1, "\\cf5 ");
                    rtf = rtf.Insert(i, "\\cf2 ");
                    i += 6;
                }
                else if (rtf[i] == '>')
                {
                    rtf = rtf.Insert(i + 1, "\\cf6 ");
                    rtf = rtf.Insert(i, "\\cf2 ");
                    i += 6;
                }
            }
            // Loading the modified RTF replaces the whole log content that was cleared above.
            displayViewMessagesRM.Rtf = rtf;
        }
        /// <summary>
        /// Formats one log entry and appends it. Example: with a 19-character local time string,
        /// the output is newline, three spaces, "[time] &lt;action&gt;", newline, then 44 spaces
        /// (19 + 25) and "- (Status):  message" plus a newline. The brackets, angle brackets, dash
        /// and parentheses then pick up colors in AddTextToDisplayView.
        /// </summary>
        private void SendStatusToDisplayView(string action, string statusMSG)
        {
            DateTime localTime = System.DateTime.Now;
            statusMSG = "\n   [" + localTime + "] <" + action + ">\n" + new string(' ', localTime.ToString().Length + 25) + "- (Status):  " + statusMSG + "\n";
            AddTextToDisplayView(statusMSG);
        }
        /// <summary>
        /// Starts a discovery attempt. It shows the progress panel, disables Connect and Refresh so
        /// they cannot be clicked again mid-discovery, resets the countdown state and attempt 1,
        /// starts the splash timer, then runs DisplayRouterInfoThread on a new thread.
        /// </summary>
        private void GConnectHandler()
        {
            panelGeneralDiscoverProgress.Visible = true;
            labelGeneralStatus.Visible = false;
            toolStripButtonGeneralConnect.Enabled = false;
            toolStripButtonGeneralRefresh.Enabled = false;
            gDiscoveryTimeout = userDefinedDiscoveryTimeout;
            gRetries = 1;
            progressBarGeneralDiscover.Value = 0;
            // The progress bar's maximum equals the timeout, so GTimerSplashHandler can step it by
            // one per tick up to a full bar.
            progressBarGeneralDiscover.Maximum = userDefinedDiscoveryTimeout;
            labelGeneralTimeout.Text = "Timeout in " + userDefinedDiscoveryTimeout + " seconds.";
            labelGeneralAttempt.Text = "Attempt ( " + 1 + "/" + userDefinedDiscoveryRetries + " )";
            timerGeneralSplashScreen.Start();

            ThreadStart start = new ThreadStart(DisplayRouterInfoThread);
            discoveryThread = new Thread(start);
            // As a background thread it does not keep the process alive if the form closes during
            // discovery.
            discoveryThread.IsBackground = true;
            discoveryThread.Start();
        }
        /// <summary>
        /// Returns the UI to the disconnected state. It shows N/A placeholders, clears the mapping
        /// grid, hides the general views behind the status message, flips the button back to
        /// Connect, stops both timers and logs the detach.
        /// </summary>
        private void GDisconnectHandler()
        {
            toolStripStatusLabelNIC.Text = " Network [in/out]:   N/A";
            toolStripStatusLabelNICBand.Text = " Bandwidth [dl/ul]:   N/A";
            labelGeneralStatus.Image = Properties.Resources.Warning;
            displayViewMainIPRight.Text = "N/A\nN/A\nN/A";
            labelGeneralStatus.Text = "\n\n\n\n\n\n\n\n\n\n\n       UPnP Port Works is currently not connected to your router.  Please make sure that UPnP is enabled on\n" +
                " your router and then proceed by clicking on the 'Connect' button in the toolbar panel below.\n"; 
            // Clearing the grid here means ImportPortMappingEntries later builds an empty local
            // list while disconnected.
            dataGridViewManagementPME.Rows.Clear();
            displayViewGeneralLeft.Visible = false;
            displayViewGeneralRight.Visible = false;
            labelGeneralStatus.Visible = true;
            toolStripStatusLabel.Text = " Status:  Disconnected";
            // Sets the caption back to "Connect", which IsConnectedToUPnPRouter reads as
            // disconnected.
            ToolStripButtonCDToggle(false);
            toolStripButtonGeneralRefresh.Enabled = false;
            timerNetInfo.Stop();
            
            displayViewGeneralLeft.Text = "";
            displayViewGeneralRight.Text = "";
            timerAutoRefresh.Stop();
            
            SendStatusToDisplayView("UPnP Disconnect", "DetachUPnPRouter() - Successful");
        }
        /// <summary>
        /// Re-enables the button and sets its image and caption. The caption "Disconnect" is the
        /// connected state that IsConnectedToUPnPRouter tests for.
        /// </summary>
        private void ToolStripButtonCDToggle(bool connect)
        {
            toolStripButtonGeneralConnect.Enabled = true;
            if (connect)
            {
                toolStripButtonGeneralConnect.Image = Properties.Resources.Disconnect;
                toolStripButtonGeneralConnect.Text = "Disconnect";
            }
            else
            {
                toolStripButtonGeneralConnect.Image = Properties.Resources.Connect;
                toolStripButtonGeneralConnect.Text = "Connect";
            }
        }
        /// <summary>
        /// Treats a successful TCP connect to a fixed web host on port 80 as being online. Any
        /// exception, such as a DNS or connection failure, yields false; the call blocks until the
        /// connect succeeds or fails.
        /// </summary>
        private bool IsConnectedToInternet()
        {
            try
            {
                System.Net.Sockets.TcpClient connection = new System.Net.Sockets.TcpClient("www.portworks.example", 80);
                connection.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Fetches the update feed only when the online check passes. When the pattern matches, it
        /// stores the client IP and product version; otherwise both fields keep their previous
        /// values.
        /// </summary>
        private void GetUpdateFeed()
        {
            if (IsConnectedToInternet())
            {
                // Without RegexOptions.Singleline '.' does not match newlines, so the clientIP
                // tag, product name and version tag must all sit on one line of the page. The
                // greedy ".+" captures run to the last matching closing tag.
                Regex rx = new Regex("<clientIP>IP:  (.+)</clientIP>.+<productName>UPnPPW</productName> <version>(.+)</version>");
                Match m = rx.Match(WebFeed.GetPage("http://www.portworks.example/projects/updatefeed.php"));
                if (m.Success)
                {
                    publicIP = m.Groups[1].Value;
                    webFeedDefinedProductVersionString = m.Groups[2].Value;
                }
            }
        }
        /// <summary>
        /// Enables Apply and Discard once any setting control reports a change.
        /// </summary>
        private void ApplicationSettingsChanged()
        {
            toolStripButtonSettingsDiscard.Enabled = true;
            toolStripButtonSettingsApply.Enabled = true;
        }
        /// <summary>
        /// Connection state is read from the Connect button caption, which ToolStripButtonCDToggle
        /// sets; only an exact "Disconnect" counts as connected.
        /// </summary>
        private bool IsConnectedToUPnPRouter()
        {
            if (toolStripButtonGeneralConnect.Text.CompareTo("Disconnect") == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Advances the discovery splash by one step per timer tick. Trace with a 10-second
        /// timeout: the first tick shows "Timeout in 10 seconds.", bar value 1, and the count drops
        /// to 9. The tenth tick shows "1 second." with bar value 10, the maximum, and the count
        /// drops to 0. The next tick resets the bar and count to 10, moves to attempt 2, and then
        /// shows bar value 1.
        /// </summary>
        private void GTimerSplashHandler()
        {
            if (gDiscoveryTimeout == 0)
            {
                progressBarGeneralDiscover.Value = 0;
                gDiscoveryTimeout = userDefinedDiscoveryTimeout;
                gRetries++;
                labelGeneralAttempt.Text = "Attempt ( " + gRetries + "/" + userDefinedDiscoveryRetries + " )";
            }

            // Wraps the counter so the label cycles through no dots, then one, two and three dots
            // before resetting.
            if (gSplashCount > 3)
                gSplashCount = 0;

            // Write the UPnP discovery progress status and time remaining
            if (gSplashCount == 0)
                labelGeneralDiscoverRouter.Text = "Discovering UPnP router";
            else if (gSplashCount == 1)
                labelGeneralDiscoverRouter.Text += ".";
            else if (gSplashCount == 2)
                labelGeneralDiscoverRouter.Text += ".";
            else 
                labelGeneralDiscoverRouter.Text += ".";
            gSplashCount++;
            
            labelGeneralTimeout.Text = "Timeout in " + gDiscoveryTimeout + (gDiscoveryTimeout > 1 ? " seconds." : " second.");
            // Adding 1 makes the first tick show progress and the last tick fill the bar exactly
            // to its maximum.
            progressBarGeneralDiscover.Value = userDefinedDiscoveryTimeout - gDiscoveryTimeout + 1;
            gDiscoveryTimeout--;
        }
        /// <summary>
        /// Cancels discovery. It stops the splash timer, hides the panel, logs the cancel and
        /// resets the UI through GDisconnectHandler before aborting the discovery thread.
        /// </summary>
        private void GSplashCancelHandler()
        {
            timerGeneralSplashScreen.Stop();
            gSplashCount = 0;
            panelGeneralDiscoverProgress.Visible = false;
            SendStatusToDisplayView("UPnP Discover", "Sucessfully cancelled UPnP router discovery.");
            GDisconnectHandler();
            // Assumes GConnectHandler has already created the thread; the UI reset above runs
            // first, so the form is back to Connect whatever the abort does.
            discoveryThread.Abort();
        }
        /// <summary>
        /// Writes entries into the grid by reusing existing rows and adding rows only when needed,
        /// then deletes leftover rows at the end. The parameter shadows the static pMEntries field.
        /// </summary>
        public void DisplayPortMappingEntries(PortMappingEntries[] pMEntries)
        {
            int index = 0;
            // An empty array clears every row instead of running the trimming logic below.
            if (pMEntries.Length == 0)
            {
                dataGridViewManagementPME.Rows.Clear();
            }
            else
            {
                for (int i = 0; i < pMEntries.Length; i++) // Loop from 0 to Total Numbers 
                {
                    // Rows.Count includes the grid's trailing new-row placeholder. When i+1
                    // reaches the count, row i would be that placeholder, so a real row is added
                    // first. Example: a grid holding only the placeholder (count 1) gets a row
                    // added for i=0, giving count 2.
                    if (i + 1 >= dataGridViewManagementPME.Rows.Count)
                    {
                        dataGridViewManagementPME.Rows.Add();
                    }
                    dataGridViewManagementPME[0, i].Value = pMEntries[i].enabled;
                    dataGridViewManagementPME[1, i].Value = pMEntries[i].applicationName;
                    dataGridViewManagementPME[2, i].Value = pMEntries[i].internalClient;
                    // Ports are stored as Int32 cell values; ImportPortMappingEntries later reads
                    // them back with Convert.ToUInt16.
                    dataGridViewManagementPME[3, i].Value = Convert.ToInt32(pMEntries[i].internalPort);
                    dataGridViewManagementPME[4, i].Value = Convert.ToInt32(pMEntries[i].externalPort);
                    dataGridViewManagementPME[5, i].Value = pMEntries[i].protocol;
                    dataGridViewManagementPME[0, i].ReadOnly = false;
                    index = i;
                }
                // Trims rows left over from a longer previous list. Example: 5 data rows plus the
                // placeholder (count 6) and 3 entries: index ends at 2, rowsToDelete = 6 - 4 = 2,
                // so rows 4 and then 3 are removed.
                if (pMEntries.Length < dataGridViewManagementPME.Rows.Count - 1)
                {
                    int rowsToDelete = dataGridViewManagementPME.Rows.Count - (pMEntries.Length + 1);
                    // Removing from the highest index downward keeps the lower indexes valid while
                    // rows shift.
                    for (int i = rowsToDelete; i > 0; i--)
                    {
                        // The IsNewRow check keeps the placeholder row out of deletion, since the
                        // grid does not allow removing it.
                        if (!dataGridViewManagementPME.Rows[index + i].IsNewRow)
                        {
                            dataGridViewManagementPME.Rows.RemoveAt(index + i);
                        }
                    }
                }

            }
        }
        private void ExportPortMappingEntries(PortMappingEntries[] pMEntries, string exportFile)
        {
            TextWriter tw = new StreamWriter(exportFile);
            for (int i = 0; i < pMEntries.Length; i++)
            {
                string exportLine = "<Enabled>" + (pMEntries[i].enabled ? "1" : "0") +
                                    "</Enabled> <AppName>" + pMEntries[i].applicationName +
                                    "</AppName> <InternalIP>" + pMEntries[i].internalClient +
                                    "</InternalIP> <InternalPort>" + pMEntries[i].internalPort +
                                    "</InternalPort> <ExternalPort>" + pMEntries[i].externalPort +
                                    "</ExternalPort> <Protocol>" + pMEntries[i].protocol + "</Protocol>";
                tw.WriteLine(exportLine);
            }
            tw.Close();
        }
        /// <summary>
        /// Parses a mapping file and merges it with the grid. Every line must match and validate;
        /// the first bad line stops parsing and returns false without touching the grid. When all
        /// lines pass, the parsed entries and the grid's rows go to ModifiedPortMappingEntries and
        /// then a QueryWindow, whose result refreshes the grid and log.
        /// </summary>
        private bool ImportPortMappingEntries(string importFile)
        {
            string importLine = null;
            bool allLinesParsed = false;
            // Determine the number of lines in the file to figure out the lenght of the pMEntries object
            int num_lines = File.ReadAllLines(importFile).Length;
            int num_port_mappings = 0;
            TextReader tr = new StreamReader(importFile);
            Regex pmlRegEx = new Regex("<Enabled>(0|1)</Enabled> <AppName>(.+)</AppName> <InternalIP>(.+)</InternalIP> <InternalPort>(.+)</InternalPort> <ExternalPort>(.+)</ExternalPort> <Protocol>(TCP|UDP)</Protocol");
            // A second array of the same size is passed by ref to ModifiedPortMappingEntries
            // below.
            PortMappingEntries[] importPMEntries = new PortMappingEntries[num_lines];
            PortMappingEntries[] daemonPMEntries = new PortMappingEntries[num_lines];
            while ((importLine = tr.ReadLine()) != null)
            {
                Match m = pmlRegEx.Match(importLine);
                // Each line needs the enabled flag 0 or 1, a protocol of exactly TCP or UDP in
                // upper case, an internal IP accepted by IsValidIP and both ports accepted by
                // IsValidPort.
                if (!((m.Groups.Count == 7) && (IsValidIP(m.Groups[3].ToString())) && (IsValidPort(m.Groups[4].ToString())) && (IsValidPort(m.Groups[5].ToString()))))
                {
                    // Resetting to false means a failure on any line, even after earlier lines
                    // parsed, makes the whole import return false.
                    allLinesParsed = false;
                    break;
                }
                else
                {
                    // Entries are numbered by their position in the file. An enabled flag of "1"
                    // becomes true, and the ports are converted to UInt16.
                    importPMEntries[num_port_mappings] = new PortMappingEntries(Convert.ToUInt16(num_port_mappings),
                        Convert.ToUInt16(m.Groups[4].Value), Convert.ToUInt16(m.Groups[5].Value),
                        m.Groups[6].Value, m.Groups[3].Value, m.Groups[2].Value,
                        Convert.ToUInt16(m.Groups[1].ToString()) == 1);
                    // Because the flag is set only inside the loop, an empty file leaves it false
                    // and the import reports failure.
                    allLinesParsed = true;
                    num_port_mappings++;
                }
            }
            tr.Close();
            if (allLinesParsed)
            {
                // The grid's last row is the new-row placeholder, so RowCount - 1 data rows are
                // copied; they are read back as entries using the same cell order that
                // DisplayPortMappingEntries writes.
                PortMappingEntries[] localPMEntries = new PortMappingEntries[dataGridViewManagementPME.RowCount - 1];
                int i;
                for (i = 0; i < dataGridViewManagementPME.RowCount - 1; i++)
                {
                    localPMEntries[i] = new PortMappingEntries(Convert.ToUInt16(i),
                        Convert.ToUInt16(dataGridViewManagementPME.Rows[i].Cells[3].Value),
                        Convert.ToUInt16(dataGridViewManagementPME.Rows[i].Cells[4].Value),
                        dataGridViewManagementPME.Rows[i].Cells[5].Value.ToString(),
                        dataGridViewManagementPME.Rows[i].Cells[2].Value.ToString(),
                        dataGridViewManagementPME.Rows[i].Cells[1].Value.ToString(),
                        Convert.ToBoolean(dataGridViewManagementPME.Rows[i].Cells[0].Value));
                }
                // Both arrays are passed by ref, so the merge may replace them before they are
                // handed to the dialog.
                ModifiedPortMappingEntries(importPMEntries, ref daemonPMEntries, ref localPMEntries);
                QueryWindow qW = new QueryWindow(UPnPCtrlWrap, localPMEntries, daemonPMEntries, userDefinedUISettingsSilentQueries);
                // The dialog performs its modify-and-refresh step before it is shown modally;
                // ShowDialog blocks until the user closes it.
                qW.ModifyAndRefreshPME();
                qW.ShowDialog();
                this.tabControlMain.Focus();
                // The dialog's entries replace the static array and are then redrawn in the grid,
                // and the router response is appended to the message log.
                pMEntries = qW.pMEntries;
                DisplayPortMappingEntries(pMEntries);
                this.AddTextToDisplayView(qW.routerResponse);
                // When the dialog reports more information, the view switches to the tab at index
                // 2.
                if (qW.isMoreInfo) { this.tabControlMain.SelectedIndex = 2; }
            }
            // True only when every line parsed and the dialog flow ran; false means the file was
            // rejected and nothing changed.
            return allLinesParsed;
        }
    }
  }
