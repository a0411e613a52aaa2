/*
 * Shows policy names for client, threat protection, trusted certificates and web content
 * filtering, plus the last policy update time, all read from the DBHandler singleton, and lets the
 * user ask for a policy update. The constructor builds, colours and localizes the controls, then
 * registers two DBHandler callbacks: agent changes refresh the threat, certificate and web
 * filtering rows, and config changes refresh the client policy, update time and spinner. Each
 * label gets the value shortened with ellipseString, while the full text is kept in m_policyFull
 * for hover tooltips. The update button runs handleUpdating on a worker thread, which coordinates
 * with the config callback through the static m_isSpinnerUpdateOK flag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ObmeRen
{
    public class PolicyFrm : UserControl
    {
        /// <summary>
        /// Untruncated policy texts shown by the MouseHover tooltips; each field stays null until
        /// the DB callback that fills it has run.
        /// </summary>
        public struct fullPolicyName
        {
            public string m_clientPolicy;
            public string m_threatPolicy;
            public string m_trustedCertPolicy;
            public string m_webCFPolicy;
        }

        /// <summary>
        /// Static, so shared by every PolicyFrm instance; while false, handleConfigDBChanged leaves
        /// the spinner alone so the worker thread keeps it visible during its one-second wait.
        /// </summary>
        private static bool m_isSpinnerUpdateOK = true;
        /// <summary>
        /// Worker running handleUpdating; startOrUpdateIsUpdatingThread replaces it only after it
        /// has finished.
        /// </summary>
        private Thread m_updatingThread = null;
        private CaptureClientStyle m_catureStyle
                       = CaptureClientStyle.Instance;
        /// <summary>
        /// Main form that receives row clicks; null until setMainFrmCpy is called, and the click
        /// handlers do nothing while it is null.
        /// </summary>
        private Form1 m_frm1Cpy = null;
        private DBHandler m_dbHandler = DBHandler.Instance;
        /// <summary>
        /// Localized strings keyed by lowercase names; stays null for English, so every lookup sits
        /// behind an isEnglish check.
        /// </summary>
        private Hashtable m_textTable = null;
        /// <summary>
        /// Character limit passed to ellipseString for every policy value label.
        /// </summary>
        private const int MAX_PATH_LEN = 40;
        private const int MAX_PATH_LEN_HALF = 19;
        private fullPolicyName m_policyFull;

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls it creates
        /// and InitTextTable reads the Name it sets; InitTextTable must precede setText, which
        /// reads m_textTable; the spinner starts hidden.
        /// </summary>
        public PolicyFrm()
        {
            InitializeComponent();

            paintBackgrounds();

            InitTextTable();

            // Colors for text
            setTextColors();

            // Fonts for text
            setTextFonts();

            setText();

            setupDBHandling();


            setUpdatingPolicySpinnerAndLabelVisibleOption(false);
        }

        /// <summary>
        /// The spinner image and the "Updating Policy..." label are always shown or hidden
        /// together.
        /// </summary>
        private void setUpdatingPolicySpinnerAndLabelVisibleOption(bool isVisible)
        {
            CaptureUtils.changeVisiblityOnControl(spinerBox, isVisible);
            CaptureUtils.changeVisiblityOnControl(updatingPlyLbl, isVisible);
        }

        private void setupDBHandling()
        {
            m_dbHandler.addAgentChangeCB(handleAgentsDBChanged);
            m_dbHandler.addConfigChangeCB(handleConfigDBChanged);
        }

        /// <summary>
        /// Spinner visibility mirrors DBHandler.IsPolicyUpdating, so it disappears once the handler
        /// reports the update finished.
        /// </summary>
        private void updateSpinnerControl()
        {
            bool isUpdating = m_dbHandler.IsPolicyUpdating;

            setUpdatingPolicySpinnerAndLabelVisibleOption(isUpdating);
        }

        private void showOrHideWebCFCPolicy(bool show)
        {
            CaptureUtils.changeVisiblityOnControl(webCFLbl, show);
            CaptureUtils.changeVisiblityOnControl(webCFTxtLbl, show);
        }

        /// <summary>
        /// True only for the four exact lowercase level strings; the == comparison is
        /// case-sensitive, so "Premium", an empty string or null all give false.
        /// </summary>
        public bool getIsAdvanceLic()
        {
            string key = m_dbHandler.licLevel;
            bool isAdvanced = false;
            if ((key == "premium") ||
                (key == "premier") ||
                (key == "advanced")||
                (key == "generic")) 
            {
                isAdvanced = true;
            }

            return isAdvanced;
        }

        /// <summary>
        /// DBHandler agent-change callback; always returns 0. For each row, an empty value becomes
        /// a placeholder (English text or a m_textTable entry), the full text goes to m_policyFull
        /// and only the ellipseString result, limited by MAX_PATH_LEN, reaches the label.
        /// </summary>
        private int handleAgentsDBChanged(string change)
        {
            // Trusted certs
            string trustedCerts = m_dbHandler.SSLPolicyName;
            // Only the exact empty string triggers the placeholder.
            if (trustedCerts == "") {
                trustedCerts = LocalizationUtils.isEnglish() ?
                    "N/A" : (string)m_textTable[("na")];
            }

            m_policyFull.m_trustedCertPolicy = trustedCerts;
            trustedCerts = CaptureUtils.ellipseString(
                                   trustedCerts, MAX_PATH_LEN);
            CaptureUtils.UpdateControlText(trustedCerts, trustedCertLbl);

            // Threat Protection
            string threatPolicy = m_dbHandler.threatProtectionPolicyName;
            if (threatPolicy == "") {
                threatPolicy = LocalizationUtils.isEnglish() ?
                    "Not protected" : (string)m_textTable[("notprotect")];
            }

            m_policyFull.m_threatPolicy = threatPolicy;
            threatPolicy = CaptureUtils.ellipseString(
                             threatPolicy, MAX_PATH_LEN);
            CaptureUtils.UpdateControlText(threatPolicy, threatProtLbl);

           // Check if not advance show not srcirbed
           bool isAdvance =  getIsAdvanceLic();
            // Without an advanced licence the web filtering row reads "Not Licensed" and the
            // method returns before the filtering policy name is read.
            if (!isAdvance) {
                string notLicensed = LocalizationUtils.isEnglish() ?
                    "Not Licensed" : (string)m_textTable[("notlicensed")];

                m_policyFull.m_webCFPolicy = notLicensed;

                notLicensed = CaptureUtils.ellipseString(
                             notLicensed, MAX_PATH_LEN);
                CaptureUtils.UpdateControlText(notLicensed, webCFLbl);
                showOrHideWebCFCPolicy(true);

                return 0;
            }

            // Web-CF / CFS
            string cfsPolicyID = m_dbHandler.cfcPolicyID;
            // Default kept if reading cfcFPolicyName throws, since the exception is only logged
            // and the method carries on to update the label.
            string webCFPolicy = LocalizationUtils.isEnglish() ?
                    "Not Licensed" : (string)m_textTable[("notlicensed")];
            try
            {
                webCFPolicy = m_dbHandler.cfcFPolicyName;
                // A licensed client with an empty filtering policy name shows "N/A" instead of
                // "Not Licensed".
                if (webCFPolicy.Length == 0) {
                    webCFPolicy = LocalizationUtils.isEnglish() ?
                        "N/A" : (string)m_textTable[("na")];
                }

            } catch(Exception exception) {
                CCWinGuiDump.writeCrash(exception);
            }

            m_policyFull.m_webCFPolicy = webCFPolicy;
            webCFPolicy = CaptureUtils.ellipseString(
                             webCFPolicy, MAX_PATH_LEN);

            CaptureUtils.UpdateControlText(webCFPolicy, webCFLbl);
            showOrHideWebCFCPolicy(true);
            
            return 0;
        }

        /// <summary>
        /// DBHandler config-change callback; always returns 0 and also drives the spinner unless a
        /// worker thread has cleared m_isSpinnerUpdateOK.
        /// </summary>
        private int handleConfigDBChanged(string change)
        {

            // Client policy
            string clientPolicy = m_dbHandler.policyName;
            if (clientPolicy == "") {
                // This placeholder is used as is, whatever the UI language.
                clientPolicy = "Client not registered";
            }
            m_policyFull.m_clientPolicy = clientPolicy;
            clientPolicy = CaptureUtils.ellipseString(
                                   clientPolicy, MAX_PATH_LEN);
            CaptureUtils.UpdateControlText(clientPolicy, clientPolicyLbl);

            // Policy updated
            string policyUpdated = m_dbHandler.lastUpdatedTime;
            if (policyUpdated == "") {
                policyUpdated = LocalizationUtils.isEnglish() ?
                    "Never" : (string)m_textTable[("never")];
            }

            // The update time is shown in full: it is neither shortened nor stored for a tooltip.
            CaptureUtils.UpdateControlText(policyUpdated, policyUpdateLbl);

            // There is a bit of a race here between the update from the
            // GUI and the service. However this is only a UI issue.
            if (m_isSpinnerUpdateOK) {
                updateSpinnerControl();
            }

            return 0;
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        /// <summary>
        /// The resource table is looked up by this control's Name, set to "PolicyFrm" in
        /// InitializeComponent.
        /// </summary>
        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish()) {
                m_textTable = LocalizationUtils.ReadResource(Name);
            }
        }

        /// <summary>
        /// Every caption and value label gets the same dark text colour from the shared style.
        /// </summary>
        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(PolicyLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(updateLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(clientPolicyTxtLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyUpdateTxtLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(threatProtTxtLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(trustedCertTxtLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webCFTxtLbl,
                                           m_catureStyle.Dark_Text_Color);

            CaptureUtils.updateControlForeColor(clientPolicyLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyUpdateLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(threatProtLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(trustedCertLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(updatingPlyLbl,
                                           m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webCFLbl,
                                           m_catureStyle.Dark_Text_Color);

            CaptureUtils.updateControlForeColor(UpdatePolicyTxtLbl,
                                           m_catureStyle.Dark_Text_Color);
        }

        /// <summary>
        /// Section headers use the header font, the caption column the bold text font and the value
        /// column plus the update texts the regular text font.
        /// </summary>
        private void setTextFonts()
        {
            PolicyLbl.Font = m_catureStyle.Section_header_Font;
            updateLbl.Font = m_catureStyle.Section_header_Font;

            clientPolicyTxtLbl.Font = webCFTxtLbl.Font = 
               trustedCertTxtLbl.Font =  threatProtTxtLbl.Font =
               policyUpdateTxtLbl.Font =
                    m_catureStyle.Agent_Gui_Section_Text_Font_Bold;

            clientPolicyLbl.Font = webCFLbl.Font = trustedCertLbl.Font =
                threatProtLbl.Font = policyUpdateLbl.Font =
                UpdatePolicyTxtLbl.Font = updatingPlyLbl.Font = 
                m_catureStyle.Agent_Gui_Section_Text_Font;
        }

        /// <summary>
        /// Reads its own resource table, replaces the Text of each top-level control and of the
        /// form itself when a key equal to the lowercase control name exists, and hands
        /// TableLayoutPanel children to GetSubControls; any exception is only printed, which can
        /// leave the translation part done.
        /// </summary>
        private static void updateControlNames(PolicyFrm form)
        {

            Hashtable tx = LocalizationUtils.ReadResource(form.Name);

            Control.ControlCollection controls = form.Controls;
            try {
                    foreach (Control control in controls) {

                        if (control.GetType() ==
                            typeof(TableLayoutPanel))
                        {
                            LocalizationUtils.GetSubControls(control.Controls, tx);
                        }

                        if (tx.Contains(control.Name.ToLower())) {
                            control.Text =
                                (string)tx[(control.Name.ToLower())];
                        }

                    }

                    if (tx.Contains(form.Name.ToLower())) {
                        form.Text =
                            (string)tx[(form.Name.ToLower())];
                    }
            } catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The button's text is set through setBtnText with key "updatepolicybtn", separately from
        /// the generic Text replacement in updateControlNames.
        /// </summary>
        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                updateControlNames(this);

                // Button
                string ch = "UpdatePolicyBtn";
                UpdatePolicyBtn.setBtnText(
                            (string)m_textTable[(ch.ToLower())]);
            }
        }

        /// <summary>
        /// Runs on the UI thread from the button event. The first click creates and starts the
        /// worker; later clicks start a new one only when the previous has ended, so clicks during
        /// an update are ignored and at most one worker runs.
        /// </summary>
        private void startOrUpdateIsUpdatingThread() {
            if (m_updatingThread == null) {
                m_updatingThread = new Thread(handleUpdating);
                m_updatingThread.Start();
            }

            if (!m_updatingThread.IsAlive) {
                // The thread is already dead here, so Join returns at once.
                m_updatingThread.Join();
                m_updatingThread = new Thread(handleUpdating);
                m_updatingThread.Start();
            }
        }

        /// <summary>
        /// Worker body: clears the shared flag so config callbacks cannot hide the spinner, shows
        /// it, sends the update request and sleeps 1000 ms, so the spinner stays visible for at
        /// least one second; it then restores the flag and sets the spinner from IsPolicyUpdating.
        /// </summary>
        private void handleUpdating() {
            m_isSpinnerUpdateOK = false;
            setUpdatingPolicySpinnerAndLabelVisibleOption(true);

            // Just to make sure but send message
            CaptureUtils.updatePolicy();
            Thread.Sleep(1000);

            // The return value is not checked. However a message is sent
            // which forces a re-read of the DB whether the service is done or not.
            m_isSpinnerUpdateOK = true;
            updateSpinnerControl();
        }

        private void UpdatePolicyBtn_ccBtnEvent(object sender, EventArgs e)
        {
            startOrUpdateIsUpdatingThread();
        }

        /// <summary>
        /// Must be called for the certificate, threat and web filtering clicks to reach the main
        /// form.
        /// </summary>
        public void setMainFrmCpy(Form1 mainFrm)
        {
            m_frm1Cpy = mainFrm;
        }

        /// <summary>
        /// Both the caption and the value label of the certificate row route here.
        /// </summary>
        private void handleCertsClicked()
        {
            if (m_frm1Cpy != null) {
                m_frm1Cpy.handleTrustedCertClicked();
            }
        }

        private void trustedCertLbl_Click(object sender, EventArgs e)
        {
            handleCertsClicked();
        }

        private void trustedCertTxtLbl_Click(object sender, EventArgs e)
        {
            handleCertsClicked();
        }

        private void threatProtTxtLbl_Click(object sender, EventArgs e)
        {
            handleThreatProcClicked();
        }

        private void threatProtLbl_Click(object sender, EventArgs e)
        {
            handleThreatProcClicked();
        }

        /// <summary>
        /// Both threat protection labels route here.
        /// </summary>
        private void handleThreatProcClicked()
        {
            if (m_frm1Cpy != null) {
                m_frm1Cpy.handleThreatProtectionClicked();
            }
        }

        private void webCFTxtLbl_Click(object sender, EventArgs e)
        {
            handleWebCFClicked();
        }

        private void webCFLbl_Click(object sender, EventArgs e)
        {
            handleWebCFClicked();
        }

        /// <summary>
        /// Both web filtering labels route here.
        /// </summary>
        private void handleWebCFClicked()
        {
            if (m_frm1Cpy != null) {
                m_frm1Cpy.handleWCFClicked();
            }
        }

        /// <summary>
        /// Hover tooltips show the untruncated text saved by the DB callbacks, so a name cut by
        /// ellipseString can still be read in full.
        /// </summary>
        private void clientPolicyLbl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(m_policyFull.m_clientPolicy, clientPolicyLbl);
        }

        private void threatProtLbl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(m_policyFull.m_threatPolicy, threatProtLbl);
        }

        private void trustedCertLbl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(m_policyFull.m_trustedCertPolicy, trustedCertLbl);
        }

        private void webCFLbl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(m_policyFull.m_webCFPolicy, webCFLbl);
        }

        /// <summary>
        /// Disposing the components container also disposes toolTip1, which was created inside it.
        /// </summary>
        protected override void
        Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topLinePnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.webCFLbl = new System.Windows.Forms.Label();
            this.webCFTxtLbl = new System.Windows.Forms.Label();
            this.clientPolicyTxtLbl = new System.Windows.Forms.Label();
            this.policyUpdateTxtLbl = new System.Windows.Forms.Label();
            this.threatProtTxtLbl = new System.Windows.Forms.Label();
            this.clientPolicyLbl = new System.Windows.Forms.Label();
            this.policyUpdateLbl = new System.Windows.Forms.Label();
            this.threatProtLbl = new System.Windows.Forms.Label();
            this.trustedCertTxtLbl = new System.Windows.Forms.Label();
            this.trustedCertLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.PolicyLbl = new System.Windows.Forms.Label();
            this.bottomLinePnl = new System.Windows.Forms.Panel();
            this.updateLbl = new System.Windows.Forms.Label();
            this.UpdatePolicyTxtLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.UpdatePolicyBtn = new ObmeRen.CaptureClientBtn();
            this.spinerBox = new System.Windows.Forms.PictureBox();
            this.updatingPlyLbl = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinerBox)).BeginInit();
            this.SuspendLayout();
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.topLinePnl.Location = new System.Drawing.Point(20, 19);
            this.topLinePnl.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.topLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.topLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new System.Drawing.Size(551, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.webCFLbl, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.webCFTxtLbl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.clientPolicyTxtLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.policyUpdateTxtLbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.threatProtTxtLbl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.clientPolicyLbl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.policyUpdateLbl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.threatProtLbl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.trustedCertTxtLbl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.trustedCertLbl, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 75);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(557, 200);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // webCFLbl
            // 
            this.webCFLbl.AutoSize = true;
            this.webCFLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.webCFLbl.Location = new System.Drawing.Point(200, 116);
            this.webCFLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webCFLbl.Name = "webCFLbl";
            this.webCFLbl.Size = new System.Drawing.Size(83, 84);
            this.webCFLbl.TabIndex = 11;
            this.webCFLbl.Text = "No active policy";
            this.webCFLbl.Click += new System.EventHandler(this.webCFLbl_Click);
            this.webCFLbl.MouseHover += new System.EventHandler(this.webCFLbl_MouseHover);
            // 
            // webCFTxtLbl
            // 
            this.webCFTxtLbl.AutoSize = true;
            this.webCFTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.webCFTxtLbl.Location = new System.Drawing.Point(0, 116);
            this.webCFTxtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webCFTxtLbl.Name = "webCFTxtLbl";
            this.webCFTxtLbl.Size = new System.Drawing.Size(109, 84);
            this.webCFTxtLbl.TabIndex = 10;
            this.webCFTxtLbl.Text = "Web Content Filtering";
            this.webCFTxtLbl.Click += new System.EventHandler(this.webCFTxtLbl_Click);
            // 
            // clientPolicyTxtLbl
            // 
            this.clientPolicyTxtLbl.AutoSize = true;
            this.clientPolicyTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.clientPolicyTxtLbl.Location = new System.Drawing.Point(0, 0);
            this.clientPolicyTxtLbl.Margin = new System.Windows.Forms.Padding(0);
            this.clientPolicyTxtLbl.Name = "clientPolicyTxtLbl";
            this.clientPolicyTxtLbl.Size = new System.Drawing.Size(64, 13);
            this.clientPolicyTxtLbl.TabIndex = 1;
            this.clientPolicyTxtLbl.Text = "Client Policy";
            // 
            // policyUpdateTxtLbl
            // 
            this.policyUpdateTxtLbl.AutoSize = true;
            this.policyUpdateTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyUpdateTxtLbl.Location = new System.Drawing.Point(0, 29);
            this.policyUpdateTxtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.policyUpdateTxtLbl.Name = "policyUpdateTxtLbl";
            this.policyUpdateTxtLbl.Size = new System.Drawing.Size(79, 13);
            this.policyUpdateTxtLbl.TabIndex = 2;
            this.policyUpdateTxtLbl.Text = "Policy Updated";
            // 
            // threatProtTxtLbl
            // 
            this.threatProtTxtLbl.AutoSize = true;
            this.threatProtTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.threatProtTxtLbl.Location = new System.Drawing.Point(0, 58);
            this.threatProtTxtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.threatProtTxtLbl.Name = "threatProtTxtLbl";
            this.threatProtTxtLbl.Size = new System.Drawing.Size(89, 13);
            this.threatProtTxtLbl.TabIndex = 3;
            this.threatProtTxtLbl.Text = "Threat Protection";
            this.threatProtTxtLbl.Click += new System.EventHandler(this.threatProtTxtLbl_Click);
            // 
            // clientPolicyLbl
            // 
            this.clientPolicyLbl.AutoSize = true;
            this.clientPolicyLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.clientPolicyLbl.Location = new System.Drawing.Point(200, 0);
            this.clientPolicyLbl.Margin = new System.Windows.Forms.Padding(0);
            this.clientPolicyLbl.Name = "clientPolicyLbl";
            this.clientPolicyLbl.Size = new System.Drawing.Size(83, 13);
            this.clientPolicyLbl.TabIndex = 5;
            this.clientPolicyLbl.Text = "No active policy";
            this.clientPolicyLbl.MouseHover += new System.EventHandler(this.clientPolicyLbl_MouseHover);
            // 
            // policyUpdateLbl
            // 
            this.policyUpdateLbl.AutoSize = true;
            this.policyUpdateLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyUpdateLbl.Location = new System.Drawing.Point(200, 29);
            this.policyUpdateLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.policyUpdateLbl.Name = "policyUpdateLbl";
            this.policyUpdateLbl.Size = new System.Drawing.Size(27, 13);
            this.policyUpdateLbl.TabIndex = 6;
            this.policyUpdateLbl.Text = "N/A";
            // 
            // threatProtLbl
            // 
            this.threatProtLbl.AutoSize = true;
            this.threatProtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.threatProtLbl.Location = new System.Drawing.Point(200, 58);
            this.threatProtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.threatProtLbl.Name = "threatProtLbl";
            this.threatProtLbl.Size = new System.Drawing.Size(83, 13);
            this.threatProtLbl.TabIndex = 7;
            this.threatProtLbl.Text = "No active policy";
            this.threatProtLbl.Click += new System.EventHandler(this.threatProtLbl_Click);
            this.threatProtLbl.MouseHover += new System.EventHandler(this.threatProtLbl_MouseHover);
            // 
            // trustedCertTxtLbl
            // 
            this.trustedCertTxtLbl.AutoSize = true;
            this.trustedCertTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.trustedCertTxtLbl.Location = new System.Drawing.Point(0, 87);
            this.trustedCertTxtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.trustedCertTxtLbl.Name = "trustedCertTxtLbl";
            this.trustedCertTxtLbl.Size = new System.Drawing.Size(98, 13);
            this.trustedCertTxtLbl.TabIndex = 8;
            this.trustedCertTxtLbl.Text = "Trusted Certificates";
            this.trustedCertTxtLbl.Click += new System.EventHandler(this.trustedCertTxtLbl_Click);
            // 
            // trustedCertLbl
            // 
            this.trustedCertLbl.AutoSize = true;
            this.trustedCertLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.trustedCertLbl.Location = new System.Drawing.Point(200, 87);
            this.trustedCertLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.trustedCertLbl.Name = "trustedCertLbl";
            this.trustedCertLbl.Size = new System.Drawing.Size(83, 13);
            this.trustedCertLbl.TabIndex = 9;
            this.trustedCertLbl.Text = "No active policy";
            this.trustedCertLbl.Click += new System.EventHandler(this.trustedCertLbl_Click);
            this.trustedCertLbl.MouseHover += new System.EventHandler(this.trustedCertLbl_MouseHover);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.PolicyLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.bottomLinePnl, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.updateLbl, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.UpdatePolicyTxtLbl, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(20, 16, 18, 18);
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(595, 648);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // PolicyLbl
            // 
            this.PolicyLbl.AutoSize = true;
            this.PolicyLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PolicyLbl.ForeColor = System.Drawing.Color.Black;
            this.PolicyLbl.Location = new System.Drawing.Point(20, 25);
            this.PolicyLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.PolicyLbl.Name = "PolicyLbl";
            this.PolicyLbl.Size = new System.Drawing.Size(69, 20);
            this.PolicyLbl.TabIndex = 3;
            this.PolicyLbl.Text = "POLICY";
            // 
            // bottomLinePnl
            // 
            this.bottomLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.bottomLinePnl.Location = new System.Drawing.Point(20, 275);
            this.bottomLinePnl.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.bottomLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.bottomLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.bottomLinePnl.Name = "bottomLinePnl";
            this.bottomLinePnl.Size = new System.Drawing.Size(551, 1);
            this.bottomLinePnl.TabIndex = 4;
            // 
            // updateLbl
            // 
            this.updateLbl.AutoSize = true;
            this.updateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.updateLbl.ForeColor = System.Drawing.Color.Black;
            this.updateLbl.Location = new System.Drawing.Point(20, 281);
            this.updateLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.updateLbl.Name = "updateLbl";
            this.updateLbl.Size = new System.Drawing.Size(142, 20);
            this.updateLbl.TabIndex = 5;
            this.updateLbl.Text = "UPDATE POLICY";
            // 
            // UpdatePolicyTxtLbl
            // 
            this.UpdatePolicyTxtLbl.AutoSize = true;
            this.UpdatePolicyTxtLbl.ForeColor = System.Drawing.Color.Black;
            this.UpdatePolicyTxtLbl.Location = new System.Drawing.Point(20, 331);
            this.UpdatePolicyTxtLbl.Margin = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.UpdatePolicyTxtLbl.Name = "UpdatePolicyTxtLbl";
            this.UpdatePolicyTxtLbl.Size = new System.Drawing.Size(319, 26);
            this.UpdatePolicyTxtLbl.TabIndex = 6;
            this.UpdatePolicyTxtLbl.Text = "Capture Client automatically checks for policy updates periodically.\r\nClick the " +
    "\"Update Policy\" button to check for policy updates now.";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.UpdatePolicyBtn, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.spinerBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.updatingPlyLbl, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(23, 360);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(432, 73);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // UpdatePolicyBtn
            // 
            this.UpdatePolicyBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.UpdatePolicyBtn.BackColor = System.Drawing.Color.Transparent;
            this.UpdatePolicyBtn.buttonText = "Update Policy";
            this.UpdatePolicyBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UpdatePolicyBtn.ForeColor = System.Drawing.Color.Transparent;
            this.UpdatePolicyBtn.Location = new System.Drawing.Point(0, 20);
            this.UpdatePolicyBtn.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.UpdatePolicyBtn.MaximumSize = new System.Drawing.Size(140, 33);
            this.UpdatePolicyBtn.MinimumSize = new System.Drawing.Size(140, 33);
            this.UpdatePolicyBtn.Name = "UpdatePolicyBtn";
            this.UpdatePolicyBtn.Size = new System.Drawing.Size(140, 33);
            this.UpdatePolicyBtn.TabIndex = 7;
            this.UpdatePolicyBtn.ccBtnEvent += new ObmeRen.CaptureClientBtn.ccBtnClickedDel(this.UpdatePolicyBtn_ccBtnEvent);
            // 
            // spinerBox
            // 
            this.spinerBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.spinerBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.spinerBox.Image = global::ObmeRen.Properties.Resources.spinner;
            this.spinerBox.Location = new System.Drawing.Point(152, 22);
            this.spinerBox.Margin = new System.Windows.Forms.Padding(12, 22, 0, 0);
            this.spinerBox.MaximumSize = new System.Drawing.Size(35, 35);
            this.spinerBox.MinimumSize = new System.Drawing.Size(35, 35);
            this.spinerBox.Name = "spinerBox";
            this.spinerBox.Size = new System.Drawing.Size(35, 35);
            this.spinerBox.TabIndex = 8;
            this.spinerBox.TabStop = false;
            // 
            // updatingPlyLbl
            // 
            this.updatingPlyLbl.AutoSize = true;
            this.updatingPlyLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.updatingPlyLbl.ForeColor = System.Drawing.Color.Black;
            this.updatingPlyLbl.Location = new System.Drawing.Point(187, 27);
            this.updatingPlyLbl.Margin = new System.Windows.Forms.Padding(0, 27, 0, 10);
            this.updatingPlyLbl.Name = "updatingPlyLbl";
            this.updatingPlyLbl.Size = new System.Drawing.Size(245, 13);
            this.updatingPlyLbl.TabIndex = 9;
            this.updatingPlyLbl.Text = "Updating Policy...";
            // 
            // PolicyFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(600, 650);
            this.Name = "PolicyFrm";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.Size = new System.Drawing.Size(600, 650);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinerBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel topLinePnl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel bottomLinePnl;
        private System.Windows.Forms.Label PolicyLbl;
        private System.Windows.Forms.Label updateLbl;
        private System.Windows.Forms.Label UpdatePolicyTxtLbl;
        private System.Windows.Forms.Label clientPolicyTxtLbl;
        private System.Windows.Forms.Label policyUpdateTxtLbl;
        private System.Windows.Forms.Label threatProtTxtLbl;
        private System.Windows.Forms.Label clientPolicyLbl;
        private System.Windows.Forms.Label policyUpdateLbl;
        private System.Windows.Forms.Label threatProtLbl;
        private System.Windows.Forms.Label trustedCertTxtLbl;
        private System.Windows.Forms.Label trustedCertLbl;
        private CaptureClientBtn UpdatePolicyBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox spinerBox;
        private System.Windows.Forms.Label updatingPlyLbl;
        private System.Windows.Forms.Label webCFLbl;
        private System.Windows.Forms.Label webCFTxtLbl;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
