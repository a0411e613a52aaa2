/*
 * A WinForms user control that shows one threat entry as a fixed-size row: a large icon glyph on
 * the left, and on the right a verdict line, a numbered path line with an info glyph, and a line
 * with the update time and a masked threat ID. The constructor builds the layout and then applies
 * the background, the localized text table, colors, fonts, glyphs and the tooltip. Callers fill
 * the row through setThreatID, setATPItemPath, setATPItemTime, setATPItemType and
 * updateItemNumber. Clicking most parts of the row opens a modal box with the full path, the time
 * text and the full threat ID, titled with the last verdict text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    public class ATPItem : UserControl
    {
        #region Constructors
        public ATPItem()
        {
            this.InitializeComponent();
            this.paintBackgrounds();
            // This must run before addToolTip, which reads m_textTable when the UI is Japanese;
            // for English the table stays null.
            this.InitTextTable();
            this.setTextColors();
            this.setTextFonts();
            this.addToolTip();
        }
        #endregion

        #region Methods
        private void addToolTip()
        {
            // InitializeComponent never assigns components, so this container is created here, and
            // Dispose releases the tooltip through it.
            this.components = new Container();
            var toolTip1 = new ToolTip(this.components);
            toolTip1.AutoPopDelay = Int32.MaxValue;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            var tip = "Clicking here for more threat info.";
            if (LocalizationUtils.isJapanese())
            {
                // Only Japanese uses the table text; other non-English languages load the table
                // but keep the English tip.
                tip = (string)m_textTable["info_tips"];
            }
            toolTip1.SetToolTip(InfoIconLb, tip);
        }
        #endregion

        #region Events
        public void setThreatID(string threatID)
        {
            this.m_threatID = threatID;
            // The label shows only the GetLast(4) form, while m_threatID keeps the full ID for the
            // click dialog.
            CaptureUtils.UpdateControlText("ThreatID: ***" + this.m_threatID.GetLast(4), this.HashLbl);
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish())
            {
                this.m_textTable = LocalizationUtils.ReadResource("ThreatItems");
            }
        }
        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(this.atpVerdictLbl, this.m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.atpPathLbl, this.m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.atpTimeLbl, this.m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.atpIconLbl, this.m_catureStyle.threat_icon_color);
            CaptureUtils.updateControlForeColor(this.HashLbl, this.m_catureStyle.Dark_Text_Color);

            var color = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, agentGuiOptionLevel.Info);
            CaptureUtils.updateControlForeColor(this.InfoIconLb, color);

        }
        private void setTextFonts()
        {
            this.atpVerdictLbl.Font = this.m_catureStyle.Agent_Gui_Table_Item_Text_Font_Bold;
            this.atpPathLbl.Font = this.m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.atpTimeLbl.Font = this.m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.HashLbl.Font = this.m_catureStyle.Agent_Gui_Table_Item_Text_Font;

            this.atpIconLbl.Font = this.m_catureStyle.Lg_threat_icon_font;
            this.InfoIconLb.Font = this.m_catureStyle.question_icon_font;
            CaptureUtils.LoadSWChars("f1ad", this.atpIconLbl);
            CaptureUtils.LoadSWChars("f1b1", this.InfoIconLb);
        }
        public void setATPItemTime(string time)
        {
            CaptureUtils.UpdateControlText("Last Updated: " + time, this.atpTimeLbl);
        }

        public void setATPItemPath(string path)
        {
            // The raw path is stored before numbering, so updateItemNumber can rebuild the label
            // and the dialog shows the unprefixed, unshortened path.
            this.m_fullPath = path;
            path = Convert.ToString(this.m_itemNum) + ") " + path;
            // Example: item 3 with a 70-character path gives "3) " plus the path, 73 characters;
            // that exceeds 65, so the label gets the first 31, "..." and the last 31, 65
            // characters in all.
            if (path.Length > MAX_PATH_LEN)
            {
                path = path.Substring(0, MAX_PATH_LEN_HALF) + "..." + path.Substring(path.Length - MAX_PATH_LEN_HALF, MAX_PATH_LEN_HALF);
            }
            CaptureUtils.UpdateControlText(path, this.atpPathLbl);
        }

        public void updateItemNumber(int itemNum)
        {
            m_itemNum = itemNum;
            // An empty stored path means no path has been set yet, so the label is left alone and
            // the number is applied by the next setATPItemPath call.
            if (m_fullPath.Length > 0)
            {
                setATPItemPath(m_fullPath);
            }
        }

        public void setATPItemType(string type)
        {
            this.m_type = type;
            string text = "";
            // The two upload types are reworded for display; any other type is shown verbatim.
            if (type == "Threat Hash uploaded")
            {
                text = "Malicious process hash uploaded";
            }
            else if (type == "Threat File uploaded")
            {
                text = "Malicious process file uploaded";
            }
            else
            {
                text = type;
            }
            // Analyzing and uploading entries get the active threat color, non-malicious ones the
            // normal color, and every other type the not-active color.
            Color iconColor = this.m_catureStyle.Av_threat_not_active;
            if (type == "Analyzing suspicious file" || text == "Uploading suspicious file")
            {
                iconColor = this.m_catureStyle.threat_icon_color;
            }
            else if (type == "Non Malicious file")
            {
                iconColor = this.m_catureStyle.Icon_Field_Normal;
            }
            this.updateIconColor(iconColor);
            // The displayed wording, not the raw type, becomes the dialog title on click.
            this.m_action = text;
            CaptureUtils.UpdateControlText(text, this.atpVerdictLbl);
            CaptureUtils.updateControl(this);
        }

        private void updateIconColor(Color newColor)
        {
            CaptureUtils.updateControlForeColor(this.atpIconLbl, newColor);
        }

        private void ATPItem_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }

        private void tableLayoutPanel1_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }

        private void tableLayoutPanel2_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }

        private void atpIconLbl_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }

        private void handleATPItemClicked()
        {
            string item = (LocalizationUtils.isJapanese()) ? (string)m_textTable["threatid"] : "ThreatID:";
            // The time part is the label's current text, so it already carries the "Last Updated:
            // " prefix.
            var info = this.m_fullPath + "\n" + this.atpTimeLbl.Text + "\n" + item + " " + this.m_threatID;
            ccMessageBox ccMessageBox = new ccMessageBox();
            ccMessageBox.setMsgText(info);
            ccMessageBox.setTitleText(this.m_action);
            // The dialog icon copies the row's glyph and its current color, as chosen by
            // setATPItemType.
            ccMessageBox.setImageAsText(this.atpIconLbl.Text, this.atpIconLbl.ForeColor);
            ccMessageBox.setButtons(false, false, false, true);
            ccMessageBox.Width = 596;
            ccMessageBox.Height = 242;
            // ShowDialog blocks until the box closes; a form shown modally is not disposed on
            // close, hence the explicit Dispose.
            ccMessageBox.ShowDialog();
            ccMessageBox.Dispose();
        }

        private void atpVerdictLbl_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }

        private void atpPathLbl_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }

        private void atpTimeLbl_Click(object sender, EventArgs e)
        {
            this.handleATPItemClicked();
        }
        #endregion

        #region UI_Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: tableLayoutPanel1 puts the 50x50 icon in column 0 and tableLayoutPanel2 in
        /// column 1, which stacks the verdict (row 0), tableLayoutPanel4 with the path and the
        /// 26-pixel info glyph (row 1), and tableLayoutPanel3 with the time and the right-docked
        /// hash label (row 2). setTextFonts later replaces the fonts set here. tableLayoutPanel3
        /// and tableLayoutPanel4 get no Click handler, so clicks on their bare areas open nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.atpVerdictLbl = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.HashLbl = new Label();
            this.atpTimeLbl = new Label();
            tableLayoutPanel4 = new TableLayoutPanel();
            atpPathLbl = new Label();
            InfoIconLb = new Label();
            this.atpIconLbl = new Label();

            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();

            this.SuspendLayout();
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.atpIconLbl, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.MaximumSize = new Size(749999, 73);

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(525, 53);
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.Click += new EventHandler(this.tableLayoutPanel1_Click);

            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.atpVerdictLbl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(50, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel2.Size = new Size(475, 53);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel2.Click += new EventHandler(this.tableLayoutPanel2_Click);

            this.atpVerdictLbl.AutoSize = true;
            this.atpVerdictLbl.Dock = DockStyle.Fill;
            this.atpVerdictLbl.Font = new Font("Nunito", 13.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);

            this.atpVerdictLbl.Location = new Point(5, 0);
            this.atpVerdictLbl.Margin = new Padding(5, 0, 0, 0);
            this.atpVerdictLbl.Name = "atpVerdictLbl";
            this.atpVerdictLbl.Size = new Size(470, 19);
            this.atpVerdictLbl.TabIndex = 0;
            this.atpVerdictLbl.Text = ".";
            this.atpVerdictLbl.Click += new EventHandler(this.atpVerdictLbl_Click);

            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.HashLbl, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.atpTimeLbl, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 37);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel3.Size = new Size(475, 16);
            this.tableLayoutPanel3.TabIndex = 2;

            this.HashLbl.AutoSize = true;
            this.HashLbl.Dock = DockStyle.Right;
            this.HashLbl.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.HashLbl.Location = new Point(475, 0);
            this.HashLbl.Margin = new Padding(0);
            this.HashLbl.Name = "HashLbl";
            this.HashLbl.Size = new Size(0, 16);
            this.HashLbl.TabIndex = 0;
            this.HashLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.HashLbl.Click += new EventHandler(this.ATPItem_Click);

            this.atpTimeLbl.AutoSize = true;
            this.atpTimeLbl.Dock = DockStyle.Fill;
            this.atpTimeLbl.Location = new Point(5, 0);
            this.atpTimeLbl.Margin = new Padding(5, 0, 0, 0);
            this.atpTimeLbl.Name = "atpTimeLbl";
            this.atpTimeLbl.Size = new Size(16, 16);
            this.atpTimeLbl.TabIndex = 2;
            this.atpTimeLbl.Text = "...";
            this.atpTimeLbl.Click += new EventHandler(this.atpTimeLbl_Click);

            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26f));
            tableLayoutPanel4.Controls.Add(atpPathLbl, 0, 0);
            tableLayoutPanel4.Controls.Add(InfoIconLb, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(0, 19);
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel4.Size = new Size(475, 18);
            tableLayoutPanel4.TabIndex = 3;

            atpPathLbl.AutoSize = true;
            atpPathLbl.Dock = DockStyle.Fill;
            atpPathLbl.Font = new Font("Nunito Light", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            atpPathLbl.Location = new Point(5, 0);
            atpPathLbl.Margin = new Padding(5, 0, 0, 0);
            atpPathLbl.Name = "atpPathLbl";
            atpPathLbl.Size = new Size(444, 18);
            atpPathLbl.TabIndex = 1;
            atpPathLbl.Text = "Tets";
            atpPathLbl.Click += new EventHandler(this.atpPathLbl_Click);

            InfoIconLb.AutoSize = true;
            InfoIconLb.Dock = DockStyle.Fill;
            InfoIconLb.Font = new Font("PritaVioIconFont", 12);
            InfoIconLb.Location = new Point(449, 0);
            InfoIconLb.Margin = new Padding(0);
            InfoIconLb.MaximumSize = new Size(26, 16);
            InfoIconLb.MinimumSize = new Size(26, 16);
            InfoIconLb.Name = "InfoIconLb";
            InfoIconLb.Padding = new Padding(0, 0, 5, 0);
            InfoIconLb.Size = new Size(26, 16);
            InfoIconLb.TabIndex = 2;
            InfoIconLb.Text = "\uF1B1";
            InfoIconLb.Click += new EventHandler(this.ATPItem_Click);

            this.atpIconLbl.AutoSize = true;
            this.atpIconLbl.Dock = DockStyle.Fill;
            this.atpIconLbl.Font = new Font("PritaVioIconFont", 40f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.atpIconLbl.ForeColor = Color.FromArgb(204, 0, 0);
            this.atpIconLbl.Location = new Point(0, 0);
            this.atpIconLbl.Margin = new Padding(0);
            this.atpIconLbl.MaximumSize = new Size(50, 50);
            this.atpIconLbl.MinimumSize = new Size(50, 50);
            this.atpIconLbl.Name = "atpIconLbl";
            this.atpIconLbl.Size = new Size(50, 50);
            this.atpIconLbl.TabIndex = 2;
            this.atpIconLbl.Text = "\uF1AD";
            this.atpIconLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.atpIconLbl.Click += new EventHandler(this.atpIconLbl_Click);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(525, 53);
            this.Name = "ATPItem";
            this.Size = new Size(525, 53);
            this.Click += new EventHandler(this.ATPItem_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Fields
        /// <summary>
        /// Shared style instance that supplies every color and font this row applies.
        /// </summary>
        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        private string m_fullPath = "";
        /// <summary>
        /// Stays -1 until updateItemNumber runs, so a path set earlier is shown with a "-1) "
        /// prefix.
        /// </summary>
        private int m_itemNum = -1;
        private const int MAX_PATH_LEN = 65;
        /// <summary>
        /// 31 + 3 for "..." + 31 equals MAX_PATH_LEN, so a shortened label is exactly 65
        /// characters.
        /// </summary>
        private const int MAX_PATH_LEN_HALF = 31;
        private string m_threatID;
        private string m_type;
        private string m_action;
        /// <summary>
        /// Holds localized strings keyed by name; it is null whenever the UI is English.
        /// </summary>
        private Hashtable m_textTable;
        #region Designer Fields
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label atpVerdictLbl;
        private Label atpPathLbl;
        private Label atpTimeLbl;
        private Label atpIconLbl;
        private TableLayoutPanel tableLayoutPanel3;
        private Label HashLbl;
        private TableLayoutPanel tableLayoutPanel4;
        private Label InfoIconLb;

        #endregion
        #endregion
    }
}
