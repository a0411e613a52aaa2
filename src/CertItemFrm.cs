/*
 * Builds one fixed-height certificate row. The constructor lays out an icon beside three stacked
 * labels, then applies a white background and the shared style's text colour and fonts. Callers
 * fill the labels through the setters and pick the icon size with updateCertImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    /// <summary>
    /// One certificate row of the trusted-certificates screen: an icon, the certificate name, its
    /// type and its expiry. TrustedCertFrm docks it to Fill in an AutoSize row, so the row takes
    /// this control's height; its maximum keeps it so where Mono gives the last row the list's
    /// spare height.
    /// </summary>
    public class CertItemFrm : UserControl
    {
        // Side of the icon shown for certificates that are not self-signed.
        private const int ISSUED_CERT_ICON_SIDE = 32;

        /// <summary>
        /// Shared style instance whose colours and fonts are applied after the designer layout, so
        /// they take precedence over the designer values.
        /// </summary>
        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label certIconLbl;
        private Label certNameLbl;
        private Label certTypeLbl;
        private Label expireLbl;

        public CertItemFrm()
        {
            InitializeComponent();

            // These steps must follow InitializeComponent, because they write to labels that it
            // creates.
            paintBackgrounds();
            setTextColors();
            setTextFonts();
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(this.certNameLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.certTypeLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.expireLbl, m_catureStyle.Dark_Text_Color);
        }

        private void setTextFonts()
        {
            // Replaces the Nunito fonts assigned in InitializeComponent with the style's fonts.
            this.certNameLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            this.certTypeLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
            this.expireLbl.Font = m_catureStyle.Agent_Gui_Table_Item_Text_Font;
        }

        public void setCertName(string name)
        {
            // The labels use AutoEllipsis, so a name wider than the text column ends in an
            // ellipsis instead of wrapping.
            CaptureUtils.UpdateControlText(name, this.certNameLbl);
        }

        /// <summary>
        /// Takes the ready text, e.g. "Expires 12:00:00 AM Jan 01, 2030".
        /// </summary>
        public void setExpireLbl(string expireText)
        {
            CaptureUtils.UpdateControlText(expireText, this.expireLbl);
        }

        /// <summary>
        /// Takes the ready text, e.g. "Root certificate authority" or "Issued by &lt;CN&gt;".
        /// </summary>
        public void setCertTypeLbl(string certType)
        {
            CaptureUtils.UpdateControlText(certType, this.certTypeLbl);
        }

        /// <summary>
        /// Self-signed (root) certificates get the full-size certificate icon; all others get a
        /// smaller copy, so roots stand out in the list.
        /// </summary>
        public void updateCertImage(bool selfSigned)
        {
            // Self-signed certificates keep this 64x64 resource unchanged.
            Image certImage = Properties.Resources.SSLCerts_64x64;
            if (!selfSigned)
            {
                Image fullImage = certImage;
                // Scales the image to a new 32x32 bitmap, which the 64x48 label centres through
                // MiddleCenter; the 64x64 source is disposed right after, so only the copy reaches
                // the label.
                certImage = new Bitmap(fullImage, new Size(ISSUED_CERT_ICON_SIDE, ISSUED_CERT_ICON_SIDE));
                fullImage.Dispose();
            }
            CaptureUtils.updateLblImage(this.certIconLbl, certImage);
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
        /// The heights add up to the fixed 70 px: the icon is 11 + 48 + 11, and the text table is 4
        /// + 62 + 4, split into three rows of about 20, 20 and 22 px.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.certIconLbl = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.certNameLbl = new Label();
            this.certTypeLbl = new Label();
            this.expireLbl = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.certIconLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(653, 70);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // certIconLbl
            // 
            this.certIconLbl.BackColor = Color.Transparent;
            this.certIconLbl.Dock = DockStyle.Fill;
            this.certIconLbl.Image = global::ObmeRen.Properties.Resources.SSLCerts_64x64;
            this.certIconLbl.ImageAlign = ContentAlignment.MiddleCenter;
            this.certIconLbl.Location = new Point(0, 11);
            this.certIconLbl.Margin = new Padding(0, 11, 0, 11);
            this.certIconLbl.MaximumSize = new Size(64, 48);
            this.certIconLbl.MinimumSize = new Size(64, 48);
            this.certIconLbl.Name = "certIconLbl";
            this.certIconLbl.Size = new Size(64, 48);
            this.certIconLbl.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.certNameLbl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.certTypeLbl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.expireLbl, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(76, 4);
            this.tableLayoutPanel2.Margin = new Padding(12, 4, 0, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.34F));
            this.tableLayoutPanel2.Size = new Size(577, 62);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // certNameLbl
            // 
            this.certNameLbl.AutoEllipsis = true;
            this.certNameLbl.Dock = DockStyle.Fill;
            this.certNameLbl.Font = new Font("Nunito", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.certNameLbl.Location = new Point(0, 0);
            this.certNameLbl.Margin = new Padding(0);
            this.certNameLbl.Name = "certNameLbl";
            this.certNameLbl.Size = new Size(577, 20);
            this.certNameLbl.TabIndex = 0;
            this.certNameLbl.Text = ".";
            this.certNameLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // certTypeLbl
            // 
            this.certTypeLbl.AutoEllipsis = true;
            this.certTypeLbl.Dock = DockStyle.Fill;
            this.certTypeLbl.Font = new Font("Nunito Light", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.certTypeLbl.Location = new Point(0, 20);
            this.certTypeLbl.Margin = new Padding(0);
            this.certTypeLbl.Name = "certTypeLbl";
            this.certTypeLbl.Size = new Size(577, 20);
            this.certTypeLbl.TabIndex = 1;
            this.certTypeLbl.Text = "..";
            this.certTypeLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // expireLbl
            // 
            this.expireLbl.AutoEllipsis = true;
            this.expireLbl.Dock = DockStyle.Fill;
            this.expireLbl.Font = new Font("Nunito Light", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.expireLbl.Location = new Point(0, 40);
            this.expireLbl.Margin = new Padding(0);
            this.expireLbl.Name = "expireLbl";
            this.expireLbl.Size = new Size(577, 22);
            this.expireLbl.TabIndex = 2;
            this.expireLbl.Text = "...";
            this.expireLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CertItemFrm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0, 0, 0, 10);
            this.MinimumSize = new Size(0, 70);
            this.MaximumSize = new Size(0, 70);
            this.Name = "CertItemFrm";
            this.Size = new Size(653, 70);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
