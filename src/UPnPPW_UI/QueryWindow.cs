/*
 * Runs a UPnP router query on a background thread while a one-second timer animates the status
 * text and counts down a ten-second timeout. One constructor prepares a refresh and the other
 * prepares a batch of removals followed by additions; the caller then starts the work with
 * RefreshPME or ModifyAndRefreshPME. The worker appends a text log to routerResponse, stores the
 * router's current mapping list in pMEntries, and hands UpdateQueryUI back to the window's thread
 * with BeginInvoke. UpdateQueryUI stops the timer and either shows success or failure or, for
 * silent queries, closes the window. While the timer runs, FormClosing refuses to close the
 * window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using UPnPNatControl;


namespace UPnPPW_UI
{
	/// <summary>
	/// Window shown while a query is executed by the UPnP router.
	/// </summary>
	public class QueryWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelQueryWindow;
		private System.Windows.Forms.Label labelQueryWindowRouterImage;
		private System.Windows.Forms.Button buttonQueryWindowClose;
		private System.Windows.Forms.Panel panelQueryWindowStatus;
		private System.Windows.Forms.Label labelQueryWindowTimeout;
		private System.Windows.Forms.Label labelQueryWindowStatus;
		private System.Windows.Forms.ProgressBar progressBarQueryWindowProgress;
		private System.Windows.Forms.Panel panelQueryWindowResults;
		private System.Windows.Forms.LinkLabel linkLabelQueryWindowInfo;
		private System.Windows.Forms.Label labelQueryWindowResults;
		private System.Windows.Forms.Timer timerQueryWindowUpdate;
		private System.Windows.Forms.Label labelQueryWindowWait;
        /// <summary>
        /// Mapping list read back from the router after the action; it is written on the worker
        /// thread, so read it only after the window has shown its result.
        /// </summary>
        public PortMappingEntries[] pMEntries;
		/// <summary>
		/// routerResponse collects one log block per removal, addition and refresh; isMoreInfo is
		/// set only by the info link, letting a caller tell it apart from the Close button.
		/// </summary>
		public string routerResponse; public bool isMoreInfo;

        // Query Window
        int qwSplashCount = 0;
        /// <summary>
        /// Seconds left in the countdown; each tick shows it and then decrements it, and the
        /// progress bar is filled to 10 minus this value.
        /// </summary>
        int qwQueryTimeout = 10;     // In Seconds

        // Query Actions
        int iResult = 0;
        UPnPNat UPnPCtrlWrap;
        PortMappingEntries[] pMModEntriesToRemove;
        PortMappingEntries[] pMModEntriesToAdd;
        Thread queryThread = null;
        delegate void QueryWindowDelegate();
        /// <summary>
        /// Chooses how UpdateQueryUI judges success: by the router's last error value for a
        /// refresh, by iResult otherwise.
        /// </summary>
        bool isActionRefresh;
        /// <summary>
        /// When set, UpdateQueryUI closes and disposes the window instead of showing the results
        /// panel.
        /// </summary>
        bool silentQuery = false;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryWindow));
			this.panelQueryWindow = new System.Windows.Forms.Panel();
			this.panelQueryWindowStatus = new System.Windows.Forms.Panel();
			this.labelQueryWindowTimeout = new System.Windows.Forms.Label();
			this.labelQueryWindowStatus = new System.Windows.Forms.Label();
			this.progressBarQueryWindowProgress = new System.Windows.Forms.ProgressBar();
			this.panelQueryWindowResults = new System.Windows.Forms.Panel();
			this.linkLabelQueryWindowInfo = new System.Windows.Forms.LinkLabel();
			this.labelQueryWindowResults = new System.Windows.Forms.Label();
			this.timerQueryWindowUpdate = new System.Windows.Forms.Timer();
			this.labelQueryWindowWait = new System.Windows.Forms.Label();
			this.labelQueryWindowRouterImage = new System.Windows.Forms.Label();
			this.buttonQueryWindowClose = new System.Windows.Forms.Button();
            this.panelQueryWindow.SuspendLayout();
            this.panelQueryWindowStatus.SuspendLayout();
            this.panelQueryWindowResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelQueryWindow
            // 
            this.panelQueryWindow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQueryWindow.Controls.Add(this.labelQueryWindowRouterImage);
            this.panelQueryWindow.Controls.Add(this.buttonQueryWindowClose);
            this.panelQueryWindow.Controls.Add(this.panelQueryWindowStatus);
            this.panelQueryWindow.Controls.Add(this.panelQueryWindowResults);
            this.panelQueryWindow.Location = new System.Drawing.Point(13, 14);
            this.panelQueryWindow.Name = "panelQueryWindow";
            this.panelQueryWindow.Size = new System.Drawing.Size(352, 197);
            this.panelQueryWindow.TabIndex = 12;
            // 
            // panelQueryWindowStatus
            // 
            this.panelQueryWindowStatus.Controls.Add(this.labelQueryWindowWait);
            this.panelQueryWindowStatus.Controls.Add(this.labelQueryWindowTimeout);
            this.panelQueryWindowStatus.Controls.Add(this.labelQueryWindowStatus);
            this.panelQueryWindowStatus.Controls.Add(this.progressBarQueryWindowProgress);
            this.panelQueryWindowStatus.Location = new System.Drawing.Point(128, 17);
            this.panelQueryWindowStatus.Name = "panelQueryWindowStatus";
            this.panelQueryWindowStatus.Size = new System.Drawing.Size(189, 156);
            this.panelQueryWindowStatus.TabIndex = 12;
            // 
            // labelQueryWindowTimeout
            // 
            this.labelQueryWindowTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQueryWindowTimeout.ForeColor = System.Drawing.Color.Crimson;
            this.labelQueryWindowTimeout.Location = new System.Drawing.Point(10, 36);
            this.labelQueryWindowTimeout.Name = "labelQueryWindowTimeout";
            this.labelQueryWindowTimeout.Size = new System.Drawing.Size(138, 13);
            this.labelQueryWindowTimeout.TabIndex = 8;
            this.labelQueryWindowTimeout.Text = "Timeout in";
            // 
            // labelQueryWindowStatus
            // 
            this.labelQueryWindowStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQueryWindowStatus.ForeColor = System.Drawing.Color.MediumBlue;
            this.labelQueryWindowStatus.Location = new System.Drawing.Point(10, 10);
            this.labelQueryWindowStatus.Name = "labelQueryWindowStatus";
            this.labelQueryWindowStatus.Size = new System.Drawing.Size(159, 23);
            this.labelQueryWindowStatus.TabIndex = 7;
            this.labelQueryWindowStatus.Text = "Querying UPnP Router";
            // 
            // progressBarQueryWindowProgress
            // 
            this.progressBarQueryWindowProgress.Location = new System.Drawing.Point(11, 61);
            this.progressBarQueryWindowProgress.Maximum = 10;
            this.progressBarQueryWindowProgress.Name = "progressBarQueryWindowProgress";
            this.progressBarQueryWindowProgress.Size = new System.Drawing.Size(156, 17);
            this.progressBarQueryWindowProgress.Step = 1;
            this.progressBarQueryWindowProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarQueryWindowProgress.TabIndex = 5;
            // 
            // panelQueryWindowResults
            // 
            this.panelQueryWindowResults.Controls.Add(this.linkLabelQueryWindowInfo);
            this.panelQueryWindowResults.Controls.Add(this.labelQueryWindowResults);
            this.panelQueryWindowResults.Location = new System.Drawing.Point(117, 18);
            this.panelQueryWindowResults.Name = "panelQueryWindowResults";
            this.panelQueryWindowResults.Size = new System.Drawing.Size(215, 112);
            this.panelQueryWindowResults.TabIndex = 13;
            this.panelQueryWindowResults.Visible = false;
            // 
            // linkLabelQueryWindowInfo
            // 
            this.linkLabelQueryWindowInfo.AutoSize = true;
            this.linkLabelQueryWindowInfo.Location = new System.Drawing.Point(12, 63);
            this.linkLabelQueryWindowInfo.Name = "linkLabelQueryWindowInfo";
            this.linkLabelQueryWindowInfo.Size = new System.Drawing.Size(149, 13);
            this.linkLabelQueryWindowInfo.TabIndex = 11;
            this.linkLabelQueryWindowInfo.TabStop = true;
            this.linkLabelQueryWindowInfo.Text = "Click here for more information";
            this.linkLabelQueryWindowInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelQueryWindowInfo_LinkClicked);
            // 
            // labelQueryWindowResults
            // 
            this.labelQueryWindowResults.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQueryWindowResults.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelQueryWindowResults.Location = new System.Drawing.Point(11, 21);
            this.labelQueryWindowResults.Name = "labelQueryWindowResults";
            this.labelQueryWindowResults.Size = new System.Drawing.Size(201, 65);
            this.labelQueryWindowResults.TabIndex = 10;
            this.labelQueryWindowResults.Text = "The query was not successfully executed by the UPnP router.";
            // 
            // timerQueryWindowUpdate
            // 
            this.timerQueryWindowUpdate.Interval = 1000;
            this.timerQueryWindowUpdate.Tick += new System.EventHandler(this.timerQueryWindowUpdate_Tick);
            // 
            // labelQueryWindowWait
            // 
            this.labelQueryWindowWait.AutoSize = true;
            this.labelQueryWindowWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQueryWindowWait.ForeColor = System.Drawing.Color.Indigo;
            this.labelQueryWindowWait.Location = new System.Drawing.Point(10, 93);
            this.labelQueryWindowWait.Name = "labelQueryWindowWait";
            this.labelQueryWindowWait.Size = new System.Drawing.Size(176, 45);
            this.labelQueryWindowWait.TabIndex = 9;
            this.labelQueryWindowWait.Text = "Please wait while your query is \r\nprocessed. This should take a \r\nfew seconds to" +
                " complete.";
            // 
            // labelQueryWindowRouterImage
            // 
            this.labelQueryWindowRouterImage.Image = global::UPnPPW_UI.Properties.Resources.Router;
            this.labelQueryWindowRouterImage.Location = new System.Drawing.Point(28, 28);
            this.labelQueryWindowRouterImage.Name = "labelQueryWindowRouterImage";
            this.labelQueryWindowRouterImage.Size = new System.Drawing.Size(85, 85);
            this.labelQueryWindowRouterImage.TabIndex = 6;
            // 
            // buttonQueryWindowClose
            // 
            this.buttonQueryWindowClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonQueryWindowClose.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold);
            this.buttonQueryWindowClose.ForeColor = System.Drawing.Color.Navy;
            this.buttonQueryWindowClose.Image = global::UPnPPW_UI.Properties.Resources.Close;
            this.buttonQueryWindowClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonQueryWindowClose.Location = new System.Drawing.Point(162, 133);
            this.buttonQueryWindowClose.Name = "buttonQueryWindowClose";
            this.buttonQueryWindowClose.Size = new System.Drawing.Size(80, 40);
            this.buttonQueryWindowClose.TabIndex = 4;
            this.buttonQueryWindowClose.Text = "Close";
            this.buttonQueryWindowClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonQueryWindowClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonQueryWindowClose.UseVisualStyleBackColor = false;
            this.buttonQueryWindowClose.Visible = false;
            this.buttonQueryWindowClose.Click += new System.EventHandler(this.buttonQueryWindowClose_Click);
            // 
            // QueryWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(378, 225);
            this.Controls.Add(this.panelQueryWindow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryWindow";
            this.Text = "UPnP Port Works - Query Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QueryWindow_FormClosing);
            this.panelQueryWindow.ResumeLayout(false);
            this.panelQueryWindowStatus.ResumeLayout(false);
            this.panelQueryWindowStatus.PerformLayout();
            this.panelQueryWindowResults.ResumeLayout(false);
            this.panelQueryWindowResults.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Constructors
		/// <summary>
		/// For Remove/Add Action
		/// </summary>
		/// <param name="UPnPCtrlWrap"></param>
		/// <param name="pMModEntriesToRemove"></param>
		/// <param name="pMModEntriesToAdd"></param>
		/// <param name="silentQuery"></param>
		public QueryWindow(UPnPNat UPnPCtrlWrap, PortMappingEntries[] pMModEntriesToRemove, 
			PortMappingEntries[] pMModEntriesToAdd, bool silentQuery)
		{
			// Update Refs
			this.UPnPCtrlWrap = UPnPCtrlWrap;
			// Both arrays are read later on the worker thread, and neither may be null there,
			// because their Length is read.
			this.pMModEntriesToRemove = pMModEntriesToRemove;
			this.pMModEntriesToAdd = pMModEntriesToAdd;

            isActionRefresh = false;
            this.silentQuery = silentQuery;

			// InitializeComponent creates the label and timer, so it must run before they are set
			// below.
			InitializeComponent();

            // Query window timeout
            this.labelQueryWindowTimeout.Text = "Timeout in " + this.qwQueryTimeout + " seconds.";

			// Start at Center
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// 1000ms = 1 second
			this.timerQueryWindowUpdate.Interval = 1000;

            AutoFormFont.Fix(this);
		}

		/// <summary>
		/// For Refresh Action
		/// </summary>
		/// <param name="UPnPCtrlWrap"></param>
		/// <param name="silentQuery"></param>
		public QueryWindow(UPnPNat UPnPCtrlWrap, bool silentQuery)
		{
			// Update Refs
			this.UPnPCtrlWrap = UPnPCtrlWrap;
            // This constructor leaves both entry arrays null, so it only suits RefreshPME.
            isActionRefresh = true;
            this.silentQuery = silentQuery;

			InitializeComponent();

            // Query window timeout
            this.labelQueryWindowTimeout.Text = "Timeout in " + this.qwQueryTimeout + " seconds.";

			// Start at Center
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// 1000ms = 1 second
			this.timerQueryWindowUpdate.Interval = 1000;

            AutoFormFont.Fix(this);
		}
		#endregion

		#region Public Methods

        /// <summary>
        /// Refresh PortMappings.
        /// </summary>
        public void RefreshPME(bool isAuto)
		{
            // Auto
            if (isAuto)
            {
                // Auto mode runs the refresh on the calling thread without starting the timer, so
                // the caller waits for the router, and UpdateQueryUI runs directly when no invoke
                // is needed.
                this.RefreshPortMappingEntry();
                return;
            }

            // Manuel
			this.timerQueryWindowUpdate.Start();

			// The handle exists before the query starts, so the query thread posts its result
			// to this window's thread instead of touching the controls itself.
			this.CreateHandle();

			// Start Thread
			ThreadStart ts = new ThreadStart(this.RefreshPortMappingEntry);
			this.queryThread = new Thread(ts);

			// Background thread (does not keep the application alive)
			queryThread.IsBackground = true;
			this.queryThread.Start();    
		}

        /// <summary>
        /// Modify and Refresh PortMappings
        /// </summary>
        public void ModifyAndRefreshPME()
		{
			// Starting the timer first means FormClosing refuses to close the window until
			// UpdateQueryUI stops it.
			this.timerQueryWindowUpdate.Start();
			// Without a handle, InvokeRequired would be false on the worker and UpdateQueryUI
			// would touch the controls from that thread.
			this.CreateHandle();

			// Start Thread
			ThreadStart ts = new ThreadStart(this.ModifyPortMappingEntriesAndRefresh);
			this.queryThread = new Thread(ts);

			// Background thread (does not keep the application alive)
			queryThread.IsBackground = true;
			this.queryThread.Start(); 
		}
		#endregion

		#region Update UI
		/// <summary>
		/// Timer Tick update - Query Window
		/// </summary>
		private void QWTimerSplashHandler()
		{
			// At zero the timer stops, but the rest of this tick still runs.
			if (this.qwQueryTimeout == 0)
				this.timerQueryWindowUpdate.Stop();				// End Timer

			// Update Query Status
			if (this.qwSplashCount > 3)
			{
				this.qwSplashCount = 0;
			}

			// The count cycles 0 to 3: the text is reset and then gains one dot on each of the
			// next three ticks, reaching at most three dots.
			if (this.qwSplashCount == 0)
				this.labelQueryWindowStatus.Text = "Querying UPnP Router";
			else if (this.qwSplashCount == 1)
				this.labelQueryWindowStatus.Text += ".";
			else if (this.qwSplashCount == 2)
				this.labelQueryWindowStatus.Text += ".";
			else
				this.labelQueryWindowStatus.Text += ".";

			this.qwSplashCount++;

			// Update Progress
			this.labelQueryWindowTimeout.Text = "Timeout in " + this.qwQueryTimeout + " seconds.";
			// Starting from 10, tick one shows 10 and fills the bar to 1, and tick ten shows 1 and
			// fills it to 10. Tick eleven stops the timer, shows 0 and leaves the count at -1,
			// while Math.Min keeps the bar at its maximum of 10.
			this.qwQueryTimeout--;

            // Update Progress Bar
            this.progressBarQueryWindowProgress.Value = Math.Min(10 - this.qwQueryTimeout, this.progressBarQueryWindowProgress.Maximum);
        }

		/// <summary>
		/// Show query window results
		/// </summary>
		private void UpdateQueryUI()
		{
			// End Timer
			this.timerQueryWindowUpdate.Stop();	

            // Silent query
            if (this.silentQuery)
            {
                // The timer is already stopped, so FormClosing lets this Close through.
                this.Close();
                this.Dispose();
                return;
            }

			// Actions to preform
			if (this.isActionRefresh)
			{
				// For a refresh, the message follows the router's result for the mapping list.
				if (this.UPnPCtrlWrap.GetLastErrorValue() == 0)
					this.labelQueryWindowResults.Text = "The query was successfully executed by the UPnP router.";
				else
					this.labelQueryWindowResults.Text = "The query was not successfully executed by the UPnP router.";
			}
			else
			{
				// Any positive sum counts as success, so the outcome depends on what the UPnPNat
				// calls return; empty remove and add arrays give 0 and report failure.
				if (this.iResult > 0)
					this.labelQueryWindowResults.Text = "The query was successfully executed by the UPnP router.";
				else
					this.labelQueryWindowResults.Text = "The query was not successfully executed by the UPnP router.";
			}

			// The status and results panels share one area, so one is hidden as the other appears.
			this.panelQueryWindowStatus.Visible = false;
			this.panelQueryWindowResults.Visible = true;
			this.buttonQueryWindowClose.Visible = true;	
		}
		#endregion

		#region Query Actions

        /// <summary>
        /// Removes port mappings listed in reverse order
        /// </summary>
        /// <param name="portMappingPair"></param>
        /// <param name="UPnPCtrlWrap"></param>
        /// <returns></returns>
        private int RemovePortMappingEntryAndRefresh(object[,] portMappingPair, UPnPNat UPnPCtrlWrap)
        {
            // None
            int iResult = 0;

            // Try Remove - On each removal, returned entries are in reverse order
            for (int i = 0; i < portMappingPair.Length / 2; i++)
            {
                // Each row holds an external port in column 0 and a protocol in column 1; Length
                // counts every cell, so a 3 by 2 array gives 6 / 2 = 3 rows.
                iResult += UPnPCtrlWrap.RemovePortMappingEntry(
                           System.Convert.ToUInt16(portMappingPair[i, 0]),
                           portMappingPair[i, 1].ToString());
            }

            // Return current portmapping entries
            this.pMEntries = UPnPCtrlWrap.GetPortMappingEntries();

            // The total here is a local and does not update the iResult field.
            return iResult;
        }

        /// <summary>
		/// Refresh Port Mapping Entries
        /// </summary>
        private void RefreshPortMappingEntry()
		{
			// Refresh cache from router
            this.pMEntries = UPnPCtrlWrap.GetPortMappingEntries();

			// Print to log
			DateTime dtCurrent = DateTime.Now;
			// routerResponse starts null, which concatenation treats as empty. Detail lines are
			// indented by the timestamp length plus 25 spaces, and the query ID is always 1 for a
			// refresh.
			this.routerResponse +=  "\n" +
									"   [" + dtCurrent.ToString() + "] <UPnP Refresh>\n" +
									new String(' ', dtCurrent.ToString().Length + 25) + "- (Query ID):  " + (1) + "\n" +
									new String(' ', dtCurrent.ToString().Length + 25) + "- (Result):  " + this.UPnPCtrlWrap.GetLastErrorMsg() + "\n" +
                                    new String(' ', dtCurrent.ToString().Length + 25) + "- (UPnP Entries Displayed):  " + this.pMEntries.Length + "\n";

			// Update UI
			if (this.InvokeRequired)
				this.BeginInvoke(new QueryWindowDelegate(UpdateQueryUI));
			else
				UpdateQueryUI();
		}
		
		/// <summary>
		/// Modify and Refresh Port Mapping Entries
		/// </summary>
		private void ModifyPortMappingEntriesAndRefresh()
		{
			// Results
			int iResult = 0;
            // The local total is copied to the field only after both loops and before the refresh
            // that shows the results, because UpdateQueryUI reads the field.
            DateTime dtCurrent;

			// Try Remove
			for (int i = 0; i < pMModEntriesToRemove.Length; i++)
			{
				// The timestamp is taken before each router call, and the query ID restarts at 1
				// for the additions.
				dtCurrent = DateTime.Now;
				// A removal sends only the external port and protocol; the entry's other fields
				// appear only in the log.
				iResult += this.UPnPCtrlWrap.RemovePortMappingEntry(pMModEntriesToRemove[i].externalPort,
                    pMModEntriesToRemove[i].protocol);

				// Print to log
				this.routerResponse +=  "\n" +
										"   [" + dtCurrent.ToString() + "] <UPnP Remove>\n" +
										new String(' ', dtCurrent.ToString().Length + 25) + "- (Query ID):  " + (i + 1) + "\n" +
										new String(' ', dtCurrent.ToString().Length + 25) + "- (Result):  " + this.UPnPCtrlWrap.GetLastErrorMsg() + "\n" +
										new String(' ', dtCurrent.ToString().Length + 25) + "- (Entry):  " + pMModEntriesToRemove[i].ToString() + "\n";
			}
			
			// Try Add
			for (int i = 0; i < pMModEntriesToAdd.Length; i++)
			{
				dtCurrent = DateTime.Now;
				// An addition passes the whole entry to the router.
				iResult += this.UPnPCtrlWrap.AddPortMappingEntry(pMModEntriesToAdd[i]);

				// Print to log
				this.routerResponse +=  "\n" +
										"   [" + dtCurrent.ToString() + "] <UPnP Add>\n" +
										new String(' ', dtCurrent.ToString().Length + 25) + "- (Query ID):  " + (i + 1) + "\n" +
										new String(' ', dtCurrent.ToString().Length + 25) + "- (Result):  " + this.UPnPCtrlWrap.GetLastErrorMsg() + "\n" +
										new String(' ', dtCurrent.ToString().Length + 25) + "- (Entry):  " + pMModEntriesToAdd[i].ToString() + "\n";
			}

            // Set return value
            this.iResult = iResult;

            // Refresh
			this.RefreshPortMappingEntry();
		}
		#endregion

		#region Events
		/// <summary>
		/// Event - Timer Update
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerQueryWindowUpdate_Tick(object sender, EventArgs e)
		{
			// Update Splash
			this.QWTimerSplashHandler();
		}

		/// <summary>
		/// Event - Click label for more information
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabelQueryWindowInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link is only visible once results are shown, when the timer has stopped, so this
			// Close is not cancelled.
			this.isMoreInfo = true;
			this.Close();
		}

		/// <summary>
		/// Close the query window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonQueryWindowClose_Click(object sender, EventArgs e)
		{
			// This button is only shown after UpdateQueryUI has stopped the timer.
			this.Close();
		}

		/// <summary>
		/// Event - Closing
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void QueryWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The timer is stopped either by UpdateQueryUI or by the countdown reaching zero;
			// after the countdown ends, the window can be closed before the worker returns.
			if (this.timerQueryWindowUpdate.Enabled)
			{
				e.Cancel = true;
				MessageBox.Show("This window cannot be closed until the query has finished executing.", 
					"UPnP Port Works - Notification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

		#endregion
	}
}
