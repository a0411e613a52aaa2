using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObmeRen.Properties;

namespace ObmeRen
{
    /// <summary>
    /// Main window: hosts every screen behind a navigation list, keeps the tray icon, starts the
    /// database monitors and answers a second launch (message 0x454 or the com file).
    /// </summary>
    public class Form1 : Form
    {
        const int SHOW_WINDOW = 0x400 + 0x054; // WM_USER + ID, as posted by Program
        // Program.ShowExistingInstance finds the window by this title: never localised.
        const string MAIN_TITLE = "PritaVio Capture Client";
        const int MAX_TRAY_TEXT = 63;
        const int COM_FILE_POLL_MS = 500;
        // ThreatFrm and WebCFForm set a row style of their parent by their own list's row count.
        const int SCREEN_HOST_ROWS = 8;

        private CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        private DBHandler m_dbHandler = DBHandler.Instance;

        private ListBox navList;
        private Panel contentPnl;
        private NotifyIcon trayIcon;
        private ToolStripMenuItem statusMenuItem;
        private System.Threading.Timer m_comTimer;
        private readonly List<Control> m_screens = new List<Control>();

        private Dashboard dashboard;
        private ThreatFrm threatFrm;
        private ThreatProctFrm threatProctFrm;
        private CaptureATPForm captureATPForm;
        private WebCFForm webCFForm;
        private TrustedCertFrm trustedCertFrm;
        private PolicyFrm policyFrm;
        private SummaryFrm summaryFrm;
        private SupportForm supportForm;
        private GuiAgentLogs guiAgentLogs;

        private bool m_allowShow = true;
        private bool m_quitting = false;
        private readonly object m_quitLock = new object();

        public Form1()
        {
            InitializeComponent();

            dashboard = new Dashboard();
            threatFrm = new ThreatFrm();
            threatProctFrm = new ThreatProctFrm();
            captureATPForm = new CaptureATPForm();
            webCFForm = new WebCFForm();
            trustedCertFrm = new TrustedCertFrm();
            policyFrm = new PolicyFrm();
            summaryFrm = new SummaryFrm();
            supportForm = new SupportForm();
            guiAgentLogs = new GuiAgentLogs();

            addScreen("DASHBOARD", dashboard, false);
            addScreen("THREATS", threatFrm, true);
            addScreen("THREAT PROTECTION", threatProctFrm, false);
            addScreen("CAPTURE ATP", captureATPForm, false);
            addScreen("WEB CONTENT FILTERING", webCFForm, true);
            addScreen("TRUSTED CERTIFICATES", trustedCertFrm, false);
            addScreen("POLICY", policyFrm, false);
            addScreen("SUMMARY", summaryFrm, false);
            addScreen("SUPPORT", supportForm, false);
            addScreen("LOGS", guiAgentLogs, false);

            dashboard.setFormCpy(this);
            policyFrm.setMainFrmCpy(this);
            webCFForm.setFormCpy(this);
            supportForm.setFormCpy(this);
            supportForm.setVersion();

            navList.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.navList = new ListBox();
            this.contentPnl = new Panel();
            this.SuspendLayout();

            this.navList.Dock = DockStyle.Left;
            this.navList.Width = 220;
            this.navList.BorderStyle = BorderStyle.None;
            this.navList.IntegralHeight = false;
            this.navList.Font = m_captureStyle.Level_2_Menu_Item_Text_Font;
            this.navList.ItemHeight = 32;
            this.navList.BackColor = m_captureStyle.Base_Color_Light;
            this.navList.ForeColor = m_captureStyle.Dark_Text_Color;
            this.navList.SelectedIndexChanged += new EventHandler(this.navList_SelectedIndexChanged);

            this.contentPnl.Dock = DockStyle.Fill;
            this.contentPnl.BackColor = m_captureStyle.Main_Background_Color;
            this.contentPnl.Resize += new EventHandler(this.contentPnl_Resize);

            this.Controls.Add(this.contentPnl);
            this.Controls.Add(this.navList);
            this.ClientSize = new Size(860, 820);
            this.MinimumSize = new Size(600, 500);
            this.Icon = Resources.appicon;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = MAIN_TITLE;
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each screen sits in its own host inside the content area, all of them visible so their
        /// handles exist; navigation brings one to the front. A list screen's host is a table with
        /// the row styles its updateSize reads.
        /// </summary>
        private void addScreen(string caption, Control screen, bool inTable)
        {
            Control host;
            if (inTable)
            {
                TableLayoutPanel tbl = new TableLayoutPanel();
                tbl.ColumnCount = 1;
                tbl.RowCount = SCREEN_HOST_ROWS;
                for (int i = 0; i < SCREEN_HOST_ROWS; i++)
                {
                    tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                }
                screen.Margin = new Padding(0);
                tbl.Controls.Add(screen, 0, 0);
                host = tbl;
            }
            else
            {
                host = new Panel();
                screen.Dock = DockStyle.Fill;
                host.Controls.Add(screen);
            }
            host.Dock = DockStyle.Fill;
            host.BackColor = m_captureStyle.Main_Background_Color;
            contentPnl.Controls.Add(host);
            m_screens.Add(screen);
            navList.Items.Add(caption);
        }

        private void showScreen(Control screen)
        {
            navList.SelectedIndex = m_screens.IndexOf(screen);
        }

        private void navList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (navList.SelectedIndex < 0)
            {
                return;
            }
            m_screens[navList.SelectedIndex].Parent.BringToFront();
            updateScreenSizes();
        }

