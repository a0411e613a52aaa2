/*
 * Fills a fixed card, a coloured header row above eight text rows, piece by piece. The constructor
 * builds the controls and then applies the shared style's colours and fonts and the Major level.
 * Every public setter changes its label or panel through CaptureUtils, which queues the change
 * with BeginInvoke when called off the UI thread, so after construction the setters can run in any
 * order and from any thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    /// <summary>
    /// Dashboard card that follows one file through sandbox (ATP) analysis: status, file, first
    /// seen time, SHA-256 and, once done, the verdict. The header and body take the colour of
    /// the level set with updateAtpLevel, like the AgentGui cards. DashATPList fills it, often
    /// from a database thread, so every change goes through CaptureUtils.
    /// </summary>
    public class ATPDashboardItem : UserControl
    {
        /// <summary>
        /// The shared style singleton. Every colour and font applied below is read from it.
        /// </summary>
        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;

        private IContainer components = null;
        private TableLayoutPanel MainLayoutPnl;
        private TableLayoutPanel SectionHeaderPnl;
        private Label SectionHeaderLbl;
        private Label SectionHeaderIconLbl;
        private TableLayoutPanel InfoPnl;
        private Label atpStatusLbl;
        private Label fileNameLbl;
        private Label filePathLbl;
        private Label fileTypeLbl;
        private Label identityTimeLbl;
        private Label shaLbl;
        private Label verdictInfoLbl;
        private Label verdictTimeLbl;

        public ATPDashboardItem()
        {
            // Must run first; every step below touches the labels and panels it creates.
            InitializeComponent();

            paintBackgrounds();
            setTextColors();
            setTextFonts();
            // A new card is pending analysis, so it starts in the Major colour.
            updateAtpLevel(agentGuiOptionLevel.Major);
        }

        private void paintBackgrounds()
        {
            // Only the card itself turns white. The header and body panels set their own BackColor
            // in the designer code, so they keep their own colour.
            CaptureUtils.updateControlBackColor(this, m_catureStyle.Base_Color_Light);
        }

        private void setTextColors()
        {
            Color textColor = m_catureStyle.Text_Color;
            CaptureUtils.updateControlForeColor(this.SectionHeaderLbl, textColor);
            // The header icon keeps this colour at every level, because updateAtpLevel redraws the
            // glyph without recolouring it.
            CaptureUtils.updateControlForeColor(this.SectionHeaderIconLbl, m_catureStyle.Text_Color_Critical);
            CaptureUtils.updateControlForeColor(this.atpStatusLbl, textColor);
            CaptureUtils.updateControlForeColor(this.fileNameLbl, textColor);
            CaptureUtils.updateControlForeColor(this.filePathLbl, textColor);
            CaptureUtils.updateControlForeColor(this.fileTypeLbl, textColor);
            CaptureUtils.updateControlForeColor(this.identityTimeLbl, textColor);
            CaptureUtils.updateControlForeColor(this.shaLbl, textColor);
            CaptureUtils.updateControlForeColor(this.verdictInfoLbl, textColor);
            CaptureUtils.updateControlForeColor(this.verdictTimeLbl, textColor);
        }

        private void setTextFonts()
        {
            // These replace the pixel-sized fonts set in the designer code. They are assigned
            // directly, not through CaptureUtils, which holds because they run from the
            // constructor on the creating thread.
            this.SectionHeaderLbl.Font = m_catureStyle.Level_1_Menu_Item_Text_Font;
            this.SectionHeaderIconLbl.Font = m_catureStyle.Sliding_Menu_Icons_Font;
            this.atpStatusLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            this.fileNameLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            this.filePathLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            this.fileTypeLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            this.identityTimeLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            this.shaLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            this.verdictInfoLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            this.verdictTimeLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
        }

        /// <summary>
        /// Takes the ready status line, e.g. "Status: Analyzing suspicious file".
        /// </summary>
        public void setATPStatus(string status)
        {
            CaptureUtils.UpdateControlText(status, this.atpStatusLbl);
        }

        public void setFileInfoLbl(string file, string path, string fileType)
        {
            // Each setter builds its text from a fixed prefix, which replaces the designer's "-"
            // placeholder. A null argument leaves just the prefix, since concatenating null adds
            // nothing.
            CaptureUtils.UpdateControlText("File: " + file, this.fileNameLbl);
            CaptureUtils.UpdateControlText("Path: " + path, this.filePathLbl);
            CaptureUtils.UpdateControlText("File type: " + fileType, this.fileTypeLbl);
        }

        /// <summary>
        /// The cloud's first-seen time, or the local detection time when the cloud gave none.
        /// </summary>
        public void setIdentityTimeLbl(string time)
        {
            CaptureUtils.UpdateControlText("First seen: " + time, this.identityTimeLbl);
        }

        public void setShaLbl(string sha)
        {
            CaptureUtils.UpdateControlText("SHA256: " + sha, this.shaLbl);
        }

        public void setVerdictTimeIfoLbl(string time)
        {
            CaptureUtils.UpdateControlText("Verdict time: " + time, this.verdictTimeLbl);
        }

        /// <summary>
        /// The verdict, followed by the action and details when they are not empty, e.g.
        /// "Verdict: Malicious file detected".
        /// </summary>
        public void setVerdictInfo(string verdict, string action, string details)
        {
            string text = "Verdict: " + verdict;
            // Only an empty part is skipped. For example, verdict "Malicious", action
            // "Quarantined" and details "" give "Verdict: Malicious, Quarantined".
            if (action != "")
            {
                text += ", " + action;
            }
            if (details != "")
            {
                text += ", " + details;
            }
            CaptureUtils.UpdateControlText(text, this.verdictInfoLbl);
        }

        /// <summary>
        /// Major while analysis is pending, Critical for a malicious verdict, Normal for a clean
        /// one. Levels without a colour (Black from the lookup) leave the body as it was.
        /// </summary>
        public void updateAtpLevel(agentGuiOptionLevel level)
        {
            // Both calls look up the same colour. For None or Unset it is Black, so
            // updateHeaderIcon leaves the header and glyph alone and the check below leaves the
            // body too. For Critical both take (210, 35, 42).
            CaptureUtils.updateHeaderIcon(m_catureStyle, level, this.SectionHeaderIconLbl, this.SectionHeaderPnl);
            Color levelColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, level);
            if (levelColor != Color.Black)
            {
                // The row labels set no BackColor of their own, so they inherit the panel's colour
                // and the whole body turns the level colour.
                CaptureUtils.updatePnlBackColor(this.InfoPnl, levelColor);
            }
        }

        /// <summary>
        /// Fixes the card to the given size; a 0 x 0 size collapses it.
        /// </summary>
        public void updateSz(Size newSz)
        {
            // Minimum and maximum are pinned to newSz before Size, so layout cannot stretch or
            // shrink the card away from it. Off the UI thread the three changes are queued in this
            // order.
            CaptureUtils.updateControlMinSize(this, newSz);
            CaptureUtils.updateControlMaxSize(this, newSz);
            CaptureUtils.updateControlSize(this, newSz);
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
        /// The header row is 58 px and the body holds eight 26 px rows plus a filler row. With 10
        /// px padding top and bottom, 10 + 8 × 26 + 10 = 228 of the body's 242 px are used, which
        /// leaves 14 for the filler.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainLayoutPnl = new TableLayoutPanel();
            this.SectionHeaderPnl = new TableLayoutPanel();
            this.SectionHeaderLbl = new Label();
            this.SectionHeaderIconLbl = new Label();
            this.InfoPnl = new TableLayoutPanel();
            this.atpStatusLbl = new Label();
            this.fileNameLbl = new Label();
            this.filePathLbl = new Label();
            this.fileTypeLbl = new Label();
            this.identityTimeLbl = new Label();
            this.shaLbl = new Label();
            this.verdictInfoLbl = new Label();
            this.verdictTimeLbl = new Label();
            this.MainLayoutPnl.SuspendLayout();
            this.SectionHeaderPnl.SuspendLayout();
            this.InfoPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainLayoutPnl
            // 
            this.MainLayoutPnl.ColumnCount = 1;
            this.MainLayoutPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.MainLayoutPnl.Controls.Add(this.SectionHeaderPnl, 0, 0);
            this.MainLayoutPnl.Controls.Add(this.InfoPnl, 0, 1);
            this.MainLayoutPnl.Dock = DockStyle.Fill;
            this.MainLayoutPnl.Location = new Point(0, 0);
            this.MainLayoutPnl.Margin = new Padding(0);
            this.MainLayoutPnl.Name = "MainLayoutPnl";
            this.MainLayoutPnl.RowCount = 2;
            this.MainLayoutPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.MainLayoutPnl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.MainLayoutPnl.Size = new Size(631, 300);
            this.MainLayoutPnl.TabIndex = 0;
            // 
            // SectionHeaderPnl
            // 
            this.SectionHeaderPnl.BackColor = Color.FromArgb(235, 110, 30);
            this.SectionHeaderPnl.ColumnCount = 2;
            this.SectionHeaderPnl.ColumnStyles.Add(new ColumnStyle());
            this.SectionHeaderPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.SectionHeaderPnl.Controls.Add(this.SectionHeaderLbl, 0, 0);
            this.SectionHeaderPnl.Controls.Add(this.SectionHeaderIconLbl, 1, 0);
            this.SectionHeaderPnl.Dock = DockStyle.Fill;
            this.SectionHeaderPnl.Location = new Point(0, 0);
            this.SectionHeaderPnl.Margin = new Padding(0);
            this.SectionHeaderPnl.Name = "SectionHeaderPnl";
            this.SectionHeaderPnl.RowCount = 1;
            this.SectionHeaderPnl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.SectionHeaderPnl.Size = new Size(631, 58);
            this.SectionHeaderPnl.TabIndex = 0;
            // 
            // SectionHeaderLbl
            // 
            this.SectionHeaderLbl.AutoSize = true;
            this.SectionHeaderLbl.Font = new Font("Nunito", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.SectionHeaderLbl.ForeColor = Color.White;
            this.SectionHeaderLbl.Location = new Point(20, 19);
            this.SectionHeaderLbl.Margin = new Padding(20, 19, 0, 19);
            this.SectionHeaderLbl.Name = "SectionHeaderLbl";
            this.SectionHeaderLbl.Size = new Size(100, 19);
            this.SectionHeaderLbl.TabIndex = 0;
            this.SectionHeaderLbl.Text = "CAPTURE ATP";
            // 
            // SectionHeaderIconLbl
            // 
            this.SectionHeaderIconLbl.Dock = DockStyle.Right;
            this.SectionHeaderIconLbl.Font = new Font("PritaVioIconFont", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.SectionHeaderIconLbl.ForeColor = Color.White;
            this.SectionHeaderIconLbl.Location = new Point(574, 12);
            this.SectionHeaderIconLbl.Margin = new Padding(0, 12, 20, 0);
            this.SectionHeaderIconLbl.MaximumSize = new Size(37, 37);
            this.SectionHeaderIconLbl.MinimumSize = new Size(37, 37);
            this.SectionHeaderIconLbl.Name = "SectionHeaderIconLbl";
            this.SectionHeaderIconLbl.Size = new Size(37, 37);
            this.SectionHeaderIconLbl.TabIndex = 1;
            this.SectionHeaderIconLbl.Text = "";
            this.SectionHeaderIconLbl.TextAlign = ContentAlignment.TopRight;
            // 
            // InfoPnl
            // 
            this.InfoPnl.BackColor = Color.FromArgb(235, 110, 30);
            this.InfoPnl.ColumnCount = 1;
            this.InfoPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.InfoPnl.Controls.Add(this.atpStatusLbl, 0, 0);
            this.InfoPnl.Controls.Add(this.fileNameLbl, 0, 1);
            this.InfoPnl.Controls.Add(this.filePathLbl, 0, 2);
            this.InfoPnl.Controls.Add(this.fileTypeLbl, 0, 3);
            this.InfoPnl.Controls.Add(this.identityTimeLbl, 0, 4);
            this.InfoPnl.Controls.Add(this.shaLbl, 0, 5);
            this.InfoPnl.Controls.Add(this.verdictInfoLbl, 0, 6);
            this.InfoPnl.Controls.Add(this.verdictTimeLbl, 0, 7);
            this.InfoPnl.Dock = DockStyle.Fill;
            this.InfoPnl.Location = new Point(0, 58);
            this.InfoPnl.Margin = new Padding(0);
            this.InfoPnl.Name = "InfoPnl";
            this.InfoPnl.Padding = new Padding(20, 10, 20, 10);
            this.InfoPnl.RowCount = 9;
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.InfoPnl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.InfoPnl.Size = new Size(631, 242);
            this.InfoPnl.TabIndex = 1;
            // 
            // atpStatusLbl
            // 
            this.atpStatusLbl.AutoEllipsis = true;
            this.atpStatusLbl.Dock = DockStyle.Fill;
            this.atpStatusLbl.Font = new Font("Nunito", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.atpStatusLbl.Location = new Point(20, 10);
            this.atpStatusLbl.Margin = new Padding(0);
            this.atpStatusLbl.Name = "atpStatusLbl";
            this.atpStatusLbl.Size = new Size(591, 26);
            this.atpStatusLbl.TabIndex = 0;
            this.atpStatusLbl.Text = "Status: -";
            this.atpStatusLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fileNameLbl
            // 
            this.fileNameLbl.AutoEllipsis = true;
            this.fileNameLbl.Dock = DockStyle.Fill;
            this.fileNameLbl.Font = new Font("Nunito", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fileNameLbl.Location = new Point(20, 36);
            this.fileNameLbl.Margin = new Padding(0);
            this.fileNameLbl.Name = "fileNameLbl";
            this.fileNameLbl.Size = new Size(591, 26);
            this.fileNameLbl.TabIndex = 1;
            this.fileNameLbl.Text = "File: -";
            this.fileNameLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // filePathLbl
            // 
            this.filePathLbl.AutoEllipsis = true;
            this.filePathLbl.Dock = DockStyle.Fill;
            this.filePathLbl.Font = new Font("Nunito", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.filePathLbl.Location = new Point(20, 62);
            this.filePathLbl.Margin = new Padding(0);
            this.filePathLbl.Name = "filePathLbl";
            this.filePathLbl.Size = new Size(591, 26);
            this.filePathLbl.TabIndex = 2;
            this.filePathLbl.Text = "Path: -";
            this.filePathLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fileTypeLbl
            // 
            this.fileTypeLbl.AutoEllipsis = true;
            this.fileTypeLbl.Dock = DockStyle.Fill;
            this.fileTypeLbl.Font = new Font("Nunito", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fileTypeLbl.Location = new Point(20, 88);
            this.fileTypeLbl.Margin = new Padding(0);
            this.fileTypeLbl.Name = "fileTypeLbl";
            this.fileTypeLbl.Size = new Size(591, 26);
            this.fileTypeLbl.TabIndex = 3;
            this.fileTypeLbl.Text = "File type: -";
            this.fileTypeLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // identityTimeLbl
            // 
            this.identityTimeLbl.AutoEllipsis = true;
            this.identityTimeLbl.Dock = DockStyle.Fill;
            this.identityTimeLbl.Font = new Font("Nunito", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.identityTimeLbl.Location = new Point(20, 114);
            this.identityTimeLbl.Margin = new Padding(0);
            this.identityTimeLbl.Name = "identityTimeLbl";
            this.identityTimeLbl.Size = new Size(591, 26);
            this.identityTimeLbl.TabIndex = 4;
            this.identityTimeLbl.Text = "First seen: -";
            this.identityTimeLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // shaLbl
            // 
            this.shaLbl.AutoEllipsis = true;
            this.shaLbl.Dock = DockStyle.Fill;
            this.shaLbl.Font = new Font("Nunito", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.shaLbl.Location = new Point(20, 140);
            this.shaLbl.Margin = new Padding(0);
            this.shaLbl.Name = "shaLbl";
            this.shaLbl.Size = new Size(591, 26);
            this.shaLbl.TabIndex = 5;
            this.shaLbl.Text = "SHA256: -";
            this.shaLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // verdictInfoLbl
            // 
            this.verdictInfoLbl.AutoEllipsis = true;
            this.verdictInfoLbl.Dock = DockStyle.Fill;
            this.verdictInfoLbl.Font = new Font("Nunito", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.verdictInfoLbl.Location = new Point(20, 166);
            this.verdictInfoLbl.Margin = new Padding(0);
            this.verdictInfoLbl.Name = "verdictInfoLbl";
            this.verdictInfoLbl.Size = new Size(591, 26);
            this.verdictInfoLbl.TabIndex = 6;
            this.verdictInfoLbl.Text = "Verdict: -";
            this.verdictInfoLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // verdictTimeLbl
            // 
            this.verdictTimeLbl.AutoEllipsis = true;
            this.verdictTimeLbl.Dock = DockStyle.Fill;
            this.verdictTimeLbl.Font = new Font("Nunito", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.verdictTimeLbl.Location = new Point(20, 192);
            this.verdictTimeLbl.Margin = new Padding(0);
            this.verdictTimeLbl.Name = "verdictTimeLbl";
            this.verdictTimeLbl.Size = new Size(591, 26);
            this.verdictTimeLbl.TabIndex = 7;
            this.verdictTimeLbl.Text = "Verdict time: -";
            this.verdictTimeLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ATPDashboardItem
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.MainLayoutPnl);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0, 0, 0, 3);
            this.Name = "ATPDashboardItem";
            this.Size = new Size(631, 300);
            this.MainLayoutPnl.ResumeLayout(false);
            this.SectionHeaderPnl.ResumeLayout(false);
            this.SectionHeaderPnl.PerformLayout();
            this.InfoPnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
