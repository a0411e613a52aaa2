/*
 * A settings panel lets the user open the GUI log file, or send an archive-logs event after
 * confirming in a Yes/No dialog. The constructor builds the designer layout, loads a localized
 * string table only when the UI is not English, and applies shared style fonts and colors. Then it
 * swaps in localized texts. Lookups use lowercase control names or fixed keys as hashtable keys.
 * The same isEnglish check guards every read of the table, so it may stay null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    public class GuiAgentLogs : UserControl
    {
        /// <summary>
        /// Holds localized strings keyed by lowercase control names or fixed keys such as
        /// "openfailed". It is null in English, so each read sits behind the same isEnglish check.
        /// </summary>
        Hashtable m_textTable;
        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;

        CaptureUtils utils = new CaptureUtils();

        public GuiAgentLogs()
        {
            InitializeComponent();
            // This must run before setText, which indexes m_textTable for the two buttons.
            InitTextTable();
            setTextColors();
            setTextFonts();
            setText();
        }

        private void setTextFonts()
        {
            sectionLbl.Font = m_catureStyle.Section_header_Font;
            viewLopDesTxt.Font = archiveLogsDescTxt.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
        }

        void setTextColors()
        {
            CaptureUtils.updateControlForeColor(viewLopDesTxt, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(archiveLogsDescTxt, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(sectionLbl, m_catureStyle.Dark_Text_Color);
        }

        void InitTextTable()
        {
            // When the UI is English, nothing is loaded and the designer texts stay in place.
            if (LocalizationUtils.isEnglish() == false)
                m_textTable = LocalizationUtils.ReadResource(Name);
        }

        private void setText()
        {
            if (LocalizationUtils.isEnglish() == false)
            {
                // Labels get their text through control.Text. The custom buttons use setBtnText
                // instead, keyed by their field names in lowercase, for example "viewlogsbtn".
                updateControlNames(this);
                string name = nameof(viewLogsBtn);
                viewLogsBtn.setBtnText((string)m_textTable[name.ToLower()]);
                name = nameof(archiveLogsBtn);
                archiveLogsBtn.setBtnText((string)m_textTable[name.ToLower()]);
            }
        }

        private static void updateControlNames(GuiAgentLogs form)
        {
            // The resource is read again by the control's Name, "GuiAgentLogs", instead of reusing
            // m_textTable.
            Hashtable textTable = LocalizationUtils.ReadResource(form.Name);
            Control.ControlCollection controls = form.Controls;
            try
            {
                foreach (Control control in controls)
                {
                    // Only direct children are walked. Anything inside a TableLayoutPanel goes to
                    // GetSubControls with the same table, and every label here sits in
                    // tableLayoutPanel3.
                    if (control.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(control.Controls, textTable);
                    }
                    if (textTable.Contains(control.Name.ToLower()))
                    {
                        control.Text = (string)textTable[control.Name.ToLower()];
                    }
                }
                if (textTable.Contains(form.Name.ToLower()))
                {
                    form.Text = (string)textTable[form.Name.ToLower()];
                }
            }
            catch (Exception e)
            {
                // A failure while renaming is only written to the console, so any control not
                // reached keeps its current text.
                Console.WriteLine(e.ToString());
            }
        }

        void paintBackgrounds()
        {
            BackColor = m_catureStyle.Base_Color_Light;
        }

        public delegate void UpdateLogDelegate();

        public void handleArchiveLogs()
        {
            // The panel only posts the archive event; nothing here touches the log files directly.
            CaptureUtils.sendEvent("com.pritavio.CaptureClient.archiveLogs");
        }

        public void viewLogs()
        {
            string gui_log_file = CaptureUtils.getGuiLogFile();
            if (System.IO.File.Exists(gui_log_file))
            {
                CaptureUtils.useShellExecuteWrapper("open", gui_log_file);
            }
            else
            {
                // A temporary form is set topmost and owns the message box so the error appears
                // above other windows. It is disposed once the box closes.
                Form f = new Form();
                CaptureUtils.setFormTop(f.Handle);
                string msgStr = "Failed to open capture client logs.\nVerify that the logs are present at";
                if (LocalizationUtils.isEnglish() == false)
                    msgStr = (string)m_textTable["openfailed"];
                // The quoted path is appended to the localized text as well as the English one.
                msgStr = msgStr + " '" + gui_log_file + "'";
                _ = MessageBox.Show(f, msgStr, "PritaVio Capture Client", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x00002000);
                f.Dispose();
            }
        }

        private void viewLogsBtn_ccBtnEvent(object sender, EventArgs e)
        {
            viewLogs();
        }

        private void archiveLogsBtn_ccBtnEvent(object sender, EventArgs e)
        {
            string confirmContent = "Are you sure? This will archive all log files that have\r\nbeen saved. This cannot be undone.";
            string confirmTitle = @"Archive Logs Confirmation";
            if (LocalizationUtils.isEnglish() == false)
            {
                confirmContent = (string)m_textTable["confirmcontent"];
                confirmTitle = (string)m_textTable["confirmtitle"];
            }
            ccMessageBox customMessageBox = new ccMessageBox();
            customMessageBox.setMsgText(confirmContent);
            customMessageBox.setTitleText(confirmTitle);
            customMessageBox.setImageAsImage(Properties.Resources.Icon_64x64);
            customMessageBox.setButtons(true, true, false, false);
            if (LocalizationUtils.isEnglish() == false)
                customMessageBox.setBtnText((string)m_textTable["yes"], (string)m_textTable["no"], "", "");
            customMessageBox.ShowDialog();
            customMessageBox.Dispose();

            // ShowDialog blocks until the user chooses, and only a Yes result goes on to send the
            // archive event.
            if (customMessageBox.getMsgResult() != DialogResult.Yes)
                return;

            handleArchiveLogs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        #region Component Designer generated code

        private Label viewLopDesTxt;
        private TableLayoutPanel tableLayoutPanel3;
        private CaptureClientBtn viewLogsBtn;
        private Panel topLinePnl;
        private Label sectionLbl;
        private Label archiveLogsDescTxt;
        private CaptureClientBtn archiveLogsBtn;

        /// <summary>
        /// The designer layout is a one-column, six-row table: top rule, section title, view-logs
        /// text and button, then archive text and button. The constructor overwrites the label
        /// fonts and colors set here through setTextFonts and setTextColors.
        /// </summary>
        private void InitializeComponent()
        {
            viewLopDesTxt = new System.Windows.Forms.Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            topLinePnl = new Panel();
            sectionLbl = new Label();
            viewLogsBtn = new CaptureClientBtn();
            archiveLogsDescTxt = new Label();
            archiveLogsBtn = new CaptureClientBtn();

            tableLayoutPanel3.SuspendLayout();

            this.SuspendLayout();

            viewLopDesTxt.AutoSize = true;
            viewLopDesTxt.Dock = DockStyle.Fill;
            viewLopDesTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            viewLopDesTxt.ForeColor = System.Drawing.Color.Black;
            viewLopDesTxt.Location = new System.Drawing.Point(23, 90);
            viewLopDesTxt.Margin = new Padding(0, 40, 0, 0);
            viewLopDesTxt.Name = "viewLopDesTxt";
            viewLopDesTxt.Size = new System.Drawing.Size(621, 26);
            viewLopDesTxt.TabIndex = 5;
            viewLopDesTxt.Text = "Open the Capture Client log file to view diagnostic messages.\r\nThis can be helpful for investigating any issues.";
            //
            // viewLogsBtn
            //
            viewLogsBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            viewLogsBtn.BackColor = Color.Transparent;
            viewLogsBtn.buttonText = "View Logs";
            viewLogsBtn.Dock = DockStyle.Fill;
            viewLogsBtn.ForeColor = Color.Transparent;
            viewLogsBtn.Location = new Point(23, 156);
            viewLogsBtn.Margin = new Padding(0, 40, 0, 0);
            viewLogsBtn.MaximumSize = new Size(150, 40);
            viewLogsBtn.MinimumSize = new Size(150, 40);
            viewLogsBtn.Name = "viewLogsBtn";
            viewLogsBtn.Size = new Size(150, 40);
            viewLogsBtn.TabIndex = 6;
            viewLogsBtn.ccBtnEvent += viewLogsBtn_ccBtnEvent;

            this.tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.viewLopDesTxt, 0, 2);
            tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            tableLayoutPanel3.Controls.Add(this.sectionLbl, 0, 1);
            tableLayoutPanel3.Controls.Add(this.viewLogsBtn, 0, 3);
            tableLayoutPanel3.Controls.Add(archiveLogsDescTxt, 0, 4);
            tableLayoutPanel3.Controls.Add(this.archiveLogsBtn, 0, 5);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 1);
            tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new Padding(23);
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(667, 559);
            this.tableLayoutPanel3.TabIndex = 7;

            //
            // topLinePnl
            //
            topLinePnl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            topLinePnl.BackColor = Color.FromArgb(249, 120, 26);
            topLinePnl.Location = new Point(23, 23);
            topLinePnl.Margin = new Padding(0, 0, 5, 0);
            topLinePnl.MaximumSize = new Size(9999999, 1);
            topLinePnl.MinimumSize = new Size(0, 1);
            topLinePnl.Name = "topLinePnl";
            topLinePnl.Size = new Size(616, 1);
            topLinePnl.TabIndex = 0;
            //
            // sectionLbl
            //
            sectionLbl.AutoSize = true;
            sectionLbl.Font = new Font("Microsoft Sans Serif", 16.8f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            sectionLbl.ForeColor = Color.Black;
            sectionLbl.Location = new Point(23, 30);
            sectionLbl.Margin = new Padding(0, 6, 0, 0);
            sectionLbl.Name = "sectionLbl";
            sectionLbl.Size = new Size(56, 20);
            sectionLbl.TabIndex = 3;
            sectionLbl.Text = "LOGS";
            //
            // archiveLogsDescTxt
            //
            archiveLogsDescTxt.AutoSize = true;
            archiveLogsDescTxt.Dock = DockStyle.Fill;
            archiveLogsDescTxt.Location = new System.Drawing.Point(23, 236);
            archiveLogsDescTxt.Margin = new Padding(0, 40, 0, 0);
            archiveLogsDescTxt.Name = "archiveLogsDescTxt";
            archiveLogsDescTxt.Size = new System.Drawing.Size(621, 39);
            archiveLogsDescTxt.TabIndex = 7;
            archiveLogsDescTxt.Text = "Archive the device logs to the console.  In addition device logs\r\nwill be cleared. This cannot be undone\r\n\r\n";

            //
            // archiveLogsBtn
            //
            archiveLogsBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            archiveLogsBtn.BackColor = Color.Transparent;
            archiveLogsBtn.buttonText = "Archive logs";
            archiveLogsBtn.Dock = DockStyle.Fill;
            archiveLogsBtn.ForeColor = Color.Transparent;
            archiveLogsBtn.Location = new Point(23, 315);
            archiveLogsBtn.Margin = new Padding(0, 40, 0, 0);
            archiveLogsBtn.MaximumSize = new Size(150, 40);
            archiveLogsBtn.MinimumSize = new Size(150, 40);
            archiveLogsBtn.Name = "archiveLogsBtn";
            archiveLogsBtn.Size = new Size(150, 40);
            archiveLogsBtn.TabIndex = 8;
            archiveLogsBtn.ccBtnEvent += archiveLogsBtn_ccBtnEvent;

            AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "GuiAgentLogs";
            this.Padding = new Padding(6, 1, 0, 0);
            this.Size = new System.Drawing.Size(673, 560);

            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();

            this.ResumeLayout(false);

        }
        #endregion


    }
}