        private void contentPnl_Resize(object sender, EventArgs e)
        {
            updateScreenSizes();
        }

        private void updateScreenSizes()
        {
            if (threatFrm == null || guiAgentLogs == null)
            {
                return;
            }
            Size sz = contentPnl.ClientSize;
            threatFrm.updateSz(sz);
            captureATPForm.updateSz(sz);
            trustedCertFrm.updateSz(sz);
            webCFForm.updateSz(sz);
        }

        /// <summary>
        /// Tray icon, then the database monitors, each once and after every screen exists; the
        /// window is shown only when showWindow is set.
        /// </summary>
        public void setup(bool showWindow)
        {
            m_allowShow = showWindow;
            createHandles(this);

            statusMenuItem = new ToolStripMenuItem("") { Enabled = false };
            ContextMenuStrip trayMenu = new ContextMenuStrip();
            trayMenu.Items.Add(statusMenuItem);
            trayMenu.Items.Add(new ToolStripSeparator());
            trayMenu.Items.Add("Open", null, (s, e) => showMainWindow());
            trayMenu.Items.Add("Quit", null, (s, e) => quit());
            trayIcon = new NotifyIcon();
            trayIcon.Icon = Resources.appicon;
            trayIcon.Text = MAIN_TITLE;
            trayIcon.ContextMenuStrip = trayMenu;
            trayIcon.DoubleClick += (s, e) => showMainWindow();
            trayIcon.Visible = true;

            // Polled before the monitors start, whose first pass may bring up the reboot prompt.
            m_comTimer = new System.Threading.Timer(this.comTimer_Tick, null, 0, COM_FILE_POLL_MS);
            m_dbHandler.addConfigChangeCB(new Func<string, int>(this.configChanged));
            CFCEventDB.Instance.addCFCEventChangeCB(new Func<List<WebProtectionItemInfo>, int>(this.webEventsChanged));
            m_dbHandler.SetupDBMonitor();
            ThreatDBHandler.Instance.SetupDBMonitor();
            CFCEventDB.Instance.SetupDBMonitor();
        }

        /// <summary>
        /// Every control gets its handle on this thread, hidden ones too, so a screen updated from
        /// a database thread marshals to this one instead of creating its handle there.
        /// </summary>
        private static void createHandles(Control control)
        {
            // Mono keeps a child whose handle came before its parent's (AgentGuiStatusControl makes
            // its own in its constructor) in a hidden window; added again, it moves into the parent.
            List<Control> early = control.IsHandleCreated ? new List<Control>() : control.Controls.Cast<Control>().Where(c => c.IsHandleCreated).ToList();
            IntPtr handle = control.Handle;
            foreach (Control child in early)
            {
                int index = control.Controls.GetChildIndex(child);
                control.Controls.Remove(child);
                control.Controls.Add(child);
                control.Controls.SetChildIndex(child, index);
            }
            foreach (Control child in control.Controls)
            {
                createHandles(child);
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && m_allowShow);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == SHOW_WINDOW)
            {
                showMainWindow();
            }
            base.WndProc(ref m);
        }

