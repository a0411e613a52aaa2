using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    /// <summary>
    /// Flat push button used on every screen. The caption is drawn by a child label in its own
    /// colours, so the ForeColor the designers set on the button (Transparent) is never used.
    /// A click on the button or its caption raises ccBtnEvent with the button as sender.
    /// </summary>
    public class CaptureClientBtn : UserControl
    {
        // Accent colour shared with the orange section lines of the screens.
        private static readonly Color BUTTON_BACK_COLOR = Color.FromArgb(249, 120, 26);

        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        /// <summary>
        /// The caption as last set. The label may still show the previous text while a change
        /// from a worker thread is queued, so the getter reads this field and not the label.
        /// </summary>
        private string m_buttonText = "";

        private IContainer components = null;
        private Label btnLbl;

        public delegate void ccBtnClickedDel(object sender, EventArgs e);
        public event ccBtnClickedDel ccBtnEvent;

        public CaptureClientBtn()
        {
            // Must run first; every step below touches the label it creates.
            InitializeComponent();

            paintBackgrounds();
            setTextColors();
            setTextFonts();
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public string buttonText
        {
            get
            {
                return m_buttonText;
            }
            set
            {
                m_buttonText = value;
                CaptureUtils.UpdateControlText(value, this.btnLbl);
            }
        }

        /// <summary>
        /// Used by the screens' localisation pass; a missing text-table entry (null) gives an
        /// empty caption.
        /// </summary>
        public void setBtnText(string text)
        {
            buttonText = (text == null) ? "" : text;
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this.btnLbl, BUTTON_BACK_COLOR);
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(this.btnLbl, Color.White);
        }

        private void setTextFonts()
        {
            this.btnLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
        }

        /// <summary>
        /// With no subscribers the click is dropped.
        /// </summary>
        private void handleClicked(EventArgs e)
        {
            if (ccBtnEvent != null)
            {
                ccBtnEvent(this, e);
            }
        }

        /// <summary>
        /// The label fills the whole button, and both forward to the same event.
        /// </summary>
        private void CaptureClientBtn_Click(object sender, EventArgs e)
        {
            handleClicked(e);
        }

        private void btnLbl_Click(object sender, EventArgs e)
        {
            handleClicked(e);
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

        private void InitializeComponent()
        {
            this.btnLbl = new Label();
            this.SuspendLayout();
            // 
            // btnLbl
            // 
            this.btnLbl.BackColor = Color.FromArgb(249, 120, 26);
            this.btnLbl.Cursor = Cursors.Hand;
            this.btnLbl.Dock = DockStyle.Fill;
            this.btnLbl.Font = new Font("Nunito", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.btnLbl.ForeColor = Color.White;
            this.btnLbl.Location = new Point(0, 0);
            this.btnLbl.Margin = new Padding(0);
            this.btnLbl.Name = "btnLbl";
            this.btnLbl.Size = new Size(140, 33);
            this.btnLbl.TabIndex = 0;
            this.btnLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.btnLbl.Click += new EventHandler(this.btnLbl_Click);
            // 
            // CaptureClientBtn
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.btnLbl);
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "CaptureClientBtn";
            this.Size = new Size(140, 33);
            this.Click += new EventHandler(this.CaptureClientBtn_Click);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
