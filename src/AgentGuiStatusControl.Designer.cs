namespace ObmeRen
{
    partial class AgentGuiStatusControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.SectionHeaderPnl = new System.Windows.Forms.TableLayoutPanel();
            this.SectionHeaderLbl = new System.Windows.Forms.Label();
            this.SectionHeaderIconLbl = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.InfoPnl = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiDescPnl = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiIcon = new System.Windows.Forms.Label();
            this.AgentGuiDescLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiProductLbl = new System.Windows.Forms.Label();
            this.AgentGuiOptionsIndicatorPnl = new System.Windows.Forms.TableLayoutPanel();
            this.OptionIconLbl = new System.Windows.Forms.Label();
            this.OptionLbl = new System.Windows.Forms.Label();
            this.antiTamperingIconLbl = new System.Windows.Forms.Label();
            this.antiTamperLbl = new System.Windows.Forms.Label();
            this.ccImageAndTextLbl1 = new ccImageAndTextLbl();
            this.SectionHeaderPnl.SuspendLayout();
            this.InfoPnl.SuspendLayout();
            this.AgentGuiDescPnl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.AgentGuiOptionsIndicatorPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // SectionHeaderPnl
            // 
            this.SectionHeaderPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SectionHeaderPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.SectionHeaderPnl.ColumnCount = 2;
            this.SectionHeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SectionHeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SectionHeaderPnl.Controls.Add(this.SectionHeaderLbl, 0, 0);
            this.SectionHeaderPnl.Controls.Add(this.SectionHeaderIconLbl, 1, 0);
            this.SectionHeaderPnl.Controls.Add(this.panel1, 1, 1);
            this.SectionHeaderPnl.Controls.Add(this.panel2, 0, 1);
            this.SectionHeaderPnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.SectionHeaderPnl.Location = new System.Drawing.Point(0, 0);
            this.SectionHeaderPnl.Margin = new System.Windows.Forms.Padding(0);
            this.SectionHeaderPnl.Name = "SectionHeaderPnl";
            this.SectionHeaderPnl.RowCount = 2;
            this.SectionHeaderPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SectionHeaderPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.SectionHeaderPnl.Size = new System.Drawing.Size(829, 66);
            this.SectionHeaderPnl.TabIndex = 0;
            // 
            // SectionHeaderLbl
            // 
            this.SectionHeaderLbl.AutoSize = true;
            this.SectionHeaderLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderLbl.Location = new System.Drawing.Point(20, 23);
            this.SectionHeaderLbl.Margin = new System.Windows.Forms.Padding(20, 23, 0, 23);
            this.SectionHeaderLbl.MaximumSize = new System.Drawing.Size(99999999, 9999999);
            this.SectionHeaderLbl.MinimumSize = new System.Drawing.Size(1, 1);
            this.SectionHeaderLbl.Name = "SectionHeaderLbl";
            this.SectionHeaderLbl.Size = new System.Drawing.Size(175, 17);
            this.SectionHeaderLbl.TabIndex = 0;
            this.SectionHeaderLbl.Text = "THREAT PROTECTION";
            // 
            // SectionHeaderIconLbl
            // 
            this.SectionHeaderIconLbl.AutoSize = true;
            this.SectionHeaderIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.SectionHeaderIconLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderIconLbl.ForeColor = System.Drawing.Color.White;
            this.SectionHeaderIconLbl.Location = new System.Drawing.Point(769, 18);
            this.SectionHeaderIconLbl.Margin = new System.Windows.Forms.Padding(0, 18, 20, 0);
            this.SectionHeaderIconLbl.MaximumSize = new System.Drawing.Size(40, 37);
            this.SectionHeaderIconLbl.MinimumSize = new System.Drawing.Size(40, 37);
            this.SectionHeaderIconLbl.Name = "SectionHeaderIconLbl";
            this.SectionHeaderIconLbl.Size = new System.Drawing.Size(40, 37);
            this.SectionHeaderIconLbl.TabIndex = 1;
            this.SectionHeaderIconLbl.Text = "\uED71";
            this.SectionHeaderIconLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(275, 65);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 1);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 65);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(275, 1);
            this.panel2.TabIndex = 3;
            // 
            // InfoPnl
            // 
            this.InfoPnl.AutoSize = true;
            this.InfoPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InfoPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.InfoPnl.ColumnCount = 1;
            this.InfoPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.Controls.Add(this.AgentGuiDescPnl, 0, 0);
            this.InfoPnl.Controls.Add(this.AgentGuiOptionsIndicatorPnl, 0, 1);
            this.InfoPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPnl.Location = new System.Drawing.Point(0, 66);
            this.InfoPnl.Margin = new System.Windows.Forms.Padding(0);
            this.InfoPnl.Name = "InfoPnl";
            this.InfoPnl.RowCount = 2;
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.InfoPnl.Size = new System.Drawing.Size(829, 199);
            this.InfoPnl.TabIndex = 1;
            // 
            // AgentGuiDescPnl
            // 
            this.AgentGuiDescPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AgentGuiDescPnl.ColumnCount = 2;
            this.AgentGuiDescPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.AgentGuiDescPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.AgentGuiDescPnl.Controls.Add(this.AgentGuiIcon, 0, 0);
            this.AgentGuiDescPnl.Controls.Add(this.AgentGuiDescLbl, 1, 0);
            this.AgentGuiDescPnl.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.AgentGuiDescPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiDescPnl.Location = new System.Drawing.Point(20, 12);
            this.AgentGuiDescPnl.Margin = new System.Windows.Forms.Padding(20, 12, 27, 0);
            this.AgentGuiDescPnl.Name = "AgentGuiDescPnl";
            this.AgentGuiDescPnl.RowCount = 2;
            this.AgentGuiDescPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.AgentGuiDescPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.AgentGuiDescPnl.Size = new System.Drawing.Size(782, 105);
            this.AgentGuiDescPnl.TabIndex = 0;
            // 
            // AgentGuiIcon
            // 
            this.AgentGuiIcon.AutoSize = true;
            this.AgentGuiIcon.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiIcon.Image = global::ObmeRen.Properties.Resources.SentinelOneIcon_48x48;
            this.AgentGuiIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AgentGuiIcon.Location = new System.Drawing.Point(10, 4);
            this.AgentGuiIcon.Margin = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.AgentGuiIcon.MaximumSize = new System.Drawing.Size(48, 60);
            this.AgentGuiIcon.MinimumSize = new System.Drawing.Size(48, 60);
            this.AgentGuiIcon.Name = "AgentGuiIcon";
            this.AgentGuiIcon.Size = new System.Drawing.Size(48, 60);
            this.AgentGuiIcon.TabIndex = 0;
            // 
            // AgentGuiDescLbl
            // 
            this.AgentGuiDescLbl.AutoSize = true;
            this.AgentGuiDescLbl.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiDescLbl.Location = new System.Drawing.Point(76, 6);
            this.AgentGuiDescLbl.Margin = new System.Windows.Forms.Padding(14, 6, 0, 6);
            this.AgentGuiDescLbl.MaximumSize = new System.Drawing.Size(0, 47);
            this.AgentGuiDescLbl.MinimumSize = new System.Drawing.Size(0, 47);
            this.AgentGuiDescLbl.Name = "AgentGuiDescLbl";
            this.AgentGuiDescLbl.Size = new System.Drawing.Size(220, 47);
            this.AgentGuiDescLbl.TabIndex = 1;
            this.AgentGuiDescLbl.Text = "Advanced Threat Protection \r\nPowered by SentinelOne                                ";
            this.AgentGuiDescLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.AgentGuiProductLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ccImageAndTextLbl1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(62, 55);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 50);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // AgentGuiProductLbl
            // 
            this.AgentGuiProductLbl.AutoSize = true;
            this.AgentGuiProductLbl.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiProductLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AgentGuiProductLbl.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.AgentGuiProductLbl.Location = new System.Drawing.Point(14, 6);
            this.AgentGuiProductLbl.Margin = new System.Windows.Forms.Padding(14, 6, 0, 24);
            this.AgentGuiProductLbl.Name = "AgentGuiProductLbl";
            this.AgentGuiProductLbl.Size = new System.Drawing.Size(162, 15);
            this.AgentGuiProductLbl.TabIndex = 2;
            this.AgentGuiProductLbl.Text = "SentinelOne Agent";
            this.AgentGuiProductLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AgentGuiOptionsIndicatorPnl
            // 
            this.AgentGuiOptionsIndicatorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AgentGuiOptionsIndicatorPnl.ColumnCount = 2;
            this.AgentGuiOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AgentGuiOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.OptionIconLbl, 1, 0);
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.OptionLbl, 0, 0);
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.antiTamperingIconLbl, 1, 1);
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.antiTamperLbl, 0, 1);
            this.AgentGuiOptionsIndicatorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiOptionsIndicatorPnl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AgentGuiOptionsIndicatorPnl.Location = new System.Drawing.Point(27, 117);
            this.AgentGuiOptionsIndicatorPnl.Margin = new System.Windows.Forms.Padding(27, 0, 27, 0);
            this.AgentGuiOptionsIndicatorPnl.Name = "AgentGuiOptionsIndicatorPnl";
            this.AgentGuiOptionsIndicatorPnl.RowCount = 2;
            this.AgentGuiOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.AgentGuiOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.AgentGuiOptionsIndicatorPnl.Size = new System.Drawing.Size(775, 82);
            this.AgentGuiOptionsIndicatorPnl.TabIndex = 1;
            // 
            // OptionIconLbl
            // 
            this.OptionIconLbl.AutoSize = true;
            this.OptionIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.OptionIconLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OptionIconLbl.ForeColor = System.Drawing.Color.White;
            this.OptionIconLbl.Location = new System.Drawing.Point(747, 0);
            this.OptionIconLbl.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.OptionIconLbl.MaximumSize = new System.Drawing.Size(27, 20);
            this.OptionIconLbl.MinimumSize = new System.Drawing.Size(27, 20);
            this.OptionIconLbl.Name = "OptionIconLbl";
            this.OptionIconLbl.Size = new System.Drawing.Size(27, 20);
            this.OptionIconLbl.TabIndex = 0;
            this.OptionIconLbl.Text = "\uED71";
            this.OptionIconLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // OptionLbl
            // 
            this.OptionLbl.AutoSize = true;
            this.OptionLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.OptionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OptionLbl.Location = new System.Drawing.Point(0, 0);
            this.OptionLbl.Margin = new System.Windows.Forms.Padding(0);
            this.OptionLbl.Name = "OptionLbl";
            this.OptionLbl.Size = new System.Drawing.Size(702, 17);
            this.OptionLbl.TabIndex = 0;
            this.OptionLbl.Text = "Policy Mode: Protect";
            // 
            // antiTamperingIconLbl
            // 
            this.antiTamperingIconLbl.AutoSize = true;
            this.antiTamperingIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.antiTamperingIconLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.antiTamperingIconLbl.ForeColor = System.Drawing.Color.White;
            this.antiTamperingIconLbl.Location = new System.Drawing.Point(747, 32);
            this.antiTamperingIconLbl.Margin = new System.Windows.Forms.Padding(0, 0, 1, 18);
            this.antiTamperingIconLbl.MaximumSize = new System.Drawing.Size(27, 20);
            this.antiTamperingIconLbl.MinimumSize = new System.Drawing.Size(27, 20);
            this.antiTamperingIconLbl.Name = "antiTamperingIconLbl";
            this.antiTamperingIconLbl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.antiTamperingIconLbl.Size = new System.Drawing.Size(27, 20);
            this.antiTamperingIconLbl.TabIndex = 2;
            this.antiTamperingIconLbl.Text = "\uED71";
            this.antiTamperingIconLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // antiTamperLbl
            // 
            this.antiTamperLbl.AutoSize = true;
            this.antiTamperLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.antiTamperLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.antiTamperLbl.Location = new System.Drawing.Point(0, 32);
            this.antiTamperLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.antiTamperLbl.Name = "antiTamperLbl";
            this.antiTamperLbl.Size = new System.Drawing.Size(702, 17);
            this.antiTamperLbl.TabIndex = 1;
            this.antiTamperLbl.Text = "Anti Tamper: Enabled";
            this.antiTamperLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ccImageAndTextLbl1
            // 
            this.ccImageAndTextLbl1.AutoSize = true;
            this.ccImageAndTextLbl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccImageAndTextLbl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccImageAndTextLbl1.Location = new System.Drawing.Point(190, 6);
            this.ccImageAndTextLbl1.Margin = new System.Windows.Forms.Padding(14, 6, 0, 24);
            this.ccImageAndTextLbl1.MinimumSize = new System.Drawing.Size(1, 10);
            this.ccImageAndTextLbl1.Name = "ccImageAndTextLbl1";
            this.ccImageAndTextLbl1.Size = new System.Drawing.Size(530, 20);
            this.ccImageAndTextLbl1.TabIndex = 3;
            this.ccImageAndTextLbl1.Visible = false;
            this.ccImageAndTextLbl1.ccTextImageEvent += new ccImageAndTextLbl.ccTextImageClicked(this.ccImageAndTextLbl1_ccTextImageEvent);
            this.ccImageAndTextLbl1.Click += new System.EventHandler(this.ccImageAndTextLbl1_Click);
            // 
            // AgentGuiStatusControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.InfoPnl);
            this.Controls.Add(this.SectionHeaderPnl);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AgentGuiStatusControl";
            this.Size = new System.Drawing.Size(829, 265);
            this.Resize += new System.EventHandler(this.AgentGuiStatusControl_Resize);
            this.SectionHeaderPnl.ResumeLayout(false);
            this.SectionHeaderPnl.PerformLayout();
            this.InfoPnl.ResumeLayout(false);
            this.AgentGuiDescPnl.ResumeLayout(false);
            this.AgentGuiDescPnl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.AgentGuiOptionsIndicatorPnl.ResumeLayout(false);
            this.AgentGuiOptionsIndicatorPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel SectionHeaderPnl;
        private System.Windows.Forms.Label SectionHeaderLbl;
        private System.Windows.Forms.Label SectionHeaderIconLbl;
        private System.Windows.Forms.TableLayoutPanel InfoPnl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiDescPnl;
        private System.Windows.Forms.Label AgentGuiIcon;
        private System.Windows.Forms.Label AgentGuiDescLbl;
        private System.Windows.Forms.Label AgentGuiProductLbl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiOptionsIndicatorPnl;
        private System.Windows.Forms.Label OptionIconLbl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label OptionLbl;
        private System.Windows.Forms.Label antiTamperingIconLbl;
        private System.Windows.Forms.Label antiTamperLbl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ccImageAndTextLbl ccImageAndTextLbl1;
    }
}