        private void showMainWindow()
        {
            m_allowShow = true;
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        private void quit()
        {
            lock (m_quitLock)
            {
                m_quitting = true;
            }
            m_comTimer.Dispose();
            trayIcon.Visible = false;
            trayIcon.Dispose();
            // An open modal dialog runs a message loop of its own, which under Mono takes the quit
            // message and leaves the program's loop waiting: the program ends here instead.
            Environment.Exit(0);
        }

        // Closing the window keeps the program in the tray; only quit ends it.
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// A second launch writes "open" or "quit" to the com file, polled here; the request is
        /// cleared once read and carried out on the UI thread.
        /// </summary>
        private void comTimer_Tick(object state)
        {
            string comFile = CaptureUtils.getGuiComFile();
            string request;
            try
            {
                request = File.Exists(comFile) ? File.ReadAllText(comFile).Trim() : "";
                if (request == "")
                {
                    return;
                }
                File.WriteAllText(comFile, "");
            }
            catch (IOException)
            {
                return; // still being written: the next tick reads it
            }
            runOnUiThread(() =>
            {
                if (request == "open")
                {
                    showMainWindow();
                }
                else if (request == "quit")
                {
                    quit();
                }
            });
        }

        // A callback that arrives after quitting does nothing: quit sets the flag under this lock
        // before the program ends.
        private void runOnUiThread(MethodInvoker action)
        {
            lock (m_quitLock)
            {
                if (m_quitting)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    BeginInvoke(action);
                    return;
                }
            }
            action();
        }

        // The reboot prompts come up, or re-arm, as config.db asks for a reboot.
        private int configChanged(string unused)
        {
            runOnUiThread(() => dashboard.checkAndShowRebootDialog());
            return 0;
        }

        // A new blocked site raises a tray balloon when the policy asks for that kind of notice.
        private int webEventsChanged(List<WebProtectionItemInfo> events)
        {
            foreach (WebProtectionItemInfo item in events)
            {
                if ((item.showPopupMalware && m_dbHandler.cfcBlockMalwareNotif) || (item.showPopupHTTP && m_dbHandler.cfcBlockHTTPsNotif))
                {
                    runOnUiThread(() =>
                    {
                        trayIcon.BalloonTipTitle = MAIN_TITLE;
                        trayIcon.BalloonTipText = item.popupMsg;
                        trayIcon.BalloonTipIcon = ToolTipIcon.Warning;
                        trayIcon.ShowBalloonTip(5000);
                    });
                }
            }
            return 0;
        }

        /// <summary>
        /// Device status on the tray icon's text and menu and on the summary screen; may be called
        /// from a worker thread.
        /// </summary>
        public void updateStatusIconMenu(string text, agentGuiOptionLevel level)
        {
            summaryFrm.setDeviceStatus(text, level);
            if (trayIcon == null)
            {
                return;
            }
            runOnUiThread(() =>
            {
                statusMenuItem.Text = text;
                trayIcon.Text = text.Length > MAX_TRAY_TEXT ? text.Substring(0, MAX_TRAY_TEXT) : text;
            });
        }

        public void handleTrustedCertClicked() { showScreen(trustedCertFrm); }

        public void handleThreatProtectionClicked() { showScreen(threatProctFrm); }

        public void handleWCFClicked() { showScreen(webCFForm); }

        public void showAboutFrm() { showScreen(supportForm); }

        // Called for each batch of new web-filtering rows: re-applies the layout of a visible
        // window and never shows a hidden one.
        public void showMainDashboardFully()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            runOnUiThread(() =>
            {
                if (Visible)
                {
                    updateScreenSizes();
                }
            });
        }
    }
}
