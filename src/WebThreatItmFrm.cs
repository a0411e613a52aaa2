/*
 * Row control for one web-protection or content-filtering event. It shows an icon glyph, the
 * trimmed reason as a bold title, a numbered and shortened url with an info glyph, and the
 * detection time and user. The list creates it with its number and then fills it through the
 * setters. Colours and fonts come from the shared CaptureClientStyle and are applied through
 * CaptureUtils. The full url is kept apart from the shown text, so renumbering and the click
 * dialog work on the whole address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    /// <summary>
    /// One row of the threat and web-filtering lists for a blocked or logged web site. It looks
    /// like ThreatItmFrm but is a separate class: ThreatFrm tells file rows from web rows by a
    /// cast to ThreatItmFrm.
    /// </summary>
    public class WebThreatItmFrm : UserControl
    {
        // max size of url to print in the row, otherwise out from view.
        private const int MAX_PATH_LEN = 65;
        /// <summary>
        /// (65 - 3) / 2 = 31 characters on each side of "...", so a cut line is 31 + 3 + 31 = 65,
        /// exactly MAX_PATH_LEN.
        /// </summary>
        private const int MAX_PATH_LEN_HALF = (MAX_PATH_LEN - 3) / 2;

        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        private int m_threatCnt = 1;
        /// <summary>
        /// The untruncated url. An empty string means no url was set yet, which updateCountNum
        /// checks before it re-renders.
        /// </summary>
        private string m_fullPath = "";
        private string m_type = "";
        private string m_user = "";
        /// <summary>
        /// Chooses the icon colour in updateIconColor. It stays false until setIsWebCFItem is
        /// called.
        /// </summary>
        private bool m_isWebCFItem = false;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label threatTypeLbl;
        private Label threatPathLbl;
        private Label threatTimeLbl;
        private Label threatIconLbl;
        private TableLayoutPanel tableLayoutPanel3;
        private Label userLbl;
        private TableLayoutPanel tableLayoutPanel4;
        private Label InfoIconLb;

        /// <summary>
        /// InitializeComponent must run first, since the styling steps change the labels it
        /// creates. The icon starts in the web-protection colour because m_isWebCFItem is still
        /// false here.
        /// </summary>
        public WebThreatItmFrm(int threatCnt)
        {
            InitializeComponent();

            m_threatCnt = threatCnt;

            paintBackgrounds();
            setTextColors();
            setTextFonts();

            addToolTip();
        }

        /// <summary>
        /// Only the info glyph gets the tooltip, although a click anywhere in the row opens the
        /// dialog.
        /// </summary>
        private void addToolTip()
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = Int32.MaxValue;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(this.InfoIconLb, "Clicking here for more web site info.");
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(this.threatTypeLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.threatPathLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.threatTimeLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.userLbl, m_catureStyle.Dark_Text_Color);
            updateIconColor();
            // The info glyph takes the Info level colour rather than the dark text colour.
            Color infoColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, agentGuiOptionLevel.Info);
            CaptureUtils.updateControlForeColor(this.InfoIconLb, infoColor);
        }

        /// <summary>
        /// Web-protection rows (blocked threat sites) use the threat colour; content-filtering
        /// rows use the Major colour.
        /// </summary>
        private void updateIconColor()
        {
            Color iconColor = m_isWebCFItem ? m_catureStyle.Icon_Field_Major : m_catureStyle.threat_icon_color;
            CaptureUtils.updateControlForeColor(this.threatIconLbl, iconColor);
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        /// <summary>
        /// Replaces the designer fonts with the style's fonts. The glyph codes passed to
        /// LoadSWChars are the same as the initial texts the designer gives the two icon labels.
        /// </summary>
        private void setTextFonts()
        {
            this.threatTypeLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font_Bold;
            this.threatPathLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.threatTimeLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.userLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.threatIconLbl.Font = m_catureStyle.Lg_threat_icon_font;
            CaptureUtils.LoadSWChars("e922", this.threatIconLbl);

            this.InfoIconLb.Font = m_catureStyle.question_icon_font;
            CaptureUtils.LoadSWChars("f1b1", this.InfoIconLb);
        }

        public void setThreatTime(string time)
        {
            CaptureUtils.UpdateControlText("Identified " + time, this.threatTimeLbl);
        }

        public void setThreatPath(string url)
        {
            // Stored before numbering and cutting, so renumbering and the dialog still see the
            // whole url.
            m_fullPath = url;
            // Example: count 12 and a 70-character url give "12) " plus 70, which is 74
            // characters. That is over 65, so the label gets the first 31, "...", and the last 31.
            // The number counts against the limit.
            string fullText = Convert.ToString(m_threatCnt) + ") " + url;
            // A long url keeps its first 31 and last 31 characters around "...", so both the
            // number and the end of the address stay visible.
            if (fullText.Length > MAX_PATH_LEN)
                fullText = fullText.Substring(0, MAX_PATH_LEN_HALF)
                    + "..." + fullText.Substring(fullText.Length - MAX_PATH_LEN_HALF, MAX_PATH_LEN_HALF);
            CaptureUtils.UpdateControlText(fullText, this.threatPathLbl);
        }

        /// <summary>
        /// Takes the ready blocked-reason text, e.g. "Forbidden Domain example.com web site
        /// blocked". Some reasons end in a line break, which the row does not show.
        /// </summary>
        public void setThreatType(string type)
        {
            m_type = type.Trim();
            CaptureUtils.UpdateControlText(m_type, this.threatTypeLbl);
        }

        public void setUser(string user)
        {
            m_user = user;
            // The dialog copies this label's text, so it shows the "User: " prefix too, as it does
            // the "Identified " prefix of the time.
            CaptureUtils.UpdateControlText("User: " + user, this.userLbl);
        }

        /// <summary>
        /// false (the default) gives the web-protection look, true the content-filtering look.
        /// </summary>
        public void setIsWebCFItem(bool isWebCFItem)
        {
            m_isWebCFItem = isWebCFItem;
            updateIconColor();
        }

        public void updateCountNum(int newCnt)
        {
            m_threatCnt = newCnt;

            // Re-renders only when a url was already set, so the new number appears in the url
            // line.
            if (m_fullPath.Length > 0)
                setThreatPath(m_fullPath);
        }

        private void WebThreatItmFrm_Load(object sender, EventArgs e)
        {
            // Runs even when no url was set, so a fresh row shows just its number, e.g. "1) ".
            setThreatPath(m_fullPath);
        }

        private void handleThreatItemClicked()
        {
            // Unlike the row, the dialog shows the untruncated url.
            string text = m_fullPath + "\n" + threatTimeLbl.Text + "\n" + userLbl.Text;

            // The dialog gets the icon glyph and its current colour, so it matches the row for
            // either kind of event. ShowDialog blocks until the dialog is closed.
            ccMessageBox showMessageBox = new ccMessageBox();
            showMessageBox.setMsgText(text);
            showMessageBox.setTitleText(m_type);
            showMessageBox.setImageAsText(threatIconLbl.Text, threatIconLbl.ForeColor);
            showMessageBox.setButtons(false, false, false, true);
            showMessageBox.Width = 596;
            showMessageBox.Height = 242;
            showMessageBox.ShowDialog();
        }

        /// <summary>
        /// Clicks on a child control do not reach the parent's Click, so the designer wires every
        /// label and panel to this handler as well.
        /// </summary>
        private void WebThreatItmFrm_Click(object sender, EventArgs e)
        {
            handleThreatItemClicked();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The fonts and the icon colour set here are replaced in the constructor by setTextFonts
        /// and updateIconColor. The row and its outer table are capped at 73 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.threatTypeLbl = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.threatTimeLbl = new Label();
            this.userLbl = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.InfoIconLb = new Label();
            this.threatPathLbl = new Label();
            this.threatIconLbl = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.threatIconLbl, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.MaximumSize = new Size(749999, 73);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(525, 53);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.threatTypeLbl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(54, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(471, 53);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel2.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // threatTypeLbl
            // 
            this.threatTypeLbl.AutoSize = true;
            this.threatTypeLbl.Dock = DockStyle.Fill;
            this.threatTypeLbl.Font = new Font("Nunito SemiBold", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.threatTypeLbl.Location = new Point(5, 0);
            this.threatTypeLbl.Margin = new Padding(5, 0, 0, 0);
            this.threatTypeLbl.Name = "threatTypeLbl";
            this.threatTypeLbl.Size = new Size(466, 18);
            this.threatTypeLbl.TabIndex = 0;
            this.threatTypeLbl.Text = ".";
            this.threatTypeLbl.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.threatTimeLbl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.userLbl, 1, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 36);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(471, 17);
            this.tableLayoutPanel3.TabIndex = 2;
            this.tableLayoutPanel3.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // threatTimeLbl
            // 
            this.threatTimeLbl.AutoSize = true;
            this.threatTimeLbl.Dock = DockStyle.Fill;
            this.threatTimeLbl.Font = new Font("Nunito Light", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.threatTimeLbl.Location = new Point(5, 0);
            this.threatTimeLbl.Margin = new Padding(5, 0, 0, 0);
            this.threatTimeLbl.Name = "threatTimeLbl";
            this.threatTimeLbl.Size = new Size(17, 17);
            this.threatTimeLbl.TabIndex = 2;
            this.threatTimeLbl.Text = "...";
            this.threatTimeLbl.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // userLbl
            // 
            this.userLbl.AutoSize = true;
            this.userLbl.Dock = DockStyle.Fill;
            this.userLbl.Font = new Font("Nunito Light", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.userLbl.Location = new Point(42, 0);
            this.userLbl.Margin = new Padding(20, 0, 0, 0);
            this.userLbl.Name = "userLbl";
            this.userLbl.Size = new Size(429, 17);
            this.userLbl.TabIndex = 3;
            this.userLbl.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel4.Controls.Add(this.threatPathLbl, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.InfoIconLb, 1, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(0, 18);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(471, 18);
            this.tableLayoutPanel4.TabIndex = 4;
            this.tableLayoutPanel4.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // InfoIconLb
            // 
            this.InfoIconLb.AutoSize = true;
            this.InfoIconLb.Dock = DockStyle.Fill;
            this.InfoIconLb.Font = new Font("PritaVioIconFont", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.InfoIconLb.Location = new Point(445, 0);
            this.InfoIconLb.Margin = new Padding(0);
            this.InfoIconLb.MaximumSize = new Size(26, 16);
            this.InfoIconLb.MinimumSize = new Size(26, 16);
            this.InfoIconLb.Name = "InfoIconLb";
            this.InfoIconLb.Padding = new Padding(0, 0, 5, 0);
            this.InfoIconLb.Size = new Size(26, 16);
            this.InfoIconLb.TabIndex = 0;
            this.InfoIconLb.Text = "\uF1B1";
            this.InfoIconLb.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // threatPathLbl
            // 
            this.threatPathLbl.AutoSize = true;
            this.threatPathLbl.Dock = DockStyle.Fill;
            this.threatPathLbl.Font = new Font("Nunito Light", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.threatPathLbl.Location = new Point(5, 0);
            this.threatPathLbl.Margin = new Padding(5, 0, 0, 0);
            this.threatPathLbl.Name = "threatPathLbl";
            this.threatPathLbl.Size = new Size(440, 18);
            this.threatPathLbl.TabIndex = 0;
            this.threatPathLbl.Text = "..";
            this.threatPathLbl.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // threatIconLbl
            // 
            this.threatIconLbl.AutoSize = true;
            this.threatIconLbl.Font = new Font("PritaVioIconFont", 40F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.threatIconLbl.ForeColor = Color.FromArgb(204, 0, 0);
            this.threatIconLbl.Location = new Point(0, 0);
            this.threatIconLbl.Margin = new Padding(0);
            this.threatIconLbl.MaximumSize = new Size(54, 54);
            this.threatIconLbl.MinimumSize = new Size(54, 54);
            this.threatIconLbl.Name = "threatIconLbl";
            this.threatIconLbl.Size = new Size(54, 54);
            this.threatIconLbl.TabIndex = 2;
            this.threatIconLbl.Text = "\uE922";
            this.threatIconLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.threatIconLbl.Click += new EventHandler(this.WebThreatItmFrm_Click);
            // 
            // WebThreatItmFrm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(749999, 73);
            this.Name = "WebThreatItmFrm";
            this.Size = new Size(525, 53);
            this.Load += new EventHandler(this.WebThreatItmFrm_Load);
            this.Click += new EventHandler(this.WebThreatItmFrm_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
