using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen {
    public partial class DashboardHeaderStatus : UserControl {
        /// <summary>
        /// While true, updateHeaderIcon(level) forces Critical whatever level is asked for;
        /// setNoThreatDetected clears it.
        /// </summary>
        bool m_isThreatDected = false;

        /// <summary>
        /// While true, the endpoint status, policy and header text setters and both threat methods
        /// return without change. userIdentity and setHeaderLblColor still apply.
        /// </summary>
        private bool m_atpStatusSet = false;

        /// <summary>
        /// Status text and level from before the first threat, put back by setNoThreatDetected. An
        /// empty m_oldStatus means there is nothing to put back.
        /// </summary>
        private string m_oldStatus = "";

        private agentGuiOptionLevel m_oldLevel = agentGuiOptionLevel.Normal;

        /// <summary>
        /// Last level applied; the ring around the logo takes its border colour from it.
        /// </summary>
        private agentGuiOptionLevel statusLevel = agentGuiOptionLevel.Normal;

        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;

        roundedIconControl m_headerIcon = new roundedIconControl();

        Form1 m_frm1Cpy = null;

        /// <summary>
        /// Every lookup uses a lowercase key, e.g. "maliciousAD".ToLower() gives "maliciousad"; a
        /// missing key casts to null text.
        /// </summary>
        private Hashtable m_textTable;

        public DashboardHeaderStatus() {
            InitializeComponent();
            // The table must load before setText reads it. setupHeaderIcon runs last, once the
            // logo label it is placed against and the level colours are set.
            InitTextTable();
            setTextFonts();
            loadSWChars();
            paintBackgrounds();
            setText();
            setTextColors();
            setIconColors();
            setupHeaderIcon();
        }



        private void InitTextTable() {
            m_textTable = LocalizationUtils.ReadResource("Dashboard");
        }

        public void setForm1Cpy(Form1 form1Cpy) {
            m_frm1Cpy = form1Cpy;
        }

        private void updateSystemTrayStatus(string text, agentGuiOptionLevel level) {

            // The tray is updated only once the main form exists; changes made before that reach
            // the label alone.
            if (Program.gMainForm != null) {
                Program.gMainForm.updateStatusIconMenu(text, level);
            }
        }

        public void setAtpStatus(bool atpStatus)
        {
            m_atpStatusSet = atpStatus;
        }


        private void updateHeaderIcon() {
            Point tmpLoc = m_headerIcon.Location;
            // The ring's X tracks the policy caption's right edge less 12 px and is recomputed on
            // every resize.
            tmpLoc.X = this.EndpointMngPolicyLbl.Right - 12;
            m_headerIcon.Location = tmpLoc;

            Color borderColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, statusLevel);

            m_headerIcon.BorderColor = borderColor;
            m_headerIcon.Invalidate();
        }


        private void setupHeaderIcon() {
            this.m_headerIcon.Parent = this;
            Point newLoc = this.CaptureClientTopLogoLbl.Location;
            newLoc.Y += 5;
            m_headerIcon.Location = newLoc;

            m_headerIcon.BorderColor = m_catureStyle.Icon_Field_Normal;

            m_headerIcon.Visible = true;

            // Keeps the ring drawn above the logo label it overlaps.
            m_headerIcon.BringToFront();
            this.updateHeaderIcon();     
        }

        [System.ComponentModel.Browsable(true),
 System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public string userIdentity {
            get {
                return UserIdentityUserLbl.Text;
            }
            set {

                // Off the UI thread the change is queued with BeginInvoke, so the getter may
                // return the old text until the UI thread runs it.
                if (UserIdentityUserLbl.InvokeRequired == true)
                {
                    UserIdentityUserLbl.BeginInvoke((MethodInvoker)delegate () { UserIdentityUserLbl.Text = value; });
                    return;
                }
                else
                {
                    UserIdentityUserLbl.Text = value;
                }

                
            }
        }
        [System.ComponentModel.Browsable(true),
System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public string endPointStatus {
            get {
                return EndpointStatusUserLbl.Text;
            }
            set {

                if (m_atpStatusSet == true)
                {
                    return;
                }

                // Unchanged text skips the marshal to the UI thread.
                if (EndpointStatusUserLbl.Text == value)
                {
                    return;
                }

                if (EndpointStatusUserLbl.InvokeRequired == true) {
                    EndpointStatusUserLbl.BeginInvoke((MethodInvoker)delegate () { EndpointStatusUserLbl.Text = value; });
                    return;
                } else {
                    EndpointStatusUserLbl.Text = value;
                }
            }
        }

        [System.ComponentModel.Browsable(true),
System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public string managemengtPolicy {
            get {
                return this.EndpointMngPolicyUserLbl.Text;
            }
            set {

                if (m_atpStatusSet == true)
                {
                    return;
                }

                if (EndpointMngPolicyUserLbl.Text == value)
                {
                    return;
                }

                // The full policy is kept for the hover tooltip; the label gets the copy shortened
                // by ellipseString with a limit of 35.
                m_clientPolictFull = value;
                string str = CaptureUtils.ellipseString(value, 35);

                if (EndpointMngPolicyUserLbl.InvokeRequired == true) {
                    EndpointMngPolicyUserLbl.BeginInvoke((MethodInvoker)delegate () {
                        try {
                            EndpointMngPolicyUserLbl.Text = str;
                        } catch {
                            // If the queued assignment throws, the label is left empty.
                            EndpointMngPolicyUserLbl.Text = "";
                        }
                    
                    
                    });
                    return;
                } else {
                    EndpointMngPolicyUserLbl.Text = str;
                }
                
            }
        }

        private void DashboardHeaderStatus_Load(object sender, EventArgs e)
        {


            Graphics graphics = this.CreateGraphics();
            // Only a DPI of exactly HIGH_RES_MIN moves the icon to bottom-left; every other DPI
            // keeps the designer alignment.
            if (graphics.DpiX == CaptureClientStyle.HIGH_RES_MIN)
            {
                this.SectionHeaderIconLbl.TextAlign = ContentAlignment.BottomLeft;
            }
            graphics.Dispose();
            
        }

        public void setThreatDetected() {

            if (m_atpStatusSet == true)
            {
                return;
            }

            // Snapshot is taken only on the first detection, so repeated calls do not overwrite
            // the pre-threat status with the threat status.
            if (!m_isThreatDected) {
                m_oldStatus = endPointStatus;
                m_oldLevel = statusLevel;
            }

            m_isThreatDected = true;

            if (HeaderLbl.InvokeRequired == true) {
                this.HeaderLbl.BeginInvoke((MethodInvoker)delegate () {
                    try {
                        updateEndpointStatusStringAndIcon((string)m_textTable["maliciousAD".ToLower()], agentGuiOptionLevel.Critical, true);
                        HeaderLbl.Text = (string)m_textTable["threatDetected".ToLower()];
                    } catch {
                        // The header text is set even if the status update throws.
                        HeaderLbl.Text = (string)m_textTable["threatDetected".ToLower()];
                    }
                });

                return;

            }

            updateEndpointStatusStringAndIcon((string)m_textTable["maliciousAD".ToLower()], agentGuiOptionLevel.Critical, true);
            HeaderLbl.Text = (string)m_textTable["threatDetected".ToLower()];


        }



        public void setHeaderLblColor(Color newColor) {
            CaptureUtils.updateControlForeColor(this.HeaderLbl, newColor);
        }

        public void setHeaderLblText(string text) {

            if (m_atpStatusSet == true)
            {
                return;
            }

            if (HeaderLbl.Text == text)
            {
                return;
            }

            if (HeaderLbl.InvokeRequired == true) {
                this.HeaderLbl.BeginInvoke((MethodInvoker)delegate () {
                    try {
                        HeaderLbl.Text = text;

                    } catch {
                        HeaderLbl.Text = text;
                    }
             
                });

                return;
            }

            HeaderLbl.Text = text;
        }

        public void setNoThreatDetected() {

            if (m_atpStatusSet == true)
            {
                return;
            }


            // Cleared before the restore below, so updateHeaderIcon no longer forces Critical and
            // the old level shows again.
            m_isThreatDected = false;



            if (HeaderLbl.InvokeRequired == true) {
                this.HeaderLbl.BeginInvoke((MethodInvoker)delegate () {

                    try {
                        HeaderLbl.Text = (string)m_textTable["noThreatDetected".ToLower()];
                        if (m_oldStatus != "") {
                            updateEndpointStatusStringAndIcon(m_oldStatus, m_oldLevel, true);
                        }
                    } catch {
                        HeaderLbl.Text = (string)m_textTable["noThreatDetected".ToLower()];
                    }
                    
                    
                
                });

                return;
            }

            HeaderLbl.Text = (string)m_textTable["noThreatDetected".ToLower()];
            if (m_oldStatus != "") {
                updateEndpointStatusStringAndIcon(m_oldStatus, m_oldLevel, true);
            }

        }

        private void loadSWChars() {
            CaptureUtils.updatePnlBackColor(this.RightHeaderColorPnl, CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, agentGuiOptionLevel.Normal));

            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, SectionHeaderIconLbl, agentGuiOptionLevel.Normal, true);

            updateEndpointStatusIcon(agentGuiOptionLevel.Normal);

        }

        private bool updateHeaderIcon(agentGuiOptionLevel level) {

            if (m_isThreatDected) {
                level = agentGuiOptionLevel.Critical;
            }

              // If the icon update fails, the panels, text colours and statusLevel stay as they
              // were and false goes back to the caller.
              if (!CaptureUtils.updateHeaderIcon(m_catureStyle, level, SectionHeaderIconLbl, RightHeaderColorPnl)) {
                return false;
            }

            Color newColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, level);
            this.LeftHeaderColorPnl.BackColor = newColor;
            this.CenterHeaderColorPnl.BackColor = newColor;

            Color infoColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, level);
            CaptureUtils.updatePnlBackColor(InfoTablePnl, infoColor);


            // Set before the ring refresh below, which reads statusLevel for its border colour.
            this.statusLevel = level;

            this.updateHeaderIcon();


            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, SectionHeaderIconLbl, level, true);
            setTextColors(level == agentGuiOptionLevel.Critical);

            
            return true;


        }

        public bool updateEndpointStatusIcon(agentGuiOptionLevel level) {


            if (!CaptureUtils.updateLabelIconFromLevel(m_catureStyle, EndpointStatusIconLbl, level, true)){
                return false;
            }
            
               

            this.statusLevel = level;

            return updateHeaderIcon(level);

        }

        public bool updateEndpointStatusStringAndIcon(string str, agentGuiOptionLevel level, bool dontSetdefualtLevel = false) {

            if (m_atpStatusSet == true)
            {
                // Returns true with nothing changed while the ATP status is set.
                return true;
            }

            if (!updateEndpointStatusIcon(level)) {

                return false;
            }

            // A detected threat may have forced statusLevel to Critical. With the flag false it is
            // reset to the requested level, so threat paths pass true.
            if (!dontSetdefualtLevel) {
                this.statusLevel = level;
            }



            // The icon and level above are applied even when the text is unchanged; the tray is
            // updated only when the text changes.
            if (this.EndpointStatusUserLbl.Text == str) {
                return true;
            }

            if (EndpointStatusUserLbl.InvokeRequired == true) {

                EndpointStatusUserLbl.BeginInvoke((MethodInvoker)delegate () {

                    try
                    {
                        EndpointStatusUserLbl.Text = str;
                        // Tray and label are updated together on the UI thread; an exception here
                        // is swallowed.
                        updateSystemTrayStatus(str, level);
                    }
                    catch
                    {
                    }
                    
                    
                });
            }
            else
            {
                EndpointStatusUserLbl.Text = str;
                updateSystemTrayStatus(str, level);
            }


            return true;
        }

        private void paintBackgrounds() {

            this.BackColor = m_catureStyle.Main_Background_Color;
            this.InfoTablePnl.BackColor = m_catureStyle.Icon_Field_Normal;

            LeftHeaderColorPnl.BackColor = m_catureStyle.Icon_Field_Normal;
            CenterHeaderColorPnl.BackColor = m_catureStyle.Icon_Field_Normal;
            RightHeaderColorPnl.BackColor = m_catureStyle.Icon_Field_Normal;

            this.SectionHeaderIconLbl.BackColor = Color.Transparent;


        }


        private void setIconColors() {

            Color txt_Color = m_catureStyle.Text_Color_Critical;
            this.updateTextColor(this.EndpointStatusIconLbl, txt_Color);

            this.updateTextColor(this.SectionHeaderIconLbl, txt_Color);

        }

        private void setText() {
            HeaderLbl.Text = (string)m_textTable["installing"];
            EndpointMngPolicyLbl.Text = (string)m_textTable["clientpolicy"];
            UserIdentityLbl.Text = (string)m_textTable["useridentity"];
            EndpointStatusLbl.Text = (string)m_textTable["devicestatus"];
        }

        private void setTextColors(bool isCritical = false) {
            Color textForeColor = m_catureStyle.Text_Color;

            if (isCritical) {
                textForeColor = m_catureStyle.Text_Color_Critical;
            }
            
            this.updateTextColor(this.HeaderLbl, textForeColor);
            this.updateTextColor(this.EndpointMngPolicyLbl, textForeColor);
            this.updateTextColor(this.UserIdentityLbl, textForeColor);
            this.updateTextColor(this.EndpointStatusLbl, textForeColor);
            this.updateTextColor(this.EndpointMngPolicyUserLbl, textForeColor);
            this.updateTextColor(this.UserIdentityUserLbl, textForeColor);
            this.updateTextColor(this.EndpointStatusUserLbl, textForeColor);
          

        }

        private void setTextFonts() {

            if (this.DesignMode)
            {
                return;
            }

            HeaderLbl.Font = this.m_catureStyle.Level_1_Menu_Item_Text_Font;
            SectionHeaderIconLbl.Font = this.m_catureStyle.Sliding_Menu_Icons_Font;

            EndpointMngPolicyLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            UserIdentityLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            EndpointStatusLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font_Bold;

            EndpointMngPolicyUserLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font;
            UserIdentityUserLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font;
            EndpointStatusUserLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font;

            EndpointStatusIconLbl.Font = this.m_catureStyle.Gui_Agent_Icons_Sm_Font;

        }

        private void updateTextColor(Label lbl, Color clr) {

            try 
            {
                // Any exception, for example from a label already disposed, is swallowed and the
                // colour is left as it was.
                if (lbl.InvokeRequired == true) {
                    if (lbl != null) 
                    {

                        lbl.BeginInvoke((MethodInvoker)delegate ()
                        {
                            try
                            {
                                lbl.ForeColor = clr;
                            }
                            catch
                            {
                            }

                        });
                    }
                }
                else
                {
                    lbl.ForeColor = clr;
                }

            }catch
            {
            }
        }
        private void CaptureClientTopLogoLbl_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e); // raises the paint event

            // The arc's box is the top half of the clip area. Starting at 180° and sweeping 180°
            // clockwise traces its upper curve, e.g. a 60x40 clip gives a 60x20 box.
            Rectangle r = e.ClipRectangle;

            r.Height = r.Height / 2;

            Pen myPen = new Pen(Color.Red);


            myPen.Width = 5;   // thickness of the border



            e.Graphics.DrawArc(myPen, r, 180, 180);
            myPen.Dispose();
        }

        private void DashboardHeaderStatus_Resize(object sender, EventArgs e)
        {
            this.updateHeaderIcon();
        }


        private string m_clientPolictFull;


        private void EndpointMngPolicyUserLbl_MouseHover(object sender, EventArgs e)
        {
            // Shows the full policy, which the label may show shortened.
            toolTip1.Show(m_clientPolictFull, this.EndpointMngPolicyUserLbl);
        }
    }
}
