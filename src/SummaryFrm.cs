/*
 * Shows the agent's summary and license details in a white user control whose labels are filled
 * from the DBHandler singleton. The constructor builds the layout, applies colors and fonts, loads
 * localized text when the UI language is not English, registers two change callbacks with
 * DBHandler, runs one full refresh, and sets the default device status. Both callbacks end in
 * handleConfigDBChanged, which rereads every value and rewrites every value label, putting a "not
 * registered" text in place of empty values. The untruncated policy and tenant names are kept in
 * fields so the hover handlers can show them in full.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ObmeRen
{
    public partial class SummaryFrm : UserControl
    {
        /// <summary>
        /// Shared singletons: the style supplies every color and font used here, and the handler
        /// supplies all displayed values and the change callbacks.
        /// </summary>
        private CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        private DBHandler m_dbHandler = DBHandler.Instance;
        private string m_copyTips = "Double click to copy the text";
        /// <summary>
        /// Stays null in English. Every non-English branch indexes it, so it must be loaded by
        /// InitTextTable before any of those branches run.
        /// </summary>
        private Hashtable m_textTable;

        /// <summary>
        /// Full names before the 40-character truncation, written by handleConfigDBChanged and read
        /// by the MouseHover handlers.
        /// </summary>
        private string m_fullPolicyName;
        private string m_fullTenantName;

        public SummaryFrm()
        {
            // Order matters. InitTextTable must come before setupDBHandling and the status line,
            // because both read m_textTable when not English. setText runs before setupDBHandling,
            // so the refresh writes the DB values over any localized text on the value labels.
            InitializeComponent();
            paintBackgrounds();
            InitTextTable();
            setTextColors();
            setTextFonts();
            setText();
            setupDBHandling();
            // Starts from the normal level; other code can later call setDeviceStatus with a
            // different text and level.
            string status = LocalizationUtils.isEnglish() ? "Online and compliant" : (string)m_textTable["onlinecompliant"];
            setDeviceStatus(status, agentGuiOptionLevel.Normal);

        }

        /// <summary>
        /// Builds its own ToolTip with the copy hint for the value labels. AutoPopDelay of
        /// int.MaxValue keeps a tip shown while the pointer stays. The policy and tenant labels are
        /// left out because toolTip1 shows their full names on hover instead.
        /// </summary>
        private void addToolTip()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = int.MaxValue;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            toolTip.SetToolTip(this.policyUpdateLbl, m_copyTips);
            toolTip.SetToolTip(this.userIdLbl, m_copyTips);
            toolTip.SetToolTip(this.networkProtectionLbl, m_copyTips);
            toolTip.SetToolTip(this.deviceStatusLbl, m_copyTips);
            toolTip.SetToolTip(this.licTypeLbl, m_copyTips);
            toolTip.SetToolTip(this.licStatusLbl, m_copyTips);
            toolTip.SetToolTip(this.MgmtSrvLbl, m_copyTips);
            toolTip.SetToolTip(this.tenantIDLbl, m_copyTips);
            toolTip.SetToolTip(this.deviceNameLbl, m_copyTips);
            toolTip.SetToolTip(this.deviceIDLbl, m_copyTips);
            toolTip.SetToolTip(this.installTokenLbl, m_copyTips);
        }

        /// <summary>
        /// Sets the status text and paints the icon glyph for the level. An empty status becomes
        /// "Unknown".
        /// </summary>
        public void setDeviceStatus(string status, agentGuiOptionLevel level)
        {
            if (status == "")
                status = "Unknown";
            CaptureUtils.UpdateControlText(status, deviceStatusLbl);
            System.Drawing.Color deviceIconColor = CaptureUtils.getColorFromAgentOptionLevel(m_captureStyle, level);
            string unicode = CaptureUtils.getUnicodeFromLevel(level);
            // At Normal the text keeps the regular text color and only the icon takes the level
            // color. At any other level both take the level color.
            if (level == agentGuiOptionLevel.Normal)
            {
                CaptureUtils.updateControlForeColor(deviceStatusLbl, m_captureStyle.Text_Color);
            }
            else
            {
                CaptureUtils.updateControlForeColor(deviceStatusLbl, deviceIconColor);
            }
            CaptureUtils.updateControlForeColor(statusIconLbl, deviceIconColor);
            CaptureUtils.LoadSWChars(unicode, statusIconLbl);

        }
        /// <summary>
        /// The immediate call fills the labels at construction instead of leaving the designer
        /// placeholders until the first change arrives.
        /// </summary>
        private void setupDBHandling()
        {
            m_dbHandler.addConfigChangeCB(handleConfigDBChanged);
            m_dbHandler.addAgentChangeCB(handleAgentsDBChanged);
            handleConfigDBChanged("");
        }
        /// <summary>
        /// An agent change triggers the same full refresh as a config change. It returns 0, as the
        /// config handler does.
        /// </summary>
        private int handleAgentsDBChanged(string change)
        {
            string fwserial = m_dbHandler.currentFirewallSN;
            handleConfigDBChanged("");
            return 0;

        }

        /// <summary>
        /// Maps licLevel to display text. For example, "generic" gives Advanced and "premium" gives
        /// Premier, while "N/A" or "" gives not registered. Any other non-empty level such as
        /// "trial" is shown as is.
        /// </summary>
        private string getLicTypeString()
        {
            string licTypeString = LocalizationUtils.isEnglish() ? "Capture Client Basic" : (string)m_textTable["endpointprotection"];
            string level = m_dbHandler.licLevel;
            if (level == "basic")
            {
                licTypeString = LocalizationUtils.isEnglish() ? "Capture Client Basic" : (string)m_textTable["endpointprotection"];
            }
            else if (level == "advanced" || level == "generic")
            {
                licTypeString = LocalizationUtils.isEnglish() ? "Capture Client Advanced" : (string)m_textTable["advancedprotection"];
            }
            else if (level == "premium" || level == "premier")
            {
                licTypeString = LocalizationUtils.isEnglish() ? "Capture Client Premier" : (string)m_textTable["premierprotection"];
            }
            else if (level == "N/A" || level == "")
            {
                licTypeString = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            }
            else if (level != "")
            {
                licTypeString = level;
            }
            return licTypeString;
        }

        /// <summary>
        /// Picks the text from the expiry year. A year after 3000 means no expiration. Years 2018
        /// to 3000 give "Valid through" plus the time and date. Anything earlier, including the
        /// default DateTime of year 1, counts as not registered.
        /// </summary>
        private string getLicStatus()
        {
            string licStatus = "...";
            DateTime expDateTime = m_dbHandler.expDateTime;
            if (expDateTime.Year > 3000)
            {
                licStatus = LocalizationUtils.isEnglish() ? "No Expiration" : (string)m_textTable["permanent"] + " ";
            }
            else if (expDateTime.Year > 2017)
            {
                licStatus = LocalizationUtils.isEnglish() ? "Valid through " : (string)m_textTable["validthrough"] + " ";
                try
                {
                    // The format puts the time first. For example, 14:05:09 on 4 March 2025
                    // becomes "02:05:09 PM Mar 04, 2025", with AM/PM and the month name following
                    // the current culture.
                    licStatus += expDateTime.ToString("hh:mm:ss tt MMM dd, yyyy");
                }
                catch
                {
                    // If formatting throws, the whole text falls back to this fixed English
                    // string, even in other languages.
                    licStatus = "Valid through...";
                }
            }
            else
            {
                return LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            }
            return licStatus;
        }

        private string getMgmtSrv()
        {
            string mgmtSrv = "https://console.example";
            string consoleUri = m_dbHandler.consoleUri;
            if (consoleUri.Length > 0)
                mgmtSrv = consoleUri;

            string overrideUri = m_dbHandler.overridenBaseUri;
            // IndexOf equal to 0 means the override starts with "http", which covers both http and
            // https.
            if (overrideUri.IndexOf("http") == 0)
                mgmtSrv = overrideUri;
            return mgmtSrv;
        }

        //https://stackoverflow.com/questions/804700/how-to-find-the-fully-qualified-domain-name-in-c
        public static string GetFQDN()
        {
            string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string hostName = Dns.GetHostName();

            string fqdn = "";
            if (!hostName.Contains(domainName))
            {
                fqdn = hostName + "." + domainName;
            }
            else
            {
                fqdn = hostName;
            }

            return fqdn;
        }

        /// <summary>
        /// Rereads every DB value and rewrites every value label, then asks for a repaint. It
        /// returns 0 so it can be registered as a callback.
        /// </summary>
        private int handleConfigDBChanged(string change)
        {
            string policyName = m_dbHandler.policyName;
            if (policyName == "")
                policyName = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];

            m_fullPolicyName = policyName;
            // The full text is stored first, so hovering still shows the complete name after it is
            // cut to 40 characters.
            policyName = CaptureUtils.ellipseString(policyName, 40);


            CaptureUtils.UpdateControlText(policyName, clientPolicyLbl);
            string lastUpdatedTime = m_dbHandler.lastUpdatedTime;
            if (lastUpdatedTime == "")
                lastUpdatedTime = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            CaptureUtils.UpdateControlText(lastUpdatedTime, policyUpdateLbl);
            string userId = CaptureUtils.getUserIdentity();
            if (userId == "")
                userId = "Unknown";
            CaptureUtils.UpdateControlText(userId, userIdLbl);
            CaptureUtils.UpdateControlText(getLicTypeString(), licTypeLbl);
            string licStatus = getLicStatus();
            if (licStatus == "")
                licStatus = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            CaptureUtils.UpdateControlText(licStatus, licStatusLbl);
            CaptureUtils.UpdateControlText(getMgmtSrv(), MgmtSrvLbl);
            string orgName = m_dbHandler.tenantName;
            if (orgName == "")
                orgName = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];

            m_fullTenantName = orgName;
            orgName = CaptureUtils.ellipseString(orgName, 40);
            CaptureUtils.UpdateControlText(orgName, tentantNameLbl);
            // Tenant ID, device ID and install token are upper-cased before the empty check.
            // Upper-casing does not change an empty string, so the not-registered fallback still
            // applies.
            string orgID = m_dbHandler.tenantID.ToUpper();
            if (orgID == "")
                orgID = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            CaptureUtils.UpdateControlText(orgID, tenantIDLbl);
            CaptureUtils.UpdateControlText(GetFQDN(), deviceNameLbl);
            string deviceID = m_dbHandler.deviceID.ToUpper();
            if (deviceID == "")
                deviceID = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            CaptureUtils.UpdateControlText(deviceID, deviceIDLbl);
            string regCode = m_dbHandler.installToken.ToUpper();
            if (regCode == "")
                regCode = LocalizationUtils.isEnglish() ? "Client not registered" : (string)m_textTable["notregistered"];
            CaptureUtils.UpdateControlText(regCode, installTokenLbl);
            // Without a firewall serial this text stays. In the non-English branch the two table
            // strings are joined with no space between them.
            string netProt = LocalizationUtils.isEnglish() ? "PritaVio Firewall not detected" : (string)m_textTable["pritaviofirewall"] + (string)m_textTable["notdetected"];

            string fwser = m_dbHandler.currentFirewallSN;

            if (fwser != "")
            {
                netProt = (LocalizationUtils.isEnglish() ? "PritaVio Firewall " : (string)m_textTable["pritaviofirewall"]) + fwser;

                // if enforced
                string enforcedValue = m_dbHandler.enforcedUtmsString;
                // Enforced is added only when the serial matches one colon-separated entry
                // exactly. For example, "A1:B2" with serial "B2" gives "PritaVio Firewall B2
                // Enforced", but serial "B" matches nothing.
                if (enforcedValue != "" && enforcedValue.Split(':').Contains(fwser))
                {
                    if (!LocalizationUtils.isEnglish())
                        netProt += " " + (string)m_textTable["enforced"];
                    else
                        netProt += " Enforced";
                }
            }

            CaptureUtils.UpdateControlText(netProt, networkProtectionLbl);

            updateView();

            return 0;
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, System.Drawing.Color.White);
        }

        /// <summary>
        /// Every label starts in the dark text color. The icon color set here is replaced by
        /// setDeviceStatus when the constructor finishes.
        /// </summary>
        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(summaryLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(licRegLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(clientPolicyTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(clientPolicyLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyUpdateTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyUpdateLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(userIdLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(userIdTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(networkProtectionTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(networkProtectionLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(deviceStatusTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(deviceStatusLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(licTypeTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(licTypeLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(licStatusTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(licStatusLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(MgmtSrvTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(MgmtSrvLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(tentantNameTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(tentantNameLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(tenantIDTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(tenantIDLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(deviceNameTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(deviceNameLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(deviceIDTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(deviceIDLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(installTokenTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(installTokenLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(statusIconLbl, m_captureStyle.Icon_Field_Normal);
        }
        /// <summary>
        /// Section headers, bold field names and regular values each share one style font. Chained
        /// assignment gives every label in a group the same Font instance.
        /// </summary>
        private void setTextFonts()
        {
            summaryLbl.Font = m_captureStyle.Section_header_Font;
            licRegLbl.Font = m_captureStyle.Section_header_Font;
            clientPolicyTxtLbl.Font = policyUpdateTxtLbl.Font = userIdTxtLbl.Font = networkProtectionTxtLbl.Font = deviceStatusTxtLbl.Font = licTypeTxtLbl.Font = licStatusTxtLbl.Font = MgmtSrvTxtLbl.Font = tentantNameTxtLbl.Font = tenantIDTxtLbl.Font = deviceNameTxtLbl.Font = deviceIDTxtLbl.Font = installTokenTxtLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            clientPolicyLbl.Font = policyUpdateLbl.Font = userIdLbl.Font = networkProtectionLbl.Font = deviceStatusLbl.Font = licTypeLbl.Font = licStatusLbl.Font = MgmtSrvLbl.Font = tentantNameLbl.Font = tenantIDLbl.Font = deviceNameLbl.Font = deviceIDLbl.Font = installTokenLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            statusIconLbl.Font = m_captureStyle.Gui_Agent_Icons_Sm_Font;
        }

        /// <summary>
        /// Replaces control text with resource strings whose keys are the lower-cased control
        /// names. Controls inside a TableLayoutPanel are handed to GetSubControls, and here the
        /// form's only direct child is tableLayoutPanel3. Any exception is written to the console
        /// and the labels keep their current text.
        /// </summary>
        private static void updateControlNames(SummaryFrm form)
        {
            Hashtable table = LocalizationUtils.ReadResource(form.Name);
            Control.ControlCollection frmControls = form.Controls;
            try
            {
                foreach (Control c in frmControls)
                {
                    //get all controls which is itself container e.g. TableLayout
                    if (c.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(c.Controls, table);
                    }
                    //get control present on form
                    if (table.Contains(c.Name.ToLower()))
                        c.Text = (string)table[c.Name.ToLower()];
                }
                //get form name and them to table
                if (table.Contains(form.Name.ToLower()))
                    form.Text = (string)table[form.Name.ToLower()];
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// m_textTable is loaded from the resource named after the control, and only outside
        /// English.
        /// </summary>
        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish())
            {
                m_textTable = LocalizationUtils.ReadResource(this.Name);
            }
        }
        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                updateControlNames(this);
            }
        }


        /// <summary>
        /// Called from off the UI thread, it queues Update with BeginInvoke instead of touching the
        /// control directly. Otherwise it calls Update at once. Errors are swallowed, and an
        /// InvalidOperationException is written to the console.
        /// </summary>
        public void updateView()
        {
            try
            {
                //Use the InvokeRequired property. 
                //The InvokeRequired property is a form-level property that Windows Forms controls provide to inform callers whether it is necessary to use the Invoke method when making method calls to the control.
                if (this.InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate ()
                    {
                        try
                        {
                            this.Update();
                        }
                        catch (InvalidOperationException ex)
                        {
                            Console.Write(ex.Message);
                        }
                        catch
                        { }
                    };
                    this.BeginInvoke(methodInvoker);
                }
                else
                {
                    this.Update();
                }
            }
            catch
            { }

        }

        private void MgmtSrvLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens whatever URL getMgmtSrv last put into the label.
            CaptureUtils.useShellExecuteWrapper("open", MgmtSrvLbl.Text);
        }

        private void clientPolicyLbl_MouseHover(object sender, EventArgs e)
        {
            // Shows the untruncated policy name on toolTip1, since the label may hold the
            // 40-character ellipsized form.
            toolTip1.Show(m_fullPolicyName, clientPolicyLbl);
        }

        private void tentantNameLbl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(m_fullTenantName, tentantNameLbl);
        }
    }
}
