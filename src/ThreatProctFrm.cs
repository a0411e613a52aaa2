/*
 * Shows a threat protection status panel: caption and value label pairs filled from the DBHandler
 * singleton, plus a status icon label drawn over the layout. The constructor builds the designer
 * layout, applies colors and fonts, and loads localized text when the UI is not English. It then
 * registers handleAgentDBChanged with DBHandler and suspiciousCountChange with SuspiciousCnt.
 * Either callback rebuilds every value label from the handler's current fields.
 * suspiciousCountChange first records whether the suspicious and threat counts are above zero, and
 * getNxtGenDeviceHealth reads those flags to pick the health text, severity level and icon
 * position.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    public class ThreatProctFrm : UserControl
    {
        /// <summary>
        /// Shared singletons; the same instances are read on every refresh, so the labels always
        /// mirror their current state.
        /// </summary>
        private CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        private DBHandler m_dbHandler = DBHandler.Instance;
        private SuspiciousCnt m_supiciousCnt = SuspiciousCnt.Instance;
        /// <summary>
        /// Created here rather than in InitializeComponent and parented straight to the control, so
        /// it floats above the table layout instead of occupying a cell.
        /// </summary>
        private Label m_statusIconLbl = new Label();
        /// <summary>
        /// Set only by suspiciousCountChange, so both stay false until SuspiciousCnt first calls
        /// back.
        /// </summary>
        private bool m_hasSuspiciousAct = false;
        private bool m_hasThreatAct = false;
        /// <summary>
        /// Stays null in English mode; every lookup into it sits behind an isEnglish check.
        /// </summary>
        private Hashtable m_textTable;
        /// <summary>
        /// X positions for the icon chosen per health state; the Y position is the same for all of
        /// them.
        /// </summary>
        private const int STATUS_ICON_X_LOC = 400;
        private const int STATUS_ICON_Y_LOC = 71;
        private const int STATUS_ICON_X_LOC_SUSP = 490;
        private const int STATUS_ICON_X_LOC_MAL = 480;

        /// <summary>
        /// Length limit passed to ellipseString for the policy name; the half value works out to 40
        /// / 2 - 1 = 19.
        /// </summary>
        private const int MAX_PATH_LEN = 40;
        private const int MAX_PATH_LEN_HALF = (MAX_PATH_LEN / 2) - 1;
        /// <summary>
        /// The policy text before shortening, kept so the hover tooltip can show it in full.
        /// </summary>
        private string m_nxtGenPolicyFullName;

        private IContainer components = null;
        private Label nxtGenDeviceHealthTxtLbl;
        private Label nxtGenPolicyTxtLbl;
        private Label nxtGenLastUpdatedTxtLbl;
        private Label nxtGenDeviceHealthLbl;
        private Label nxtGenPolicyLbl;
        private Label nxtGenLastUpdatedLbl;
        private Label nxtGenProcEngineTxtLbl;
        private Label aboutAdvThreat;
        private Label threatProctLbl;
        private Label nxtGenProcEngineLbl;
        private Panel bottomLinePnl;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel topLinePnl;
        private TableLayoutPanel tableLayoutPanel1;
        private Label threatProcLbl;
        private Label nxtGenThreatMitModeTxtLbl;
        private Label nxtGenThreatMitModeLbl;
        private Label nxtGenThreatSuspModeTxtLbl;
        private Label nxtGenThreatSuspModeLbl;
        private Label nxtGenAtTxtLbl;
        private Label nxtGenAtLbl;
        private Label poweredByLbl;
        private Label label1;
        private ToolTip toolTip1;

        /// <summary>
        /// InitializeComponent must run first because every later step touches the designer labels.
        /// InitTextTable must precede setupDBHandling, whose first refresh reads m_textTable in
        /// non-English mode. setTextColors also runs earlier, so the per-level colors from that
        /// refresh override the baseline colors.
        /// </summary>
        public ThreatProctFrm()
        {            
            InitializeComponent();
            paintBackgrounds();
            InitTextTable();

            setupStatusIconLabel();
            setTextColors();
            setTextFonts();
            setText();
            setupDBHandling();
        }

        /// <summary>
        /// BringToFront is needed because the docked table layout fills the whole control and would
        /// otherwise cover the icon.
        /// </summary>
        private void setupStatusIconLabel()
        {
            m_statusIconLbl.Visible = false;
            m_statusIconLbl.AutoSize = true;
            m_statusIconLbl.Size = new Size(1, 1);
            m_statusIconLbl.Location = new Point(STATUS_ICON_X_LOC, STATUS_ICON_Y_LOC);
            m_statusIconLbl.Parent = this;
            m_statusIconLbl.BringToFront();
            m_statusIconLbl.Visible = true;
        }

        /// <summary>
        /// The immediate call with an empty string fills the labels from the current state instead
        /// of leaving designer defaults until the first change arrives.
        /// </summary>
        private void setupDBHandling()
        {
            m_dbHandler.addAgentChangeCB(handleAgentDBChanged);
            handleAgentDBChanged("");
            m_supiciousCnt.addSuspiciousChangeCB(suspiciousCountChange);
        }

        /// <summary>
        /// Only the sign of each count matters: 3 and 0 set suspicious true and threat false. It
        /// always ends with a full refresh and returns 0.
        /// </summary>
        private int suspiciousCountChange(int newCnt, int threatCnt)
        {
            m_hasSuspiciousAct = newCnt > 0;
            m_hasThreatAct = threatCnt > 0;
            handleAgentDBChanged("");
            return 0;
        }

        /// <summary>
        /// With no policy name it returns the not-protected text with level Unset and leaves
        /// iconXLoc untouched. Otherwise the checks run in priority order. With nextGenAvThreats
        /// true, a threat count of 2 and a suspicious count of 5, the threat branch wins: Critical
        /// at x 480. When nextGenAvThreats is false, both counts are ignored.
        /// </summary>
        string getNxtGenDeviceHealth(ref agentGuiOptionLevel level, ref int iconXLoc)
        {
            string devHealth = LocalizationUtils.isEnglish() ? "Not protected" : (string)m_textTable["notprotect"]; 
            level = agentGuiOptionLevel.Unset;
            if (m_dbHandler.threatProtectionPolicyName != "")
            {
                if (m_dbHandler.nextGenAvThreats && m_hasThreatAct)
                {
                    devHealth = LocalizationUtils.isEnglish() ? "Malicious activity detected" : (string)m_textTable["maliciousdetected"];
                    level = agentGuiOptionLevel.Critical;
                    iconXLoc = STATUS_ICON_X_LOC_MAL;
                }
                else if (m_dbHandler.nextGenAvThreats && m_hasSuspiciousAct)
                {
                    devHealth = LocalizationUtils.isEnglish() ? "Suspicious activity detected" : (string)m_textTable["suspiciousdetected"]; 
                    level = agentGuiOptionLevel.Major;
                    iconXLoc = STATUS_ICON_X_LOC_SUSP;
                }
                else if (!m_dbHandler.isAvInstalled || !m_dbHandler.isNextGenAvRunning || m_dbHandler.isNextGenAvDisabled)
                {
                    devHealth = LocalizationUtils.isEnglish() ? "Not protected" : (string)m_textTable["notprotect"]; 
                    if (m_dbHandler.isAvInstalled)
                    {
                        level = agentGuiOptionLevel.Major;
                        iconXLoc = STATUS_ICON_X_LOC_MAL;
                    }
                }
                else
                {
					devHealth = LocalizationUtils.isEnglish() ? "Healthy" : (string)m_textTable["healthy"];
                    level = agentGuiOptionLevel.Normal;
                    iconXLoc = STATUS_ICON_X_LOC;
                }
            }
            return devHealth;
        }

        /// <summary>
        /// Rebuilds every value label from DBHandler. staticXLoc starts at 400, so any health
        /// branch that does not set a position leaves the icon there.
        /// </summary>
        private int handleAgentDBChanged(string changed)
        {
            agentGuiOptionLevel level = agentGuiOptionLevel.Unset;
            int staticXLoc = STATUS_ICON_X_LOC;
            CaptureUtils.UpdateControlText(getNxtGenDeviceHealth(ref level, ref staticXLoc), nxtGenDeviceHealthLbl);
            bool isAvInstalled = true;
            // A Normal level keeps the health text in the plain text color, but the icon always
            // takes the level color.
            Color col = CaptureUtils.getColorFromAgentOptionLevel(m_captureStyle, level);
            string icon = CaptureUtils.getUnicodeFromLevel(level);
            if (level == agentGuiOptionLevel.Normal)
            {
                CaptureUtils.updateControlForeColor(nxtGenDeviceHealthLbl, m_captureStyle.Text_Color);
            }
            else
            {
                CaptureUtils.updateControlForeColor(nxtGenDeviceHealthLbl, col);
            }
            CaptureUtils.updateControlForeColor(m_statusIconLbl, col);
            CaptureUtils.LoadSWChars(icon, m_statusIconLbl);
            CaptureUtils.MoveControl(new Point(staticXLoc, STATUS_ICON_Y_LOC), m_statusIconLbl);

            string policyName = m_dbHandler.threatProtectionPolicyName;
            if (policyName == "")
            {
                policyName =  LocalizationUtils.isEnglish() ? "Not protected" : (string)m_textTable["notprotect"]; 
                // This flag is cleared only when the policy name is empty; it then forces N/A onto
                // the update time, both mode labels and anti-tamper.
                isAvInstalled = false;
            }
            // Stored before ellipseString shortens the text, so the tooltip can still show the
            // whole name.
            m_nxtGenPolicyFullName = policyName;
            policyName = CaptureUtils.ellipseString(policyName,MAX_PATH_LEN);


            CaptureUtils.UpdateControlText(policyName, nxtGenPolicyLbl);
            string polUpdateTime = m_dbHandler.nextGenAVPolicyUpdateTime;
            if (!isAvInstalled)
            {
                polUpdateTime = LocalizationUtils.isEnglish() ? "N/A" : (string)m_textTable["na"]; 
            }
            CaptureUtils.UpdateControlText(polUpdateTime, nxtGenLastUpdatedLbl);

            // An empty product name shows as N/A whether or not a policy exists.
            string proc = m_dbHandler.nextGenAvProduct;
            if (proc == "")
            {
                proc = LocalizationUtils.isEnglish() ? "N/A" : (string)m_textTable["na"]; 
            }
            CaptureUtils.UpdateControlText(proc, nxtGenProcEngineLbl);
            string thrmod = m_dbHandler.nextGenAVpolicyMode;
            
            // Mode values are compared against English literals and only known ones are
            // translated; any other value is shown unchanged. The N/A override below runs after
            // translation, so it wins.
            if (!LocalizationUtils.isEnglish())
            {
                if (thrmod  == "Protect")
                {
                    thrmod = (string)m_textTable["protect"];
                }
                else if (thrmod == "Detect")
                {
                    thrmod = (string)m_textTable["detect"];
                }
                
            }

            if (!isAvInstalled)
            {
                thrmod = LocalizationUtils.isEnglish() ? "N/A" : (string)m_textTable["na"]; 
            }
            CaptureUtils.UpdateControlText(thrmod, nxtGenThreatMitModeLbl);
            string thrSusmod = m_dbHandler.nextGenAVSuspiciousMode;
            
            if (!LocalizationUtils.isEnglish())
            {
                // Same mapping as the mitigation mode, with one extra known value.
                if (thrSusmod == "Protect")
                {
                    thrSusmod = (string)m_textTable["protect"];
                }
                else if (thrSusmod == "Detect")
                {
                    thrSusmod = (string)m_textTable["detect"];
                }
                else if (thrSusmod == "Capture ATP")
                {
                    thrSusmod = (string)m_textTable["captureatp"];
                }
            }
            if (!isAvInstalled)
            {
                thrSusmod = LocalizationUtils.isEnglish() ? "N/A" : (string)m_textTable["na"]; 
            }
            CaptureUtils.UpdateControlText(thrSusmod, nxtGenThreatSuspModeLbl);
            string antitamp;
            // The boolean becomes localized text, and the N/A override below can still replace it.
            if (!LocalizationUtils.isEnglish())
            {
                antitamp = m_dbHandler.nextGenAvAntiTampering ? (string)m_textTable["enabled"] : (string)m_textTable["disabled"];
            }
            else
            {
                antitamp = m_dbHandler.nextGenAvAntiTampering ? "Enabled" : "Disabled";
            }
            if (!isAvInstalled)
            {
                antitamp = LocalizationUtils.isEnglish() ? "N/A" : (string)m_textTable["na"]; 
            }
            CaptureUtils.UpdateControlText(antitamp, nxtGenAtLbl);
            return 0;
        }

        /// <summary>
        /// Matching is exact and case-sensitive against four values. Any other value, including
        /// different casing, gives false.
        /// </summary>
        public bool getIsAdvanceLic()
        {
            string lic = m_dbHandler.licLevel;
            bool advanceLic = false;
            if (lic == "premium" || lic == "premier" || lic == "advanced" || lic == "generic")
            {
                advanceLic = true;
            }
            return advanceLic;
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        /// <summary>
        /// Baseline colors only; each refresh later recolors the health label and the icon by
        /// level.
        /// </summary>
        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(threatProcLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(aboutAdvThreat, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenDeviceHealthTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenDeviceHealthLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenPolicyTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenPolicyLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenLastUpdatedTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenLastUpdatedLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenProcEngineTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenProcEngineLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenThreatMitModeTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenThreatMitModeLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenThreatSuspModeTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenThreatSuspModeLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenAtTxtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(nxtGenAtLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(poweredByLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(threatProctLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(m_statusIconLbl, m_captureStyle.Icon_Field_Normal);
        }

        /// <summary>
        /// Caption labels get the bold section font and value labels the regular one. The icon
        /// label uses the icon font so the glyph from getUnicodeFromLevel renders.
        /// </summary>
        private void setTextFonts()
        {
            threatProcLbl.Font = m_captureStyle.Section_header_Font;
            aboutAdvThreat.Font = m_captureStyle.Section_header_Font;
            nxtGenDeviceHealthTxtLbl.Font = 
            nxtGenPolicyTxtLbl.Font = 
            nxtGenLastUpdatedTxtLbl.Font =
            nxtGenProcEngineTxtLbl.Font =
            nxtGenThreatMitModeTxtLbl.Font =
            nxtGenThreatSuspModeTxtLbl.Font =
            nxtGenAtTxtLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            nxtGenDeviceHealthLbl.Font = 
            nxtGenPolicyLbl.Font = 
            nxtGenLastUpdatedLbl.Font = 
            poweredByLbl.Font =
            nxtGenProcEngineLbl.Font = 
            nxtGenThreatMitModeLbl.Font =
            nxtGenThreatSuspModeLbl.Font =
            nxtGenAtLbl.Font =
            threatProctLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            m_statusIconLbl.Font = m_captureStyle.Gui_Agent_Icons_Sm_Font;
        }

        /// <summary>
        /// Looks up each control's lowercased Name in the resource table read for the form's name
        /// and copies any match into Text. Only direct children are checked here; the children of a
        /// table layout panel are handed to GetSubControls. An exception is written to the console,
        /// and the controls left in the loop keep their designer text.
        /// </summary>
        private static void updateControlNames(ThreatProctFrm form)
        {
            Hashtable table = LocalizationUtils.ReadResource(form.Name);
            Control.ControlCollection allControlsFrm = form.Controls;
            try
            {
                foreach (Control c in allControlsFrm)
                {
                    if (c.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(c.Controls, table);
                    }
                    if (table.Contains(c.Name.ToLower()))
                    c.Text = (string) table[(c.Name.ToLower())];
                }
                if (table.Contains(form.Name.ToLower()))
                form.Text = (string)table[form.Name.ToLower()];
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Loaded once at construction, so a language change after that is not picked up by this
        /// control.
        /// </summary>
        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish())
            {
                m_textTable = LocalizationUtils.ReadResource(this.Name);
            }
            
        }
        
        /// <summary>
        /// Runs before setupDBHandling, so the value labels it may set are overwritten by the first
        /// refresh.
        /// </summary>
        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                updateControlNames(this);
            }
        }

        /// <summary>
        /// Shows the stored full policy name even when the label displays a shortened form.
        /// </summary>
        private void nxtGenPolicyLbl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(m_nxtGenPolicyFullName, nxtGenPolicyLbl);
        }

        /// <summary>
        /// components owns toolTip1, so disposing it also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ThreatProctFrm));
            this.nxtGenDeviceHealthTxtLbl = new Label();
            this.nxtGenPolicyTxtLbl = new Label();
            this.nxtGenLastUpdatedTxtLbl = new Label();
            this.nxtGenDeviceHealthLbl = new Label();
            this.nxtGenPolicyLbl = new Label();
            this.nxtGenLastUpdatedLbl = new Label();
            this.nxtGenProcEngineTxtLbl = new Label();
            this.aboutAdvThreat = new Label();
            this.threatProctLbl = new Label();
            this.nxtGenProcEngineLbl = new Label();
            this.bottomLinePnl = new Panel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.topLinePnl = new Panel();
            this.threatProcLbl = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.nxtGenThreatMitModeTxtLbl = new Label();
            this.nxtGenThreatMitModeLbl = new Label();
            this.nxtGenThreatSuspModeTxtLbl = new Label();
            this.nxtGenThreatSuspModeLbl = new Label();
            this.nxtGenAtTxtLbl = new Label();
            this.nxtGenAtLbl = new Label();
            this.poweredByLbl = new Label();
            this.label1 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nxtGenDeviceHealthTxtLbl
            // 
            this.nxtGenDeviceHealthTxtLbl.AutoSize = true;
            this.nxtGenDeviceHealthTxtLbl.Dock = DockStyle.Left;
            this.nxtGenDeviceHealthTxtLbl.Location = new Point(0, 0);
            this.nxtGenDeviceHealthTxtLbl.Margin = new Padding(0);
            this.nxtGenDeviceHealthTxtLbl.Name = "nxtGenDeviceHealthTxtLbl";
            this.nxtGenDeviceHealthTxtLbl.Size = new Size(75, 13);
            this.nxtGenDeviceHealthTxtLbl.TabIndex = 1;
            this.nxtGenDeviceHealthTxtLbl.Text = "Device Health";
            // 
            // nxtGenPolicyTxtLbl
            // 
            this.nxtGenPolicyTxtLbl.AutoSize = true;
            this.nxtGenPolicyTxtLbl.Dock = DockStyle.Left;
            this.nxtGenPolicyTxtLbl.Location = new Point(0, 29);
            this.nxtGenPolicyTxtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenPolicyTxtLbl.Name = "nxtGenPolicyTxtLbl";
            this.nxtGenPolicyTxtLbl.Size = new Size(35, 13);
            this.nxtGenPolicyTxtLbl.TabIndex = 2;
            this.nxtGenPolicyTxtLbl.Text = "Policy";
            // 
            // nxtGenLastUpdatedTxtLbl
            // 
            this.nxtGenLastUpdatedTxtLbl.AutoSize = true;
            this.nxtGenLastUpdatedTxtLbl.Dock = DockStyle.Left;
            this.nxtGenLastUpdatedTxtLbl.Location = new Point(0, 58);
            this.nxtGenLastUpdatedTxtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenLastUpdatedTxtLbl.Name = "nxtGenLastUpdatedTxtLbl";
            this.nxtGenLastUpdatedTxtLbl.Size = new Size(71, 13);
            this.nxtGenLastUpdatedTxtLbl.TabIndex = 3;
            this.nxtGenLastUpdatedTxtLbl.Text = "Last Updated";
            // 
            // nxtGenDeviceHealthLbl
            // 
            this.nxtGenDeviceHealthLbl.AutoSize = true;
            this.nxtGenDeviceHealthLbl.Dock = DockStyle.Left;
            this.nxtGenDeviceHealthLbl.Location = new Point(254, 0);
            this.nxtGenDeviceHealthLbl.Margin = new Padding(0);
            this.nxtGenDeviceHealthLbl.Name = "nxtGenDeviceHealthLbl";
            this.nxtGenDeviceHealthLbl.Size = new Size(43, 13);
            this.nxtGenDeviceHealthLbl.TabIndex = 5;
            this.nxtGenDeviceHealthLbl.Text = "Healthy";
            // 
            // nxtGenPolicyLbl
            // 
            this.nxtGenPolicyLbl.AutoSize = true;
            this.nxtGenPolicyLbl.Dock = DockStyle.Left;
            this.nxtGenPolicyLbl.Location = new Point(254, 29);
            this.nxtGenPolicyLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenPolicyLbl.Name = "nxtGenPolicyLbl";
            this.nxtGenPolicyLbl.Size = new Size(27, 13);
            this.nxtGenPolicyLbl.TabIndex = 6;
            this.nxtGenPolicyLbl.Text = "N/A";
            this.nxtGenPolicyLbl.MouseHover += new EventHandler(this.nxtGenPolicyLbl_MouseHover);
            // 
            // nxtGenLastUpdatedLbl
            // 
            this.nxtGenLastUpdatedLbl.AutoSize = true;
            this.nxtGenLastUpdatedLbl.Dock = DockStyle.Left;
            this.nxtGenLastUpdatedLbl.Location = new Point(254, 58);
            this.nxtGenLastUpdatedLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenLastUpdatedLbl.Name = "nxtGenLastUpdatedLbl";
            this.nxtGenLastUpdatedLbl.Size = new Size(27, 13);
            this.nxtGenLastUpdatedLbl.TabIndex = 7;
            this.nxtGenLastUpdatedLbl.Text = "N/A";
            // 
            // nxtGenProcEngineTxtLbl
            // 
            this.nxtGenProcEngineTxtLbl.AutoSize = true;
            this.nxtGenProcEngineTxtLbl.Dock = DockStyle.Left;
            this.nxtGenProcEngineTxtLbl.Location = new Point(0, 87);
            this.nxtGenProcEngineTxtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenProcEngineTxtLbl.Name = "nxtGenProcEngineTxtLbl";
            this.nxtGenProcEngineTxtLbl.Size = new Size(91, 13);
            this.nxtGenProcEngineTxtLbl.TabIndex = 8;
            this.nxtGenProcEngineTxtLbl.Text = "Protection Engine";
            // 
            // aboutAdvThreat
            // 
            this.aboutAdvThreat.AutoSize = true;
            this.aboutAdvThreat.Font = new Font("Microsoft Sans Serif", 16.8F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.aboutAdvThreat.ForeColor = Color.Black;
            this.aboutAdvThreat.Location = new Point(18, 361);
            this.aboutAdvThreat.Margin = new Padding(0, 7, 0, 0);
            this.aboutAdvThreat.Name = "aboutAdvThreat";
            this.aboutAdvThreat.Size = new Size(351, 20);
            this.aboutAdvThreat.TabIndex = 5;
            this.aboutAdvThreat.Text = "ABOUT ADVANCED THREAT PROTECTION";
            // 
            // threatProctLbl
            // 
            this.threatProctLbl.AutoSize = true;
            this.threatProctLbl.ForeColor = Color.Black;
            this.threatProctLbl.Location = new Point(18, 401);
            this.threatProctLbl.Margin = new Padding(0, 20, 0, 0);
            this.threatProctLbl.Name = "threatProctLbl";
            this.threatProctLbl.Size = new Size(340, 39);
            this.threatProctLbl.TabIndex = 6;
            this.threatProctLbl.Text = "Capture Client applies advanced threat protection techniques including\r\nmachine learning && system rollback, and leverages SentinelOne's\r\nnext-generation malware protection engine.";
            // 
            // nxtGenProcEngineLbl
            // 
            this.nxtGenProcEngineLbl.AutoSize = true;
            this.nxtGenProcEngineLbl.Dock = DockStyle.Left;
            this.nxtGenProcEngineLbl.Location = new Point(254, 87);
            this.nxtGenProcEngineLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenProcEngineLbl.Name = "nxtGenProcEngineLbl";
            this.nxtGenProcEngineLbl.Size = new Size(27, 13);
            this.nxtGenProcEngineLbl.TabIndex = 9;
            this.nxtGenProcEngineLbl.Text = "N/A";
            // 
            // bottomLinePnl
            // 
            this.bottomLinePnl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.bottomLinePnl.BackColor = Color.FromArgb(249, 120, 26);
            this.bottomLinePnl.Location = new Point(18, 353);
            this.bottomLinePnl.Margin = new Padding(0, 15, 6, 0);
            this.bottomLinePnl.MaximumSize = new Size(7499999, 1);
            this.bottomLinePnl.MinimumSize = new Size(0, 1);
            this.bottomLinePnl.Name = "bottomLinePnl";
            this.bottomLinePnl.Size = new Size(1146, 1);
            this.bottomLinePnl.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.threatProcLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.bottomLinePnl, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.aboutAdvThreat, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.threatProctLbl, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.poweredByLbl, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 7);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 0);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new Padding(18, 17, 14, 15);
            this.tableLayoutPanel3.RowCount = 8;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new Size(1184, 600);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.topLinePnl.BackColor = Color.FromArgb(249, 120, 26);
            this.topLinePnl.Location = new Point(18, 19);
            this.topLinePnl.Margin = new Padding(0, 2, 6, 0);
            this.topLinePnl.MaximumSize = new Size(7499999, 1);
            this.topLinePnl.MinimumSize = new Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new Size(1146, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // threatProcLbl
            // 
            this.threatProcLbl.AutoSize = true;
            this.threatProcLbl.Font = new Font("Microsoft Sans Serif", 16.8F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.threatProcLbl.ForeColor = Color.Black;
            this.threatProcLbl.Location = new Point(18, 24);
            this.threatProcLbl.Margin = new Padding(0, 4, 0, 0);
            this.threatProcLbl.Name = "threatProcLbl";
            this.threatProcLbl.Size = new Size(189, 20);
            this.threatProcLbl.TabIndex = 3;
            this.threatProcLbl.Text = "THREAT PROTECTION";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 254F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.nxtGenDeviceHealthTxtLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenPolicyTxtLbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenDeviceHealthLbl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenPolicyLbl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenLastUpdatedTxtLbl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenLastUpdatedLbl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenProcEngineTxtLbl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenProcEngineLbl, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenThreatMitModeTxtLbl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenThreatMitModeLbl, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenThreatSuspModeTxtLbl, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenThreatSuspModeLbl, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenAtTxtLbl, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.nxtGenAtLbl, 1, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(18, 68);
            this.tableLayoutPanel1.Margin = new Padding(0, 24, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(1152, 270);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // nxtGenThreatMitModeTxtLbl
            // 
            this.nxtGenThreatMitModeTxtLbl.AutoSize = true;
            this.nxtGenThreatMitModeTxtLbl.Dock = DockStyle.Fill;
            this.nxtGenThreatMitModeTxtLbl.ForeColor = Color.Black;
            this.nxtGenThreatMitModeTxtLbl.Location = new Point(0, 116);
            this.nxtGenThreatMitModeTxtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenThreatMitModeTxtLbl.Name = "nxtGenThreatMitModeTxtLbl";
            this.nxtGenThreatMitModeTxtLbl.Size = new Size(254, 13);
            this.nxtGenThreatMitModeTxtLbl.TabIndex = 10;
            this.nxtGenThreatMitModeTxtLbl.Text = "Threat Mitigation Mode";
            // 
            // nxtGenThreatMitModeLbl
            // 
            this.nxtGenThreatMitModeLbl.AutoSize = true;
            this.nxtGenThreatMitModeLbl.Dock = DockStyle.Fill;
            this.nxtGenThreatMitModeLbl.ForeColor = Color.Black;
            this.nxtGenThreatMitModeLbl.Location = new Point(254, 116);
            this.nxtGenThreatMitModeLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenThreatMitModeLbl.Name = "nxtGenThreatMitModeLbl";
            this.nxtGenThreatMitModeLbl.Size = new Size(898, 13);
            this.nxtGenThreatMitModeLbl.TabIndex = 11;
            this.nxtGenThreatMitModeLbl.Text = "Detect";
            // 
            // nxtGenThreatSuspModeTxtLbl
            // 
            this.nxtGenThreatSuspModeTxtLbl.AutoSize = true;
            this.nxtGenThreatSuspModeTxtLbl.Dock = DockStyle.Fill;
            this.nxtGenThreatSuspModeTxtLbl.ForeColor = Color.Black;
            this.nxtGenThreatSuspModeTxtLbl.Location = new Point(0, 145);
            this.nxtGenThreatSuspModeTxtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenThreatSuspModeTxtLbl.Name = "nxtGenThreatSuspModeTxtLbl";
            this.nxtGenThreatSuspModeTxtLbl.Size = new Size(254, 13);
            this.nxtGenThreatSuspModeTxtLbl.TabIndex = 12;
            this.nxtGenThreatSuspModeTxtLbl.Text = "Suspicious Mitigation Mode";
            // 
            // nxtGenThreatSuspModeLbl
            // 
            this.nxtGenThreatSuspModeLbl.AutoSize = true;
            this.nxtGenThreatSuspModeLbl.Dock = DockStyle.Fill;
            this.nxtGenThreatSuspModeLbl.ForeColor = Color.Black;
            this.nxtGenThreatSuspModeLbl.Location = new Point(254, 145);
            this.nxtGenThreatSuspModeLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenThreatSuspModeLbl.Name = "nxtGenThreatSuspModeLbl";
            this.nxtGenThreatSuspModeLbl.Size = new Size(898, 13);
            this.nxtGenThreatSuspModeLbl.TabIndex = 13;
            this.nxtGenThreatSuspModeLbl.Text = "Detect";
            // 
            // nxtGenAtTxtLbl
            // 
            this.nxtGenAtTxtLbl.AutoSize = true;
            this.nxtGenAtTxtLbl.Dock = DockStyle.Fill;
            this.nxtGenAtTxtLbl.ForeColor = Color.Black;
            this.nxtGenAtTxtLbl.Location = new Point(0, 174);
            this.nxtGenAtTxtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenAtTxtLbl.Name = "nxtGenAtTxtLbl";
            this.nxtGenAtTxtLbl.Size = new Size(254, 13);
            this.nxtGenAtTxtLbl.TabIndex = 14;
            this.nxtGenAtTxtLbl.Text = "Anti Tamper";
            // 
            // nxtGenAtLbl
            // 
            this.nxtGenAtLbl.AutoSize = true;
            this.nxtGenAtLbl.Dock = DockStyle.Fill;
            this.nxtGenAtLbl.ForeColor = Color.Black;
            this.nxtGenAtLbl.Location = new Point(254, 174);
            this.nxtGenAtLbl.Margin = new Padding(0, 16, 0, 0);
            this.nxtGenAtLbl.Name = "nxtGenAtLbl";
            this.nxtGenAtLbl.Size = new Size(898, 13);
            this.nxtGenAtLbl.TabIndex = 15;
            this.nxtGenAtLbl.Text = "Enabled";
            // 
            // poweredByLbl
            // 
            this.poweredByLbl.AutoSize = true;
            this.poweredByLbl.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.poweredByLbl.Location = new Point(18, 464);
            this.poweredByLbl.Margin = new Padding(0, 24, 0, 0);
            this.poweredByLbl.Name = "poweredByLbl";
            this.poweredByLbl.Size = new Size(63, 13);
            this.poweredByLbl.TabIndex = 8;
            this.poweredByLbl.Text = "Powered by";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Image = ((Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ContentAlignment.TopLeft;
            this.label1.Location = new Point(18, 489);
            this.label1.Margin = new Padding(0, 12, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1152, 96);
            this.label1.TabIndex = 9;
            // 
            // ThreatProctFrm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Margin = new Padding(2, 0, 2, 2);
            this.MinimumSize = new Size(450, 600);
            this.Name = "ThreatProctFrm";
            this.Padding = new Padding(3, 0, 0, 0);
            this.Size = new Size(1187, 600);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
