/*
 * A clickable row control that shows one threat: a large icon, a type line, a numbered and
 * shortened path with an info icon, and a line with the detection time and a masked threat ID. The
 * constructor builds the layout, paints the background, loads the localized text table, then
 * applies colors and fonts; the table has to be loaded before the tooltip or any setter reads it
 * in Japanese mode. Callers fill the row through setThreatType, setThreatPath, setThreatTime and
 * updateHashString, and can renumber it later with updateCountNum or updateIntemCnt, which redraw
 * the stored full path. Clicking the control or its labels opens a dialog with the full path, the
 * time and the unmasked ID.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace ObmeRen
{
    public class ThreatItmFrm : UserControl
    {
        // max size of path to print in Threat Message, otherwise out from view.
        private const int MAX_PATH_LEN = 65;
        /// <summary>
        /// (65 - 3) / 2 = 31, so a shortened line is 31 characters, then "...", then the last 31
        /// characters, which is exactly MAX_PATH_LEN.
        /// </summary>
        private const int MAX_PATH_LEN_HALF = (MAX_PATH_LEN - 3) / 2;

        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        /// <summary>
        /// Number printed before the path, e.g. "3) ".
        /// </summary>
        private int m_threatCnt = 1;
        /// <summary>
        /// Untruncated path, kept so that renumbering and the click dialog can use it; it stays
        /// empty until setThreatPath is called.
        /// </summary>
        private string m_fullPath = "";
        private string m_hashStr = "";
        private string m_type;
        /// <summary>
        /// Stays null when the UI language is English; every lookup into it sits in a Japanese-only
        /// branch.
        /// </summary>
        private Hashtable m_textTable = null;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label threatTypeLbl;
        private Label threatPathLbl;
        private Label threatTimeLbl;
        private Label threatIconLbl;
        private TableLayoutPanel tableLayoutPanel3;
        private Label HashLbl;
        private TableLayoutPanel tableLayoutPanel4;
        private Label InfoIconLb;

        /// <summary>
        /// InitTextTable runs before addToolTip because the tooltip text is read from m_textTable
        /// in Japanese mode.
        /// </summary>
        public ThreatItmFrm(int threatCnt = 1)
        {
            InitializeComponent();

            m_threatCnt = threatCnt;

            paintBackgrounds();
            InitTextTable();
            setTextColors();
            setTextFonts();

            addToolTip();
        }

        private void addToolTip()
        {
            ToolTip toolTip1 = new ToolTip();
            // With the maximum delay, the tip stays up while the pointer remains over the icon.
            toolTip1.AutoPopDelay = Int32.MaxValue;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            string toolTipText = "Clicking here for more threat info.";
            if (LocalizationUtils.isJapanese())
            {
                toolTipText = (String)m_textTable["info_tips"];
            }

            toolTip1.SetToolTip(this.InfoIconLb, toolTipText);
        }

        /// <summary>
        /// The full hash is kept for the click dialog, and the label shows only the masked form.
        /// </summary>
        public void updateHashString(string newHash)
        {
            m_hashStr = newHash;

            string threadIdTxt = "ThreatID: ";
            if (LocalizationUtils.isJapanese())
            {
                threadIdTxt = (String)m_textTable["threatid"];
            }

            // show last 4 digits
            threadIdTxt += "***" + m_hashStr.GetLast(4);            
            CaptureUtils.UpdateControlText(threadIdTxt, this.HashLbl);
        }
        public string getHashStr()
        {
            return m_hashStr;
        }

        /// <summary>
        /// Same effect as updateCountNum. It redraws only when a path has already been set, so
        /// renumbering an empty row does not print a bare number.
        /// </summary>
        public void updateIntemCnt(int newCnt)
        {
            m_threatCnt = newCnt;

            if (m_fullPath.Count() > 0)
                setThreatPath(m_fullPath);
        }

        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish())
            {
                m_textTable = LocalizationUtils.ReadResource("ThreatItems");

            }
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(this.threatTypeLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.threatPathLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.threatTimeLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.threatIconLbl, m_catureStyle.threat_icon_color);
            CaptureUtils.updateControlForeColor(this.HashLbl, m_catureStyle.Dark_Text_Color);
            Color infoColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, agentGuiOptionLevel.Info);
            CaptureUtils.updateControlForeColor(this.InfoIconLb, infoColor);

        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        private void setTextFonts()
        {
            this.threatTypeLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font_Bold;
            this.threatPathLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.threatTimeLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.threatIconLbl.Font = m_catureStyle.Lg_threat_icon_font;
            this.HashLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            CaptureUtils.LoadSWChars("e922", this.threatIconLbl);

            this.InfoIconLb.Font = m_catureStyle.question_icon_font;
            CaptureUtils.LoadSWChars("f1b1", this.InfoIconLb);
        }

        public void setThreatTime(String time)
        {
            string threatIdTxt = "Identified " + time;
            if (LocalizationUtils.isJapanese())
            {
                threatIdTxt = (String)m_textTable["identified"] + time;
            }
            CaptureUtils.UpdateControlText(threatIdTxt, this.threatTimeLbl);
        }

        /// <summary>
        /// The count prefix counts toward the limit. For count 2 and a 70-character path, the text
        /// "2) " plus the path is 73 characters, which is over 65, so the label shows the first 31
        /// characters, then "...", then the last 31. Text of 65 characters or fewer is shown
        /// unchanged.
        /// </summary>
        public void setThreatPath(String path)
        {
            m_fullPath = path;
            string fullText = Convert.ToString(m_threatCnt) + ") " + path;
            if (fullText.Length > MAX_PATH_LEN)
                fullText = fullText.Substring(0, (MAX_PATH_LEN_HALF)) 
                    + "..." + fullText.Substring((fullText.Length - MAX_PATH_LEN_HALF), (MAX_PATH_LEN_HALF));
            CaptureUtils.UpdateControlText(fullText, this.threatPathLbl);
        }

        /// <summary>
        /// The icon color defaults to critical. Only the exact string "Suspicious process" gets the
        /// major color and keeps its own wording. Any other type becomes "Malicious process
        /// &lt;type in lower case&gt;", or in Japanese is mapped by its lower-cased value, with
        /// unknown values falling back to the detected text.
        /// </summary>
        public void setThreatType(String type)
        {
            m_type = type;
            Color typeColor = m_catureStyle.Icon_Field_Critical;
            String typeText = "";
            if (type == "Suspicious process")
            {
                if (LocalizationUtils.isJapanese())
                {
                    typeText = (String)m_textTable["susprocess"];

                }
                else
                {
                    typeText = type;
                }

                typeColor = m_catureStyle.Icon_Field_Major;
            }
            else
            {
                if (LocalizationUtils.isJapanese())
                {
                    switch (type.ToLower())
                    {
                        case "detected":
                            typeText = (String)m_textTable["mpdetected"];
                            break;

                        case "blocked":
                            typeText = (String)m_textTable["mpblocked"];
                            break;

                        case "quarantined":
                            typeText = (String)m_textTable["mpquarantined"];
                            break;

                        default:
                            typeText = (String)m_textTable["mpdetected"];
                            break;
                    }
                }
                else
                {
                    typeText = "Malicious process " + type.ToLower();
                }
            }
            // This comparison is case-sensitive, unlike the switch above, so only "Quarantined"
            // with this exact casing gets the inactive color.
            if (type == "Quarantined")
            {
                typeColor = m_catureStyle.Av_threat_not_active;
            }

            // This replaces the icon color set by setTextColors during construction.
            CaptureUtils.updateControlForeColor(this.threatIconLbl, typeColor);
            CaptureUtils.UpdateControlText(typeText, this.threatTypeLbl);
        }

        public void updateCountNum(int newCnt)
        {
            m_threatCnt = newCnt;

            if (m_fullPath.Count() > 0)
                setThreatPath(m_fullPath);
        }
        
        /// <summary>
        /// Redraws the path when the control first loads. If no path has been set yet, the label
        /// becomes just the number prefix, e.g. "1) ".
        /// </summary>
        private void ThreatItmFrm_Load(object sender, EventArgs e)
        {
            setThreatPath(m_fullPath);
        }

        /// <summary>
        /// The dialog title is the current type label text. The body lists the full path, the time
        /// label text and the whole hash rather than the masked form, and the icon copies the glyph
        /// and color currently on threatIconLbl.
        /// </summary>
        private void handleThreatItemClicked()
        {
            string msgTitle = threatTypeLbl.Text;
            string threadIdTxt = LocalizationUtils.isJapanese() ? (String)m_textTable["threatid"] : "ThreatID:";
            string text = m_fullPath + "\n" + threatTimeLbl.Text +  "\n" + threadIdTxt + " " + m_hashStr;

            ccMessageBox showMessageBox = new ccMessageBox();
            showMessageBox.setMsgText(text);
            showMessageBox.setTitleText(msgTitle);
            showMessageBox.setImageAsText(threatIconLbl.Text, threatIconLbl.ForeColor);
            showMessageBox.setButtons(false, false, false, true);
            if (LocalizationUtils.isJapanese())
            {
                showMessageBox.setBtnText("", "", "", (String)m_textTable["ok"]);
            }
            // Fixed size; the dialog runs modally and is disposed as soon as it closes.
            showMessageBox.Width = 596;
            showMessageBox.Height = 242;
            showMessageBox.ShowDialog();
            showMessageBox.Dispose();
        }

        private void ThreatItmFrm_Click(object sender, EventArgs e)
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
        /// The outer two-column table puts the 54-pixel icon in column 0 and a three-row table in
        /// column 1: the type goes in row 0, the path with the info icon in row 1, and the time
        /// with the hash in row 2. Click handlers are attached to the control, the two outer panels
        /// and every label, but not to tableLayoutPanel3 or tableLayoutPanel4.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.threatTypeLbl = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.threatTimeLbl = new Label();
            this.HashLbl = new Label();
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
            this.tableLayoutPanel1.Click += new EventHandler(this.ThreatItmFrm_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.threatTypeLbl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(54, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(471, 53);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel2.Click += new EventHandler(this.ThreatItmFrm_Click);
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
            this.threatTypeLbl.Click += new EventHandler(this.ThreatItmFrm_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.threatTimeLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.HashLbl, 1, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 36);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(471, 20);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // threatTimeLbl
            // 
            this.threatTimeLbl.AutoSize = true;
            this.threatTimeLbl.Dock = DockStyle.Fill;
            this.threatTimeLbl.Font = new Font("Nunito Light", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.threatTimeLbl.Location = new Point(5, 0);
            this.threatTimeLbl.Margin = new Padding(5, 0, 0, 0);
            this.threatTimeLbl.Name = "threatTimeLbl";
            this.threatTimeLbl.Size = new Size(17, 20);
            this.threatTimeLbl.TabIndex = 2;
            this.threatTimeLbl.Text = "...";
            this.threatTimeLbl.Click += new EventHandler(this.ThreatItmFrm_Click);
            // 
            // HashLbl
            // 
            this.HashLbl.AutoSize = true;
            this.HashLbl.Dock = DockStyle.Fill;
            this.HashLbl.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.HashLbl.Location = new Point(22, 0);
            this.HashLbl.Margin = new Padding(0);
            this.HashLbl.Name = "HashLbl";
            this.HashLbl.Size = new Size(449, 20);
            this.HashLbl.TabIndex = 3;
            this.HashLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.HashLbl.Click += new EventHandler(this.ThreatItmFrm_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel4.Controls.Add(this.InfoIconLb, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.threatPathLbl, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(0, 18);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(471, 18);
            this.tableLayoutPanel4.TabIndex = 4;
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
            this.InfoIconLb.Click += new EventHandler(this.ThreatItmFrm_Click);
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
            this.threatPathLbl.Click += new EventHandler(this.ThreatItmFrm_Click);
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
            this.threatIconLbl.Click += new EventHandler(this.ThreatItmFrm_Click);
            // 
            // ThreatItmFrm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(749999, 73);
            this.Name = "ThreatItmFrm";
            this.Size = new Size(525, 53);
            this.Load += new EventHandler(this.ThreatItmFrm_Load);
            this.Click += new EventHandler(this.ThreatItmFrm_Click);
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
