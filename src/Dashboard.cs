/*
 * Shows the endpoint's protection status in the dashboard control: a header, a threat-protection
 * agent card, an SSL certificate card, and an ATP list that can replace the bottom panel. The
 * constructor registers callbacks with the DBHandler singleton (agent and config changes), the
 * SuspiciousCnt singleton and the ATP list. Each callback ignores its argument and rebuilds the
 * view from DBHandler's current properties. handleAgentsDBChanged records downloads, refreshes the
 * agent card through handleS1Updates and updateEndpointStatus, and often ends in
 * handleConfigDBChanged. That method walks a fixed priority chain of registration, licence,
 * policy, install and threat states and writes the first match to the header. atpUpdate decides
 * whether the ATP row is shown, and the reboot dialogs are guarded by shared flags.
 */
namespace ObmeRen
{
    // Code implenting the Dashboard Screen which is show with a left nav is selected

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Dashboard : UserControl
    {
        /// <summary>
        /// Set when the threat-protection reboot dialog is shown. After that,
        /// checkAndShowRebootDialog shows the dialog again only when forceShow is true.
        /// </summary>
        bool m_rebootFlagSet = false;
        /// <summary>
        /// Set when the uninstall reboot dialog is shown, so that dialog appears once per reported
        /// need. It is cleared once DBHandler stops reporting isS1UninstallRebootNeed, which lets a
        /// later need show the dialog again.
        /// </summary>
        bool m_s1UninstallFlagSet = false;
        /// <summary>
        /// Snapshot of DBHandler.nextGenAvThreats, copied only in the non-downloading branch of
        /// handleAgentsDBChanged. While a download is tracked, the previous snapshot stays in
        /// force. Read by handleConfigDBChanged and handleS1Updates.
        /// </summary>
        bool m_isThreatsPresent = false;
        /// <summary>
        /// Snapshot of DBHandler.nextGenAvNetworkQuarantine, taken at the same point as
        /// m_isThreatsPresent. It selects the quarantined header texts in handleConfigDBChanged.
        /// </summary>
        bool m_networkQuarantine = false;
        /// <summary>
        /// Main form reference stored by setFormCpy, which also hands the same form to the SSL card
        /// and the header.
        /// </summary>
        Form1 m_frm1Cpy = null;
        /// <summary>
        /// When true, handleConfigDBChanged shows the installing or upgrading header right after
        /// the policy checks. handleAgentsDBChanged clears it once the product is reported
        /// installed.
        /// </summary>
        bool m_isAVInstalling = false;
        /// <summary>
        /// Set by updateEndpointStatus while an upgrade is tracked. It switches
        /// handleConfigDBChanged's installing texts to the upgrading texts.
        /// </summary>
        bool m_isAVUpgrading = false;
        /// <summary>
        /// Re-entrancy guard for both reboot methods. ShowDialog blocks the caller but keeps
        /// pumping messages, so a DB callback arriving while a dialog is open would otherwise stack
        /// a second dialog. While the flag is set, both methods do nothing.
        /// </summary>
        bool m_dialogShown = false;
        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        DBHandler m_dbHandler = DBHandler.Instance;
        /// <summary>
        /// Severity chosen by atpUpdate from the threat and suspicious counts.
        /// </summary>
        agentGuiOptionLevel m_atpLevel = agentGuiOptionLevel.Unset;

        /// <summary>
        /// Counts pushed by the SuspiciousCnt callback. A non-zero value raises the ATP level in
        /// atpUpdate and, for suspicious activity, selects the Major header in
        /// handleConfigDBChanged.
        /// </summary>
        int m_suspiciousCnt = 0;
        int m_threatCnt = 0;
        /// <summary>
        /// Agents being downloaded, keyed by agent type, so re-adding a type replaces its name. A
        /// non-empty map sends updateEndpointStatus down its downloading path. Only type 4 is added
        /// and removed in this class.
        /// </summary>
        Dictionary<int, string> m_currentlyDownloadingAgents = new Dictionary<int, string>();
        /// <summary>
        /// Localized strings loaded by InitTextTable, looked up by key and cast to string. The
        /// Hashtable indexer yields null for a missing key rather than throwing.
        /// </summary>
        Hashtable m_textTable = null;
        /// <summary>
        /// Row of MainPnl that holds dashATPList1. showATPDashItem and hideATPDashItem use their
        /// own local constants with the same value.
        /// </summary>
        const int ATP_DASH_ROW = 3;
        /// <summary>
        /// Last text received from the ATP list callback. While the ATP status is active it is
        /// written upper-cased into the header label.
        /// </summary>
        string m_atpUpdate = "";
        /// <summary>
        /// Empty means no ATP alert. A non-empty value makes atpUpdate expand the ATP row and
        /// collapse the bottom panel.
        /// </summary>
        string m_atpStatus = "";
        /// <summary>
        /// These are values of m_dbHandler.avUpgradingValue.
        /// </summary>
        const int NEXT_GEN_AV_UPGRADING_PREPARING = 1;
        const int NEXT_GEN_AV_UPGRADING_IN_PROGRESS = 2;
        const int NEXT_GEN_AV_UPGRADING_SUCCESS = 3;
        /// <summary>
        /// Source of the suspicious and threat counts. It calls suspiciousCB through the callback
        /// registered in setupSuspiciousCB.
        /// </summary>
        SuspiciousCnt m_suspCnt = SuspiciousCnt.Instance;

        /// <summary>
        /// Order matters here. The text table is loaded first because the header, the SSL card and
        /// the agent header text all read it. The callbacks are registered only after the controls
        /// are configured, so the first notification finds them ready. Both agent cards start
        /// hidden, and the first agent change makes the threat card visible.
        /// </summary>
        public Dashboard()
        {
            InitializeComponent();
            this.InitTextTable();
            this.LoadSWChars();
            this.paintBackgrounds();
            this.setTextColors();
            this.setTextFonts();
            this.setupSSLEnforcementAgent();
            this.setupCapture();
            this.setupHeader();
            // The AV card stays hidden for the life of this control, since handleAgentsDBChanged
            // also forces it off. The threat card waits for the first agent callback.
            this.changeVisiblityOnControl(McAfeeControl, false);
            this.changeVisiblityOnControl(ThreatProctionAgent, false);

            this.SetupDBMonitor();
            this.setupATPItemCB();
            this.setupSuspiciousCB();
            // Gives the threat card a back-reference to this dashboard.
            this.ThreatProctionAgent.setDashboardCpy(this);
            this.ThreatProctionAgent.AgentHeaderText = (string)m_textTable["threatprotection"];
            // Old crash dumps and crash logs are trimmed each time a dashboard is built.
            this.deleteCrashFiles();

        }

        /// <summary>
        /// The callback is wrapped as Func&lt;int,int,int&gt;, so its return value carries no
        /// meaning; suspiciousCB always returns 0.
        /// </summary>
        void setupSuspiciousCB()
        {
            this.m_suspCnt.addSuspiciousChangeCB(new Func<int, int, int>(this.suspiciousCB));
        }

        /// <summary>
        /// Stores both counts and then rebuilds the agent card and header from the DB. When
        /// DBHandler reports no threats, it also calls atpUpdate with empty text so that any ATP
        /// alert is cleared; atpUpdate forces Normal in that case anyway.
        /// </summary>
        int suspiciousCB(int newCnt, int threatCnt)
        {
            this.m_suspiciousCnt = newCnt;
            this.m_threatCnt = threatCnt;
            this.handleAgentsDBChanged("");
            if (!this.m_dbHandler.nextGenAvThreats)
            {
                this.atpUpdate("");
            }
            return 0;
        }

        /// <summary>
        /// The ATP list calls atpUpdate with its status text whenever its items change.
        /// </summary>
        void setupATPItemCB()
        {
            this.dashATPList1.addATPChangeCB(new Func<string, int>(this.atpUpdate));
        }

        /// <summary>
        /// Chooses the ATP severity: Critical when the threat count is above zero or the text
        /// equals the localized threatDetected string, Major for suspicious counts or text,
        /// otherwise Normal. The DB threat flag then overrides the result. Example: threat count 0,
        /// suspicious count 2, nextGenAvThreats true gives Major with suspiciousAD text and the ATP
        /// list shown. The same counts with nextGenAvThreats false give empty status, and the list
        /// is hidden.
        /// </summary>
        int atpUpdate(string update)
        {
            Color statusColor = m_catureStyle.Dark_Text_Color;
            this.m_atpUpdate = update;
            // Threats are tested before suspicious activity, so Critical wins when both counts are
            // non-zero.
            if ((this.m_threatCnt > 0) || (update == (string)m_textTable[("threatDetected".ToLower())]))
            {
                this.m_atpLevel = agentGuiOptionLevel.Critical;
                this.m_atpStatus = (string)m_textTable["maliciousAD".ToLower()];
                statusColor = m_catureStyle.Text_Color_Critical;
            }
            else if ((this.m_suspiciousCnt > 0) || (update == (string)m_textTable["suspiciousActivityDetected".ToLower()]))
            {
                this.m_atpLevel = agentGuiOptionLevel.Major;
                this.m_atpStatus = (string)m_textTable["suspiciousAD".ToLower()];
                statusColor = m_catureStyle.Icon_Field_Major;
            }
            else
            {
                this.m_atpLevel = agentGuiOptionLevel.Normal;
                this.m_atpStatus = "";
            }

            // When the DB reports no threats, the level and text chosen above are discarded and
            // the ATP view is closed.
            if (!this.m_dbHandler.nextGenAvThreats)
            {
                statusColor = m_catureStyle.Dark_Text_Color;
                this.m_atpLevel = agentGuiOptionLevel.Normal;
                this.m_atpStatus = "";
            }
            if (this.m_atpStatus != "")
            {
                this.Header.setAtpStatus(false);
                // The ATP status string and level replace the endpoint status in the header, and
                // the header label takes the ATP text in the chosen colour.
                this.Header.updateEndpointStatusStringAndIcon(this.m_atpStatus, this.m_atpLevel, false);
                this.Header.setHeaderLblText(this.m_atpUpdate.ToUpper());
                this.Header.setHeaderLblColor(statusColor);
                this.Header.setAtpStatus(true);
                // The list is refreshed before showATPDashItem sizes its row.
                CaptureUtils.updateControl(this.dashATPList1);
                this.showATPDashItem();
            }
            else
            {
                // Without an ATP alert, the header is rebuilt from the config state and the bottom
                // panel is restored.
                this.Header.setAtpStatus(false);
                this.handleConfigDBChanged("");
                hideATPDashItem();
            }
            return 0;
        }

        /// <summary>
        /// Only the threat card follows isVisible. The SSL card's visibility is re-decided by
        /// updateSSLEnforcementAgent from the certificate data.
        /// </summary>
        void updateVisabilityOnBottomPnlItems(bool isVisible)
        {
            CaptureUtils.changeVisiblityOnControl(ThreatProctionAgent, isVisible);
            this.updateSSLEnforcementAgent();

        }

        /// <summary>
        /// Swaps the bottom panel for the ATP list. The bottom row drops to 0 px and the panel is
        /// hidden, then the ATP row is fixed at 350 px. The list is then sized to the header width
        /// and the remaining height. Example with the designer sizes: 788 - 224 - 24 = 540, giving
        /// a 500x540 list.
        /// </summary>
        void showATPDashItem()
        {
            const int cBottomPanelPos = 1;
            const int cATPPanelPos = 3;
            const int cATPItemHeight = 350;
            int desiredHeight = this.MainPnl.Height - this.Header.Height - 24 ;

            CaptureUtils.changeTableRowHeight(MainPnl, cBottomPanelPos, 0, SizeType.Absolute);
            CaptureUtils.changeVisiblityOnControl(BottomDashboardPnl, false);
            CaptureUtils.changeTableRowHeight(MainPnl, cATPPanelPos, cATPItemHeight, SizeType.Absolute);

            this.dashATPList1.updateSz(new Size(this.Header.Width , desiredHeight));
            
        }


        /// <summary>
        /// Reverses showATPDashItem: the ATP row drops to 0 px, the threat card and SSL card are
        /// refreshed, and the bottom row becomes 100 percent so it takes the freed space.
        /// </summary>
        void hideATPDashItem()
        {
            const int cBottomPanelPos = 1;
            const int cATPPanelPos = 3;
            const int cBottomPanelSize = 100;

            CaptureUtils.changeTableRowHeight(MainPnl, cATPPanelPos, 0, SizeType.Absolute);
            this.updateVisabilityOnBottomPnlItems(true);
            CaptureUtils.changeVisiblityOnControl(BottomDashboardPnl, true);
            CaptureUtils.changeTableRowHeight(MainPnl, cBottomPanelPos, cBottomPanelSize, SizeType.Percent);

        }

        /// <summary>
        /// Takes one of two paths. While any agent is tracked as downloading, it shows a download,
        /// install or upgrade message on the card and the header. Otherwise it settles the spinner
        /// and rebuilds the header through handleConfigDBChanged. The level argument is overwritten
        /// with Minor on the downloading path and is not read on the other path.
        /// </summary>
        public void updateEndpointStatus(agentGuiOptionLevel level, bool showSpinner, bool isUpgrading = false)
        {
            string str;
            str = "";
            if (m_currentlyDownloadingAgents.Count > 0)
            {
                string strDl = "    " + (string)m_textTable["downloading1"];
                // While upgrading, avUpgradingValue 1 shows updating and 2 shows installing. Other
                // values keep the downloading text.
                if (isUpgrading)
                {
                    if (m_dbHandler.avUpgradingValue == NEXT_GEN_AV_UPGRADING_PREPARING)
                    {
                        strDl = "    " + (string)m_textTable["updating1"];
                    } else if (m_dbHandler.avUpgradingValue == NEXT_GEN_AV_UPGRADING_IN_PROGRESS)
                    {
                        strDl = "    " + (string)m_textTable["installing1"];
                    }
                    m_isAVUpgrading = true;
                }
                    
                // Example: the map {4: "Threat Protection"} yields "<indent><downloading1> Threat
                // Protection, " before the trailing separator is cut.
                foreach (KeyValuePair<int, string> item in m_currentlyDownloadingAgents)
                {
                    strDl += (" " + item.Value + ", ");

                }
                // Removes the final ", ". This is safe because the map is non-empty here, so at
                // least one separator was appended.
                strDl = strDl.Remove(strDl.Length - 2, 2);
                str = strDl;
                level = agentGuiOptionLevel.Minor;
                // While the download is still running, the card shows the download list. Once it
                // stops but the agent is still tracked, the card shows an installing or updating
                // text with the spinner on.
                if (m_dbHandler.isNextGenAvDownloading)
                {
                    this.ThreatProctionAgent.setProductName(strDl);
                }
                else
                {
                    string strInstall = "      " + (string)m_textTable["installing1"] + "...";
                    if (m_dbHandler.avUpgradingValue == NEXT_GEN_AV_UPGRADING_PREPARING)
                    {
                        strInstall = "     " + (string)m_textTable["updating1"] + "...";
                    }


                    this.ThreatProctionAgent.setProductName(strInstall);
                    if (!isUpgrading)
                    {
                        this.ThreatProctionAgent.setBackColor(level);
                    }
                    else
                    {
                        this.ThreatProctionAgent.setBackColor(agentGuiOptionLevel.Minor);

                    }
                    if (this.m_dbHandler.isNextGenAvRunning && isUpgrading)
                    {
                        this.ThreatProctionAgent.setBackColor(agentGuiOptionLevel.Minor);
                    }
                    this.ThreatProctionAgent.turnOnSpinner();
                }
                // With an expired client policy the header is left alone, so the licence-expired
                // text written by handleConfigDBChanged is not overwritten.
                if (!m_dbHandler.isClientPolicyExp)
                {
                    if (isUpgrading)
                    {
                        this.Header.setHeaderLblText((string)m_textTable["upgrading"]);
                        // During an upgrade the header level is Normal when the agent is still
                        // running, otherwise Minor.
                        level = m_dbHandler.isNextGenAvRunning ? agentGuiOptionLevel.Normal : agentGuiOptionLevel.Minor;

                    }
                    else
                    {
                        this.Header.setHeaderLblText((string)m_textTable["applyingpolicy"]);
                    }
                    this.Header.updateEndpointStatusStringAndIcon(str, level, false);

                    // For a plain install, the card turns Normal once the product is enforced and
                    // no longer downloading. The policy row is cleared and the method returns
                    // early, so handleConfigDBChanged is not reached.
                    if (!isUpgrading)
                    {
                        if (m_dbHandler.isGenAvEnforced && m_dbHandler.isNextGenAvDownloading == false)
                        {
                            level = agentGuiOptionLevel.Normal; //Back to green
                        }

                        this.ThreatProctionAgent.setBackColor(level);
                        this.ThreatProctionAgent.updateAntiTamperingVisable(false);
                        this.ThreatProctionAgent.setFirstRowOptionRow("", agentGuiOptionLevel.None);
                        
                        return;
                    }
                }
            }
            else { // No downloading

                // agentUpgradeTypeValue 2 is the install type. The early return keeps the spinner
                // running and leaves the header untouched.
                if ((m_dbHandler.avUpgradingValue == NEXT_GEN_AV_UPGRADING_IN_PROGRESS) && (m_dbHandler.agentUpgradeTypeValue == 2))
                {
                    string str_Install = "     " + (string)m_textTable["installing1"] + "...";
                    this.ThreatProctionAgent.setBackColor(agentGuiOptionLevel.Minor);
                    this.ThreatProctionAgent.setProductName(str_Install);
                    this.ThreatProctionAgent.turnOnSpinner();
                    return;
                }
                // A reported upgrade success turns the card Normal before the spinner is stopped.
                if (m_dbHandler.avUpgradingValue == NEXT_GEN_AV_UPGRADING_SUCCESS)
                {
                    this.ThreatProctionAgent.setBackColor(agentGuiOptionLevel.Normal);
                }
                
                this.ThreatProctionAgent.turnOffSpinner();
                // Without downloads, the header comes from the config state chain.
                this.handleConfigDBChanged("");
            }

        }

        /// <summary>
        /// Uses indexer assignment, so a repeated agent type overwrites its name instead of
        /// throwing as Add would.
        /// </summary>
        void addAgentDownloading(int agentType, string agentName, bool upgrading = false)
        {
            m_currentlyDownloadingAgents[agentType] = agentName;

        }

        /// <summary>
        /// Removing a type that is not tracked is a no-op.
        /// </summary>
        void removeAgentDownloading(int agentType)
        {

            m_currentlyDownloadingAgents.Remove(agentType);
        }

        /// <summary>
        /// Must be called after construction so that the SSL card and the header receive the main
        /// form too.
        /// </summary>
        public void setFormCpy(Form1 frm1Cpy)
        {
            this.m_frm1Cpy = frm1Cpy;
            this.SSLEnforcementControl.setMainFrmCpy(frm1Cpy);
            this.Header.setForm1Cpy(frm1Cpy);
        }

        /// <summary>
        /// Both DB callbacks ignore their string argument and read the current DB properties.
        /// </summary>
        void SetupDBMonitor()
        {
            this.m_dbHandler.addAgentChangeCB(new Func<string, int>(this.handleAgentsDBChanged));
            this.m_dbHandler.addConfigChangeCB(new Func<string, int>(this.handleConfigDBChanged));
        }

        /// <summary>
        /// Called from the licence-error branches of handleConfigDBChanged. It shows the uninstall
        /// reboot dialog once per reported need and sends an acknowledge event for OK or a cancel
        /// event otherwise. m_dialogShown keeps it from nesting with itself or with
        /// checkAndShowRebootDialog.
        /// </summary>
        void checkAndShowRebootOns1Uninstall()
        {
            if (!m_dialogShown)
            {
                if (m_dbHandler.isS1UninstallRebootNeed && !m_s1UninstallFlagSet)
                {
                    m_dialogShown = true;
                    m_s1UninstallFlagSet = true;

                    ccMessageBox ccMessageBox = new ccMessageBox();


                    ccMessageBox.setMsgText((string)m_textTable["unistallS1DLGContent".ToLower()]);
                    ccMessageBox.setTitleText((string)m_textTable["rebootDLGTitle".ToLower()]);

                    ccMessageBox.setImageAsUnicode(CaptureUtils.getUnicodeFromLevel(agentGuiOptionLevel.Minor), m_catureStyle.Icon_Field_Minor);
                    ccMessageBox.setButtons(false, false, true, true); //cancel and OK btns

                    // English keeps the dialog's default button captions. Other languages get the
                    // localized cancel and ok texts.
                    if (!LocalizationUtils.isEnglish())
                    {
                        ccMessageBox.setBtnText("", "", (string)m_textTable["cancel"], (string)m_textTable["ok"]);
                    }
                    // Blocks until the user closes the dialog. The result is read afterwards with
                    // getMsgResult.
                    ccMessageBox.ShowDialog();

                    if (ccMessageBox.getMsgResult() == DialogResult.OK)
                    {
                        CaptureUtils.sendEvent("com.pritavio.CaptureClient.s1UninstallUserRebootAck");
                    }
                    else
                    {
                        CaptureUtils.sendEvent("com.pritavio.CaptureClient.s1UninstallUsrCnclReboot");

                    }
                    // The box is disposed explicitly once its result has been read.
                    ccMessageBox.Dispose();
                }

                if (!m_dbHandler.isS1UninstallRebootNeed && m_rebootFlagSet)
                {
                    m_s1UninstallFlagSet = false;

                }
                // Released after the dialog work so that later callbacks can show dialogs again.
                m_dialogShown = false;
            }
        }


        /// <summary>
        /// Writes the header from a priority chain. The first matching case sets the label and
        /// status and returns: migrating; failed registration while online; licence error codes 1
        /// to 3 while online; expired policy; code -1; any other non-zero code; no tenant name;
        /// invalid policy. After that comes the installing or threat state, and finally a
        /// connectivity text. The argument is ignored and 0 is always returned.
        /// </summary>
        int handleConfigDBChanged(string change)
        {
            // The DB stores an offline flag, so it is inverted to get the online state.
            bool isConnectedToConsole = !m_dbHandler.isConnectionOffline;
            if (!isConnectedToConsole)
            {
                CaptureGUILog.LOG(LogLevel.Info, "Not connected to console");
            }
            bool isWebsocketConnected = m_dbHandler.isWebsocketConnected;
            bool isMigrating = m_dbHandler.isMigrating;

            if (!isWebsocketConnected)
            {
                CaptureGUILog.LOG(LogLevel.Info, "WS not connected to console");
            }

            // Raw policy response text, used as the status only for unmapped non-zero error codes.
            string registrationResponse = m_dbHandler.policyResponse;


            if (isMigrating)
            {
                this.Header.setHeaderLblText((string)m_textTable["clientMigrating".ToLower()]);
                this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["migrating".ToLower()],
                    agentGuiOptionLevel.Minor, true);

                return 0;
            }
            // Failed registration is reported only while online. Codes 1 to 3 map to licence
            // messages, and any other code is judged by token length: exactly 12 characters gives
            // the invalid-serial text, anything else the invalid-tenant text.
            if (m_dbHandler.isClientFailedReg && m_dbHandler.clientTopLevelErrCode != 0 && isConnectedToConsole)
            {
                this.Header.setHeaderLblText((string)m_textTable["clientNotRegistered".ToLower()]);
                this.Header.managemengtPolicy = "Registration Failed";

                string errMsg = "";
                if (m_dbHandler.clientTopLevelErrCode == 1)
                {
                    errMsg = (string)m_textTable["noLicense".ToLower()];
                }
                else if (m_dbHandler.clientTopLevelErrCode == 2)
                {
                    errMsg = (string)m_textTable["licenseExpired".ToLower()];
                }
                else if (m_dbHandler.clientTopLevelErrCode == 3)
                {
                    errMsg = (string)m_textTable["noAvailableLicense".ToLower()];
                }
                else
                {
                    string tokenID = m_dbHandler.tokenID;
                    errMsg = "";
                    if (tokenID.Length == 12)
                    {
                        errMsg = (string)m_textTable["invalidSN".ToLower()];
                    }
                    else
                    {
                        errMsg = (string)m_textTable["invalidTenantID".ToLower()];
                    }
                }
                this.Header.updateEndpointStatusStringAndIcon(
                errMsg,
                agentGuiOptionLevel.Critical, true);
                return 0;
            }
            // Licence codes on a client whose registration did not fail. Each branch may also show
            // the uninstall reboot dialog before returning. Other non-zero codes fall through to
            // the checks below.
            if (m_dbHandler.clientTopLevelErrCode != 0 && isConnectedToConsole)
            {
                string errMessage = "";
                if (m_dbHandler.clientTopLevelErrCode == 1)
                {
                    this.Header.setHeaderLblText((string)m_textTable["clientNotLicensed".ToLower()]);
                    this.Header.managemengtPolicy = "Unlicensed";
                    errMessage = (string)m_textTable["noLicense".ToLower()];


                    this.Header.updateEndpointStatusStringAndIcon(
                        errMessage,
                        agentGuiOptionLevel.Critical, true);

                    checkAndShowRebootOns1Uninstall();
                    return 0;
                }
                else if (m_dbHandler.clientTopLevelErrCode == 2)
                {
                    this.Header.setHeaderLblText((string)m_textTable["clientNotLicensed".ToLower()]);
                    this.Header.managemengtPolicy = "Unlicensed";
                    errMessage = (string)m_textTable["licenseExpired".ToLower()];
                    this.Header.updateEndpointStatusStringAndIcon(
                        errMessage,
                        agentGuiOptionLevel.Critical, true);

                    checkAndShowRebootOns1Uninstall();
                    return 0;
                }
                else if (m_dbHandler.clientTopLevelErrCode == 3)
                {
                    this.Header.setHeaderLblText((string)m_textTable["clientNotLicensed".ToLower()]);
                    this.Header.managemengtPolicy = "Unlicensed";
                    errMessage = (string)m_textTable["noAvailableLicense".ToLower()];
                    this.Header.updateEndpointStatusStringAndIcon(
                        errMessage,
                        agentGuiOptionLevel.Critical, true);

                    checkAndShowRebootOns1Uninstall();
                    return 0;

                }

            }

            // An expired policy takes the licensed-state path even when the error code is 0.
            if (m_dbHandler.isClientPolicyExp)
            {
                this.Header.setHeaderLblText((string)m_textTable["clientNotLicensed".ToLower()]);
                this.Header.managemengtPolicy = "Unlicensed";

                this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["licenseExpired".ToLower()],
                    agentGuiOptionLevel.Critical, true);

                checkAndShowRebootOns1Uninstall();
                return 0;

            }
            // Code -1 shows the initializing header, with registering when online and offline
            // otherwise.
            if (m_dbHandler.clientTopLevelErrCode== -1 )
            {
                this.Header.setHeaderLblText((string)m_textTable["initializing"]);
                this.Header.managemengtPolicy = "No active policy";
                if (isConnectedToConsole)
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["registering"],
                        agentGuiOptionLevel.Minor, true);
                } else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                         (string)m_textTable["offline"],
                         agentGuiOptionLevel.Minor, true);
                }
                return 0;
            }
            // Catches every remaining non-zero code, including codes 1 to 3 while offline, since
            // the branches above require a connection. Example: code 5 shows the raw
            // policyResponse text at Critical.
            if (m_dbHandler.clientTopLevelErrCode != 0)
            {
                this.Header.setHeaderLblText((string)m_textTable["clientNotLicensed".ToLower()]);

                this.Header.updateEndpointStatusStringAndIcon(
                    registrationResponse,
                    agentGuiOptionLevel.Critical, true);

                this.Header.managemengtPolicy = "Client Not Licensed";
                return 0;
            }
            

            // With no tenant name yet, the client is still initializing. Unlike the policy
            // branches, the online case passes false as the last header argument.
            if (m_dbHandler.tenantName.Length == 0)
            {
                this.Header.setHeaderLblText((string)m_textTable["initializing"]);
                this.Header.managemengtPolicy = "No active policy";
                if (isConnectedToConsole)
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["registering"],
                        agentGuiOptionLevel.Minor, false);
                }
                else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                         (string)m_textTable["offline"],
                         agentGuiOptionLevel.Minor, true);
                }
                return 0;

            } else if (!m_dbHandler.policyValid)
            {
                this.Header.setHeaderLblText((string)m_textTable["initializing"]);
                this.Header.managemengtPolicy = "No active policy";

                if (isConnectedToConsole)
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["registering"],
                        agentGuiOptionLevel.Minor, false);
                }
                else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                         (string)m_textTable["offline"],
                         agentGuiOptionLevel.Minor, true);
                }
                return 0;
            }

            // From here on the policy is valid, so its name replaces the placeholder.
            this.Header.managemengtPolicy = m_dbHandler.policyName;
            if (m_isAVInstalling)
            {
                string strTP = (string)m_textTable["installingTP".ToLower()];
                string strInstlling = (string)m_textTable["installing"];
                if (this.m_isAVUpgrading)
                {
                    strTP = (string)m_textTable["upgradingTP".ToLower()];
                    strInstlling = (string)m_textTable["upgrading"];
                }
                this.Header.setHeaderLblText(strInstlling);

                if (isConnectedToConsole)
                {
                    this.Header.updateEndpointStatusStringAndIcon(strTP, agentGuiOptionLevel.Minor, false);
                }
                else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["offline"],
                        agentGuiOptionLevel.Minor, true);
                }
                return 0;
            }
            
             else if (!m_dbHandler.isAvInstalled && !(m_dbHandler.isNextGenAvGuidInvalid))
            {
                this.Header.setHeaderLblText((string)m_textTable["installing"]);
                if (isConnectedToConsole)
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                         (string)m_textTable["installingTP".ToLower()],
                        agentGuiOptionLevel.Minor, false);
                    this.ThreatProctionAgent.setBackColor(agentGuiOptionLevel.Minor);
                } else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["offline"],
                        agentGuiOptionLevel.Minor, true);
                }
                return 0;
            }
            else if (!(m_dbHandler.isAvInstalled) && (m_dbHandler.isNextGenAvGuidInvalid))
            {
                this.Header.setHeaderLblText((string)m_textTable["unprotected"]);
                
            }
            else
            {
                // Installed: the pending reboot or user action row is refreshed before the threat
                // texts are chosen.
                updatePendingReboot();

                // Threats with suspicious activity are Major, threats alone are Critical, and
                // quarantine alone is Major. In each case quarantine replaces the detail text.
                if (m_isThreatsPresent && (m_suspiciousCnt > 0))
                {
                    this.Header.setHeaderLblText((string)m_textTable["suspiciousActivity".ToLower()]);
                    if (m_networkQuarantine)
                    {
                        this.Header.updateEndpointStatusStringAndIcon(
                            (string)m_textTable["networkQuarantined".ToLower()],
                            agentGuiOptionLevel.Major, true);
                    }
                    else
                    {
                        this.Header.updateEndpointStatusStringAndIcon(
                            (string)m_textTable["suspiciousAD".ToLower()],
                            agentGuiOptionLevel.Major, true);
                    }
                    return 0;
                }
                else if (m_isThreatsPresent)
                {
                    {
                        this.Header.setHeaderLblText((string)m_textTable["threatDetected".ToLower()]);
                        if (m_networkQuarantine)
                        {
                            this.Header.updateEndpointStatusStringAndIcon(
                                (string)m_textTable["networkQuarantined".ToLower()],
                                agentGuiOptionLevel.Critical, true);
                        }
                        else
                        {
                            this.Header.updateEndpointStatusStringAndIcon(
                                (string)m_textTable["maliciousAD".ToLower()],
                                agentGuiOptionLevel.Critical, true);
                        }
                        return 0;
                    }
                }
                else if (m_networkQuarantine)
                {
                    this.Header.setHeaderLblText((string)m_textTable["networkQuarantine".ToLower()]);
                    this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["networkQuarantined".ToLower()],
                        agentGuiOptionLevel.Major, true);
                    return 0;
                }
                else
                {
                    // No threat and no quarantine falls through to the connectivity status below.
                    this.Header.setHeaderLblText((string)m_textTable["noThreatDetected".ToLower()]);
                }

            }

            #region offlineOnline

            if (isMigrating)
            {
                this.Header.updateEndpointStatusStringAndIcon(
                        (string)m_textTable["migrating".ToLower()],
                        agentGuiOptionLevel.Minor, true);

            } else if (!isConnectedToConsole && !isWebsocketConnected)
            {
                if (!m_dbHandler.isAvInstalled && m_dbHandler.isNextGenAvGuidInvalid)
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["offlineUnprotected".ToLower()],
                    agentGuiOptionLevel.Normal, true);
                } else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["offlineProtected".ToLower()],
                    agentGuiOptionLevel.Normal, true);
                }
                
            }
            else if (isWebsocketConnected)
            {
                if (!m_dbHandler.isAvInstalled && m_dbHandler.isNextGenAvGuidInvalid)
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["onlineUnprotected".ToLower()],
                    agentGuiOptionLevel.Minor, false);
                }
                else
                {
                    this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["onlineCompliant".ToLower()],
                    agentGuiOptionLevel.Normal, true);
                }

            }
            else
            {
                this.Header.updateEndpointStatusStringAndIcon(
                    (string)m_textTable["connecting".ToLower()],
                    agentGuiOptionLevel.Normal, true);
            }

            #endregion

            int winVer = CaptureUtils.getWinVersion().Major;
            return 0;
        }


        /// <summary>
        /// Runs two dialogs in sequence under one m_dialogShown guard. The first is the
        /// threat-protection reboot dialog, shown once unless forceShow is set. The second is the
        /// uninstall reboot dialog, shown when the DB reports that need or showUninstallReboot is
        /// passed, and again only once until the uninstall flag is cleared. Each dialog sends an
        /// acknowledge or cancel event based on the user's choice.
        /// </summary>
        public void checkAndShowRebootDialog(bool showInstallReboot = false, bool showUninstallReboot = false, bool forceShow = false)
        {

            if (!m_dialogShown)
                {
                bool isThreatProtectionRebootNeeded = m_dbHandler.isThreatProtectionRebootNeeded;
                // Trace line written to the console, not to CaptureGUILog.
                Console.WriteLine(DateTime.Now.ToShortTimeString() + "protection reboot = " + isThreatProtectionRebootNeeded.ToString() + ", m_rebootFlagSet = " + m_rebootFlagSet.ToString());
                if (isThreatProtectionRebootNeeded && (!m_rebootFlagSet || forceShow))
                {
                    m_dialogShown = true;
                    m_rebootFlagSet = true;

                    ccMessageBox ccMessageBox = new ccMessageBox();


                    ccMessageBox.setMsgText((string)m_textTable["rebootDLGContent".ToLower()]);
                    ccMessageBox.setTitleText((string)m_textTable["rebootDLGTitle".ToLower()]);

                    ccMessageBox.setImageAsUnicode(CaptureUtils.getUnicodeFromLevel(agentGuiOptionLevel.Minor), m_catureStyle.Icon_Field_Minor);
                    ccMessageBox.setButtons(false, false, true, true); //cancel and OK btns

                    if (!LocalizationUtils.isEnglish())
                    {
                        ccMessageBox.setBtnText("", "", (string)m_textTable["cancel"], (string)m_textTable["ok"]);
                    }
                    // Focus is requested before the modal dialog is shown.
                    ccMessageBox.Focus();
                    ccMessageBox.ShowDialog();

                    if (ccMessageBox.getMsgResult() == DialogResult.OK)
                    {
                        CaptureUtils.sendEvent("com.pritavio.CaptureClient.userRebootAck");
                    }
                    else
                    {
                        CaptureUtils.sendEvent("com.pritavio.CaptureClient.userCancelRebootAck");
                        
                    }
                    ccMessageBox.Dispose();
                }

                // Once the DB no longer reports the uninstall reboot, the flag is cleared so that
                // a later need shows the dialog again.
                bool isS1UnistallReboot = m_dbHandler.isS1UninstallRebootNeed;
                if (!isS1UnistallReboot && m_s1UninstallFlagSet)
                {
                    m_s1UninstallFlagSet = false;

                }

                // The caller's showUninstallReboot forces this path even when the DB flag is off.
                if (isS1UnistallReboot || showUninstallReboot) 
                {
                    if (!m_s1UninstallFlagSet)
                    {
                        m_dialogShown = true;
                        m_s1UninstallFlagSet = true;

                        ccMessageBox ccMessageBox = new ccMessageBox();

                        ccMessageBox.setMsgText((string)m_textTable["unistallS1DLGContent".ToLower()]);
                        ccMessageBox.setTitleText((string)m_textTable["rebootDLGTitle".ToLower()]);

                        ccMessageBox.setImageAsUnicode(CaptureUtils.getUnicodeFromLevel(agentGuiOptionLevel.Minor), m_catureStyle.Icon_Field_Minor);
                        ccMessageBox.setButtons(false, false, true, true); //cancel and OK btns

                        if (!LocalizationUtils.isEnglish())
                        {
                            ccMessageBox.setBtnText("", "", (string)m_textTable["cancel"], (string)m_textTable["ok"]);
                        }

                        ccMessageBox.Focus();
                        ccMessageBox.ShowDialog();

                        if (ccMessageBox.getMsgResult() == DialogResult.OK)
                        {
                            CaptureUtils.sendEvent("com.pritavio.CaptureClient.s1UninstallUserRebootAck");
                        }
                        else
                        {
                            CaptureUtils.sendEvent("com.pritavio.CaptureClient.s1UninstallUsrCnclReboot");

                        }
                        ccMessageBox.Dispose();
                    }
                }

                if (!m_dbHandler.isS1UninstallRebootNeed && !showUninstallReboot && m_rebootFlagSet)
                {
                    m_s1UninstallFlagSet = false;

                }
                // Released only after both dialogs have finished.
                m_dialogShown = false;
            }
        }

        /// <summary>
        /// Rebuilds the agent card from the DB. It forces the AV card hidden and the threat card
        /// visible, then picks the downloading or steady path. Both paths refresh the card with
        /// handleS1Updates and the status with updateEndpointStatus. The SSL card follows, and when
        /// the DB reports no threats the ATP alert is dropped. The argument is ignored and 0 is
        /// always returned.
        /// </summary>
        int handleAgentsDBChanged(string change)
        {

            string nextGenProduct = m_dbHandler.nextGenAvProduct;
            string product = m_dbHandler.avProduct;
            string actStatus = m_dbHandler.nextGenAvAct;
            int actStatusCode = 0;

            // Empty or non-numeric activity text is caught, and the code stays 0.
            try
            {
                actStatusCode = Convert.ToInt32(actStatus);

            }
            catch { }

            this.changeVisiblityOnControl(McAfeeControl, false);
            this.changeVisiblityOnControl(ThreatProctionAgent, true);

            // Counts as installed only when the product name is longer than one character and the
            // DB flag is set. An empty name gives false.
            bool isS1Installed = nextGenProduct.Length > 1 && m_dbHandler.isAvInstalled;
            if (isS1Installed)
            {
                m_isAVInstalling = false;

            }
            bool isDownLoadingAv = m_dbHandler.isNextGenAvDownloading;
            bool isAVUpgrading = m_dbHandler.isAvUpgrading;
            CaptureGUILog.LOG(LogLevel.Error, "AgentsDBChanged, isS1Installed: {0} isDownLoadingAv: {1} isAVUpgrading: {2}", isS1Installed, isDownLoadingAv, isAVUpgrading);

            // A download enters this branch whatever the upgrade type, but an upgrade enters only
            // when the type is 2. Both operands are plain bools, so evaluating both sides of | has
            // no side effect.
            if (isDownLoadingAv | (isAVUpgrading && m_dbHandler.agentUpgradeTypeValue==2))//type==2 is install type!=2 is upgrade
            {
                // Agent type 4 is tracked under the display name shown in the download message.
                this.addAgentDownloading(4, "Threat Protection", isAVUpgrading);
                CaptureGUILog.LOG(LogLevel.Error, "isDownLoadingAv: {0}, isAVUpgrading: {1}, UPGRADE TYPE: {2}", 
                    isDownLoadingAv, isAVUpgrading, m_dbHandler.agentUpgradeTypeValue);

                this.handleS1Updates(isS1Installed, m_dbHandler.isNextGenAvDisabled, m_dbHandler.isNextGenAvRunning);
                this.updateEndpointStatus(agentGuiOptionLevel.Minor, true, isAVUpgrading);
            } else
            {
                // Dropping the entry lets updateEndpointStatus take its non-download path. The
                // threat and quarantine snapshots are refreshed only here.
                this.removeAgentDownloading(4);
                m_isThreatsPresent = m_dbHandler.nextGenAvThreats;
                m_networkQuarantine = m_dbHandler.nextGenAvNetworkQuarantine;
                this.handleS1Updates(isS1Installed, m_dbHandler.isNextGenAvDisabled, m_dbHandler.isNextGenAvRunning);
                this.updateEndpointStatus(m_dbHandler.isAvInstalled ? agentGuiOptionLevel.Normal : agentGuiOptionLevel.Minor, false, false) ;
            }


            this.updateSSLEnforcementAgent();

            // Quarantine forces a header rebuild, so its text replaces any earlier status.
            if (m_dbHandler.nextGenAvNetworkQuarantine)
            {
                this.handleConfigDBChanged("");
            }

            // Without DB-reported threats the ATP alert is closed, so the ATP list can stay
            // visible only while threats are reported.
            if (!m_dbHandler.nextGenAvThreats)
            {
                this.Header.setAtpStatus(false);
                this.handleConfigDBChanged("");
                hideATPDashItem();
            }

            return 0;
        }

        /// <summary>
        /// Fills the AV card: the description names the vendor, with one vendor value replaced by
        /// another display name. The definitions timestamp is an epoch value parsed from text.
        /// Empty text becomes 0, which is the epoch start.
        /// </summary>
        void handleMcAfeeUpdates()
        {
            string vendorName = m_dbHandler.avVendor;
            if(vendorName.Equals("Pritavio"))
            {
                vendorName = "McAfee";
            }
            string productDescription =
                 "Endpoint Protection\n" + "Powered by " + vendorName;

            this.McAfeeControl.setProductDescription(productDescription);
            this.McAfeeControl.setProductName(m_dbHandler.avProduct);
            int datTs = 0;
            string avDatTstr = m_dbHandler.avDATTs;
            if (avDatTstr.Length != 0)
            {
                 datTs = Convert.ToInt32(avDatTstr);
            }
            
            DateTime datTime =
                CaptureUtils.FromEpochTime(datTs);
            // Shown as hour, minutes and AM/PM designator followed by month name, day and
            // four-digit year.
            this.McAfeeControl.updateDatTS(datTime.ToString("h:mmtt MMM dd, yyyy"));
        }

        /// <summary>
        /// Priority: a pending threat-protection or uninstall reboot shows the reboot notice.
        /// Otherwise a non-empty first user action shows the action list. Otherwise the notice is
        /// hidden.
        /// </summary>
        void updatePendingReboot()
        {
            if (m_dbHandler.isThreatProtectionRebootNeeded || m_dbHandler.isS1UninstallRebootNeed)
            {
                ThreatProctionAgent.showPendingReboot();
            }
            else if (m_dbHandler.userActionList != null && m_dbHandler.userActionList[0] != "")
            {
                ThreatProctionAgent.updateUserAct(m_dbHandler.userActionList);
            }
            else
            {
                ThreatProctionAgent.hidePendingReboot();
            }
        }

        /// <summary>
        /// Derives the card's texts and levels from three cases: not installed, installed but
        /// disabled or not running, and installed and running. It then writes the visibility,
        /// description, product name, policy row and anti-tampering row, and may rebuild the
        /// header. Example: installed, running, anti-tampering on, avUpgradingValue 3 gives a
        /// Normal policy row, a Normal anti-tamper row and an Unset back colour.
        /// </summary>
        void handleS1Updates(bool isInstalled, bool isS1Disabled, bool isS1Running)
        {
            string productDescUpdate;
            string actionString = "";
            agentGuiOptionLevel isS1Disbled_enforced = agentGuiOptionLevel.Unset;

            agentGuiOptionLevel OptionRow_isS1Disabled_enforced = agentGuiOptionLevel.None;
            agentGuiOptionLevel OptionRow_isAntTamEnable_enforced = agentGuiOptionLevel.None;

            CaptureGUILog.LOG(LogLevel.Error, "handleS1Updates, isInstalled: {0} isS1Disabled: {1} isS1Running: {2}", isInstalled, isS1Disabled, isS1Running);



            string strPolicyMode = (string)m_textTable["policymode"] + ": " + (string)m_textTable["protect"];

            // Not installed: both option rows stay None and the card is coloured Minor.
            if (!isInstalled)
            {
                productDescUpdate = (string)m_textTable["advancedthreatprotection"] + "\n" + (string)m_textTable["s1notinstalled"];
                OptionRow_isAntTamEnable_enforced = agentGuiOptionLevel.None;
                OptionRow_isS1Disabled_enforced = agentGuiOptionLevel.None;
                isS1Disbled_enforced = agentGuiOptionLevel.Minor;
            } else if (isS1Disabled || !isS1Running)
            {
                isS1Disbled_enforced = agentGuiOptionLevel.Minor;
                productDescUpdate = (string)m_textTable["advancedthreatprotection"] + "\n" + (string)m_textTable["poweredbys1"];
                // When the product is both disabled and not running, the not-running text is
                // shown.
                if (!isS1Running)
                {
                    actionString = this.m_dbHandler.nextGenAvProduct + " (" + (string)m_textTable["notrunning"] + ") ";
                }
                else
                {
                    actionString = this.m_dbHandler.nextGenAvProduct + " (" + (string)m_textTable["disabled"] + ") ";
                }
                if (m_dbHandler.nextGenAvAntiTampering)
                {
                    OptionRow_isAntTamEnable_enforced = agentGuiOptionLevel.Normal;
                }
                // The policy row is Normal when the DB reports the product enforced, otherwise
                // Minor.
                OptionRow_isS1Disabled_enforced = m_dbHandler.isGenAvEnforced ? agentGuiOptionLevel.Normal : agentGuiOptionLevel.Minor;
            } else
            {
                isS1Disbled_enforced = agentGuiOptionLevel.Unset;
                productDescUpdate = (string)m_textTable["advancedthreatprotection"] + "\n" + (string)m_textTable["poweredbys1"];
                actionString = m_dbHandler.nextGenAvProduct;
                if (m_dbHandler.nextGenAvAntiTampering)
                {
                    OptionRow_isAntTamEnable_enforced = agentGuiOptionLevel.Normal;
                }
                // A reported upgrade success forces a Normal policy row regardless of enforcement.
                if (m_dbHandler.avUpgradingValue == NEXT_GEN_AV_UPGRADING_SUCCESS)
                {
                    OptionRow_isS1Disabled_enforced = agentGuiOptionLevel.Normal;
                }
                else
                {
                    OptionRow_isS1Disabled_enforced = m_dbHandler.isGenAvEnforced ? agentGuiOptionLevel.Normal : agentGuiOptionLevel.Minor;
                }
            }

            this.ThreatProctionAgent.updateProtectVisable(isInstalled);

            this.ThreatProctionAgent.updateAntiTamperingVisable(isInstalled);
            this.ThreatProctionAgent.setProductDescribtion(productDescUpdate);

            updatePendingReboot();
            this.ThreatProctionAgent.setProductName(actionString);

  
            string policyMode = m_dbHandler.nextGenAVpolicyMode;
            // Only the exact values Protect and Detect are translated for non-English users. Any
            // other mode, and every mode in English, is shown as stored.
            if (!LocalizationUtils.isEnglish())
            {
                if (policyMode == "Protect")
                {
                    policyMode = (string)m_textTable["protect"];
                } else if (policyMode == "Detect")
                {
                    policyMode = (string)m_textTable["detect"];
                }
            }
            strPolicyMode = (string)m_textTable["policymode"] + ": " + policyMode;
            this.ThreatProctionAgent.setFirstRowOptionRow(strPolicyMode, OptionRow_isS1Disabled_enforced);
            this.ThreatProctionAgent.setAntiTamperingOptionRow(OptionRow_isAntTamEnable_enforced);

            if (isInstalled && !(m_dbHandler.isClientPolicyExp)) // if policy has expired, don't let heart beat or etc overwrite this status value
            {
                // The header is rebuilt when threats or quarantine are present, or when the client
                // is registered without errors and online. Otherwise the header text written
                // elsewhere is kept.
                if (m_isThreatsPresent || m_networkQuarantine)
                {
                    this.handleConfigDBChanged("");
                } else if (m_dbHandler.clientTopLevelErrCode == 0 && !(m_dbHandler.isClientFailedReg) &&!(m_dbHandler.isConnectionOffline)) 
                {
                    this.handleConfigDBChanged("");
                }
            }

            // Applied last, after any handleConfigDBChanged call above, so this colour replaces
            // the Minor colour that method may set while installing.
            this.ThreatProctionAgent.setBackColor(isS1Disbled_enforced);
        }

        #region Visual Elements

        void setupCapture()
        {
        }

        /// <summary>
        /// Placeholder header shown until the first DB callback replaces it.
        /// </summary>
        void setupHeader()
        {
            this.Header.setHeaderLblText((string)m_textTable["initializing"]);
            this.Header.managemengtPolicy = "No active policy";

            Header.userIdentity = CaptureUtils.getUserIdentity();
            this.Header.updateEndpointStatusStringAndIcon(
                (string)m_textTable["initializing"],
                agentGuiOptionLevel.Minor, false);
        }

        /// <summary>
        /// Shows the SSL card only when the SSL error code is 0 and the certificate name is neither
        /// empty nor "n/a" in any case. A non-empty, non-zero enforced time means enforced, which
        /// gives Normal and active; otherwise the card shows Minor and disabled. The timestamp is
        /// written only when enforced, so a disabled state keeps the previous time.
        /// </summary>
        void updateSSLEnforcementAgent()
        {
            string certName = m_dbHandler.certName;
            bool certAvailable = true;
             if (m_dbHandler.sslTopLevelErrCode != 0)
            {
                certAvailable = false;

            }
            if (certName.Length == 0 || certName.ToLower().Equals("n/a"))
            {
                certAvailable = false;

            }

            this.changeVisiblityOnControl(SSLEnforcementControl, certAvailable);

            bool isEnforced = false;
            string productDescUpdate = "";
            string certStatusStr = "";
            int sslEnforcedEpoch = 0;
            if (certAvailable)
            {
                if (certName.Length > 40)
                {
                    // Names over 40 characters are cut to 36 plus "...". Example: a 50-character
                    // name becomes 39 characters.
                    certName = certName.Substring(0, 36) + "...";
                }

                string prefix = (string)m_textTable["certificate"];
                string suffix = (string)m_textTable["trusted"];
                productDescUpdate = prefix + " \"" + certName + "\" " + suffix;
                certStatusStr= m_dbHandler.sslEnforcedTime;
                if (certStatusStr.Length > 0)
                {
                    sslEnforcedEpoch = Convert.ToInt32(certStatusStr);
                    isEnforced = sslEnforcedEpoch != 0;
                }

                agentGuiOptionLevel level = isEnforced ? agentGuiOptionLevel.Normal : agentGuiOptionLevel.Minor;

                string policyMode = (string)m_textTable["sslcertificateenforcement"];
                string activeState = (string)m_textTable["active"];
                string disabledState = (string)m_textTable["disabled"];

                string combinedMode = policyMode + ": " + activeState;
                if (!isEnforced)
                {
                    combinedMode = policyMode + ": " + disabledState;
                }
                this.SSLEnforcementControl.setPolicyMode(level, combinedMode);


                this.SSLEnforcementControl.setProductDescription(productDescUpdate);
                
                string enforcedTime = "";
                if (isEnforced)
                {
                    DateTime datTime = CaptureUtils.FromEpochTime(sslEnforcedEpoch);
                    //use local time
                    enforcedTime = datTime.ToLocalTime().ToString("hh:mm:ss tt MMM dd, yyyy");
                    this.SSLEnforcementControl.updateDatTS(enforcedTime);
                }
            }    
                return;
           
        }


        /// <summary>
        /// Sets the SSL card's initial text. Both local values are 1, so it always shows Normal,
        /// active and the current time until updateSSLEnforcementAgent overwrites them.
        /// </summary>
        void setupSSLEnforcementAgent()
        {
            int isentforced = 1;
            this.SSLEnforcementControl.AgentHeaderText = (string)m_textTable["trustedcertificates"];
            this.SSLEnforcementControl.setProductDescription((string)m_textTable["soniccatrusted"]);

            int prototectDy = 1;

            agentGuiOptionLevel isEnforcedLevel = isentforced > 0 ? agentGuiOptionLevel.Normal : agentGuiOptionLevel.Critical;
            string activeMsg = prototectDy > 0 ? (string)m_textTable["active"] : (string)m_textTable["disabled"];

            activeMsg = (string)m_textTable["sslcertificateenforcement"] + ": " + activeMsg;
            this.SSLEnforcementControl.setPolicyMode(isEnforcedLevel, activeMsg);

            this.SSLEnforcementControl.updateDatTS(DateTime.Now.ToString("h:mmtt MMM dd, yyyy"));


        }



        void LoadSWChars()
        {

        }

        void paintBackgrounds()
        {
            // Only the control's own background is painted from the shared style.
            this.BackColor = m_catureStyle.Main_Background_Color;
        }

        void setTextColors()
        {
        }


        void setTextFonts()
        {
        }

        void InitTextTable()
        {
            // Must run before anything that reads m_textTable.
            this.m_textTable = LocalizationUtils.ReadResource("Dashboard");
        }
        #endregion

        /// <summary>
        /// Sets a control's visibility from any thread. It returns early when the state already
        /// matches. Off the UI thread, BeginInvoke queues the change asynchronously, so it may
        /// apply after this method returns. Exceptions are swallowed in both places; an
        /// InvalidOperationException inside the queued delegate is written to the console.
        /// </summary>
        public void changeVisiblityOnControl(UserControl control, bool isVisible)
        {
            if (control.Visible == isVisible)
            {
                return; // not needed because it's already the requested state
            }
            try {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            control.Visible = isVisible;
                        }
                        catch (System.InvalidOperationException ex)
                        {
                            System.Console.Write(ex.Message);
                        }
                        catch { }

                        return; // not needed
                    });
                }
                else
                {
                    control.Visible = isVisible;
                }
            } catch { }
        }

        /// <summary>
        /// Keeps the ATP list at the panel size minus the header height. Example: 500x788 with a
        /// 224 px header gives 500x564. Unlike showATPDashItem, no further 24 px is subtracted
        /// here.
        /// </summary>
        void MainPnl_Resize(object sender, EventArgs e)
        {
            Size sz = this.MainPnl.Size;
            sz.Height -= this.Header.Height;
            this.dashATPList1.updateSz(sz);
        }

        /// <summary>
        /// Keeps the keepRecentFilesCount newest files matching the search pattern, by last write
        /// time, and deletes the rest. Example: five matches with a count of 2 delete the three
        /// oldest. A count of 0 deletes every match. A missing directory is logged and skipped, and
        /// an exception from Delete is not caught here, leaving later files in place.
        /// </summary>
        public void deleteFiles(string directoryPath, string fileExtension, int keepRecentFilesCount)
        {
            // Create a DirectoryInfo object for the diagnostics directory
            DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);

            // Check if the directory exists
            if (!directoryInfo.Exists)
            {
                CaptureGUILog.LOG(LogLevel.Error, "Directory is not exists: {0}", directoryPath);
                return;
            }

            // Get all crash files, sorted by last write time (most recent first)
            var filesToDelete = directoryInfo.GetFiles(fileExtension)
                                             .OrderByDescending(f => f.LastWriteTime)
                                             .Skip(keepRecentFilesCount)
                                             .ToArray();

            // Delete the older files
            foreach (var file in filesToDelete)
            {
                file.Delete();
                CaptureGUILog.LOG(LogLevel.Error, "Delete file: {0}", file.FullName);
            }
        }

        /// <summary>
        /// Trims GUI crash dumps and crash text logs in their two directories, keeping the two
        /// newest of each kind.
        /// </summary>
        public void deleteCrashFiles()
        {
            string crashDumpDir = CaptureUtils.getGuiCrashDir();
            string guiLogDir = CaptureUtils.GuiLogsDir;
            string crashDumpFileExt = @"Capture_Client_GUI_Crash*.mdmp";
            string logFileExt = @"Capture_Client_GUI_Crash*.txt";


            if (Directory.Exists(crashDumpDir))
            {
                deleteFiles(crashDumpDir, crashDumpFileExt, 2);
            }

            if (Directory.Exists(guiLogDir))
            {
                deleteFiles(guiLogDir, logFileExt, 2);
            }
        }

    }
}
