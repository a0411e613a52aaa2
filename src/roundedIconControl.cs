using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObmeRen
{
    /// <summary>
    /// Round logo badge that sits on the dashboard header, across the line between the white top
    /// row and the coloured status band. The ring is painted in BorderColor, which the header
    /// sets to the colour of the current status level.
    /// </summary>
    public class roundedIconControl : UserControl
    {
        // Ring thickness, the same as the arc DashboardHeaderStatus draws around its logo label.
        private const int RING_WIDTH = 5;

        private Color m_borderColor = CaptureClientStyle.Instance.Icon_Field_Normal;
        // Loaded once; every read of the resource property builds a new bitmap.
        private Image m_logoImage = null;

        private IContainer components = null;

        public roundedIconControl()
        {
            InitializeComponent();
            m_logoImage = Properties.Resources.Icon_64x64;
            updateRegion();
        }

        /// <summary>
        /// Colour of the ring. The header may set it from a worker thread, so the repaint is
        /// queued through CaptureUtils.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public Color BorderColor
        {
            get
            {
                return m_borderColor;
            }
            set
            {
                m_borderColor = value;
                CaptureUtils.updateControl(this);
            }
        }

        /// <summary>
        /// Clips the control to its circle, so the corners show whatever lies behind it.
        /// </summary>
        private void updateRegion()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, this.Width, this.Height);
            this.Region = new Region(path);
        }

        private void roundedIconControl_Resize(object sender, EventArgs e)
        {
            updateRegion();
            this.Invalidate();
        }

        private void roundedIconControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The pen is centred on the ellipse outline, so the ring is inset by half its width
            // to keep it inside the clipped circle.
            Rectangle ring = new Rectangle(RING_WIDTH / 2, RING_WIDTH / 2,
                this.Width - RING_WIDTH - 1, this.Height - RING_WIDTH - 1);

            using (SolidBrush fill = new SolidBrush(Color.White))
            {
                g.FillEllipse(fill, ring);
            }

            // The logo takes about two thirds of the inner circle, centred.
            int logoSide = (Math.Min(this.Width, this.Height) - 2 * RING_WIDTH) * 2 / 3;
            if (logoSide > 0)
            {
                Rectangle logo = new Rectangle((this.Width - logoSide) / 2, (this.Height - logoSide) / 2, logoSide, logoSide);
                g.DrawImage(m_logoImage, logo);
            }

            using (Pen ringPen = new Pen(m_borderColor, RING_WIDTH))
            {
                g.DrawEllipse(ringPen, ring);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_logoImage != null))
            {
                m_logoImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // roundedIconControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "roundedIconControl";
            this.Size = new Size(85, 85);
            this.Paint += new PaintEventHandler(this.roundedIconControl_Paint);
            this.Resize += new EventHandler(this.roundedIconControl_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
