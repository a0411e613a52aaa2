namespace ObmeRen
{
    partial class AgentGuiStatusSSLControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SectionHeaderPnl = new System.Windows.Forms.TableLayoutPanel();
            this.SectionHeaderLbl = new System.Windows.Forms.Label();
            this.SectionHeaderIconLbl = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.InfoPnl = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiSSLDescPnl = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiSSLIcon = new System.Windows.Forms.Label();
            this.AgentGuiSSLDescLbl = new System.Windows.Forms.Label();
            this.AgentGuiSSLOptionsIndicatorPnl = new System.Windows.Forms.TableLayoutPanel();
            this.lastUpdatedLbl = new System.Windows.Forms.Label();
            this.OptionIconLbl = new System.Windows.Forms.Label();
            this.OptionLbl = new System.Windows.Forms.Label();
            this.SectionHeaderPnl.SuspendLayout();
            this.InfoPnl.SuspendLayout();
            this.AgentGuiSSLDescPnl.SuspendLayout();
            this.AgentGuiSSLOptionsIndicatorPnl.SuspendLayout();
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
            this.SectionHeaderPnl.Size = new System.Drawing.Size(885, 58);
            this.SectionHeaderPnl.TabIndex = 0;
            // 
            // SectionHeaderLbl
            // 
            this.SectionHeaderLbl.AutoSize = true;
            this.SectionHeaderLbl.Font = new System.Drawing.Font("Nunito", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderLbl.Location = new System.Drawing.Point(20, 19);
            this.SectionHeaderLbl.Margin = new System.Windows.Forms.Padding(20, 19, 0, 19);
            this.SectionHeaderLbl.Name = "SectionHeaderLbl";
            this.SectionHeaderLbl.Size = new System.Drawing.Size(175, 15);
            this.SectionHeaderLbl.TabIndex = 0;
            this.SectionHeaderLbl.Text = "TRUSTED CERTIFICATES";
            // 
            // SectionHeaderIconLbl
            // 
            this.SectionHeaderIconLbl.AutoSize = true;
            this.SectionHeaderIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.SectionHeaderIconLbl.Font = new System.Drawing.Font("PritaVioIconFont", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderIconLbl.ForeColor = System.Drawing.Color.White;
            this.SectionHeaderIconLbl.Location = new System.Drawing.Point(835, 15);
            this.SectionHeaderIconLbl.Margin = new System.Windows.Forms.Padding(0, 15, 20, 0);
            this.SectionHeaderIconLbl.MaximumSize = new System.Drawing.Size(30, 30);
            this.SectionHeaderIconLbl.MinimumSize = new System.Drawing.Size(30, 30);
            this.SectionHeaderIconLbl.Name = "SectionHeaderIconLbl";
            this.SectionHeaderIconLbl.Size = new System.Drawing.Size(30, 30);
            this.SectionHeaderIconLbl.TabIndex = 1;
            this.SectionHeaderIconLbl.Text = "\uED71";
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 53);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 1);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 53);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 1);
            this.panel2.TabIndex = 3;
            // 
            // InfoPnl
            // 
            this.InfoPnl.AutoSize = true;
            this.InfoPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InfoPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.InfoPnl.ColumnCount = 1;
            this.InfoPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.Controls.Add(this.AgentGuiSSLDescPnl, 0, 0);
            this.InfoPnl.Controls.Add(this.AgentGuiSSLOptionsIndicatorPnl, 0, 1);
            this.InfoPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPnl.Location = new System.Drawing.Point(0, 54);
            this.InfoPnl.Margin = new System.Windows.Forms.Padding(0);
            this.InfoPnl.Name = "InfoPnl";
            this.InfoPnl.RowCount = 2;
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.Size = new System.Drawing.Size(885, 161);
            this.InfoPnl.TabIndex = 1;
            // 
            // AgentGuiSSLDescPnl
            // 
            this.AgentGuiSSLDescPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AgentGuiSSLDescPnl.ColumnCount = 2;
            this.AgentGuiSSLDescPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.AgentGuiSSLDescPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.AgentGuiSSLDescPnl.Controls.Add(this.AgentGuiSSLIcon, 0, 0);
            this.AgentGuiSSLDescPnl.Controls.Add(this.AgentGuiSSLDescLbl, 1, 0);
            this.AgentGuiSSLDescPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiSSLDescPnl.Location = new System.Drawing.Point(18, 10);
            this.AgentGuiSSLDescPnl.Margin = new System.Windows.Forms.Padding(18, 10, 20, 0);
            this.AgentGuiSSLDescPnl.Name = "AgentGuiSSLDescPnl";
            this.AgentGuiSSLDescPnl.RowCount = 1;
            this.AgentGuiSSLDescPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.AgentGuiSSLDescPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.AgentGuiSSLDescPnl.Size = new System.Drawing.Size(847, 48);
            this.AgentGuiSSLDescPnl.TabIndex = 0;
            // 
            // AgentGuiSSLIcon
            // 
            this.AgentGuiSSLIcon.AutoSize = true;
            this.AgentGuiSSLIcon.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiSSLIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiSSLIcon.Image = global::ObmeRen.Properties.Resources.SSLCerts_64x64;
            this.AgentGuiSSLIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AgentGuiSSLIcon.Location = new System.Drawing.Point(0, 0);
            this.AgentGuiSSLIcon.Margin = new System.Windows.Forms.Padding(0);
            this.AgentGuiSSLIcon.MaximumSize = new System.Drawing.Size(48, 48);
            this.AgentGuiSSLIcon.MinimumSize = new System.Drawing.Size(48, 48);
            this.AgentGuiSSLIcon.Name = "AgentGuiSSLIcon";
            this.AgentGuiSSLIcon.Size = new System.Drawing.Size(48, 48);
            this.AgentGuiSSLIcon.TabIndex = 0;
            // 
            // AgentGuiSSLDescLbl
            // 
            this.AgentGuiSSLDescLbl.AutoSize = true;
            this.AgentGuiSSLDescLbl.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiSSLDescLbl.Location = new System.Drawing.Point(63, 5);
            this.AgentGuiSSLDescLbl.Margin = new System.Windows.Forms.Padding(15, 5, 0, 5);
            this.AgentGuiSSLDescLbl.MaximumSize = new System.Drawing.Size(0, 38);
            this.AgentGuiSSLDescLbl.MinimumSize = new System.Drawing.Size(0, 38);
            this.AgentGuiSSLDescLbl.Name = "AgentGuiSSLDescLbl";
            this.AgentGuiSSLDescLbl.Size = new System.Drawing.Size(137, 38);
            this.AgentGuiSSLDescLbl.TabIndex = 1;
            this.AgentGuiSSLDescLbl.Text = "AlnoRo Certificate Trusted";
            this.AgentGuiSSLDescLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AgentGuiSSLOptionsIndicatorPnl
            // 
            this.AgentGuiSSLOptionsIndicatorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AgentGuiSSLOptionsIndicatorPnl.ColumnCount = 2;
            this.AgentGuiSSLOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AgentGuiSSLOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.AgentGuiSSLOptionsIndicatorPnl.Controls.Add(this.lastUpdatedLbl, 0, 1);
            this.AgentGuiSSLOptionsIndicatorPnl.Controls.Add(this.OptionIconLbl, 1, 0);
            this.AgentGuiSSLOptionsIndicatorPnl.Controls.Add(this.OptionLbl, 0, 0);
            this.AgentGuiSSLOptionsIndicatorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiSSLOptionsIndicatorPnl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AgentGuiSSLOptionsIndicatorPnl.Location = new System.Drawing.Point(20, 78);
            this.AgentGuiSSLOptionsIndicatorPnl.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.AgentGuiSSLOptionsIndicatorPnl.Name = "AgentGuiSSLOptionsIndicatorPnl";
            this.AgentGuiSSLOptionsIndicatorPnl.RowCount = 2;
            this.AgentGuiSSLOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.AgentGuiSSLOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.AgentGuiSSLOptionsIndicatorPnl.Size = new System.Drawing.Size(845, 83);
            this.AgentGuiSSLOptionsIndicatorPnl.TabIndex = 1;
            // 
            // lastUpdatedLbl
            // 
            this.lastUpdatedLbl.AutoSize = true;
            this.lastUpdatedLbl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lastUpdatedLbl.Font = new System.Drawing.Font("Nunito", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lastUpdatedLbl.Location = new System.Drawing.Point(0, 51);
            this.lastUpdatedLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.lastUpdatedLbl.Name = "lastUpdatedLbl";
            this.lastUpdatedLbl.Size = new System.Drawing.Size(790, 20);
            this.lastUpdatedLbl.TabIndex = 1;
            this.lastUpdatedLbl.Text = "Updated 12:00am Jan 1, 1970";
            // 
            // OptionIconLbl
            // 
            this.OptionIconLbl.AutoSize = true;
            this.OptionIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.OptionIconLbl.Font = new System.Drawing.Font("PritaVioIconFont", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OptionIconLbl.ForeColor = System.Drawing.Color.White;
            this.OptionIconLbl.Location = new System.Drawing.Point(825, 0);
            this.OptionIconLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.OptionIconLbl.MaximumSize = new System.Drawing.Size(20, 16);
            this.OptionIconLbl.MinimumSize = new System.Drawing.Size(20, 16);
            this.OptionIconLbl.Name = "OptionIconLbl";
            this.OptionIconLbl.Size = new System.Drawing.Size(20, 16);
            this.OptionIconLbl.TabIndex = 0;
            this.OptionIconLbl.Text = "\uED71";
            this.OptionIconLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // OptionLbl
            // 
            this.OptionLbl.AutoSize = true;
            this.OptionLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.OptionLbl.Font = new System.Drawing.Font("Nunito", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OptionLbl.Location = new System.Drawing.Point(0, 0);
            this.OptionLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.OptionLbl.Name = "OptionLbl";
            this.OptionLbl.Size = new System.Drawing.Size(790, 18);
            this.OptionLbl.TabIndex = 0;
            this.OptionLbl.Text = "SSL Deep Packet Inspection: Active";
            // 
            // AgentGuiStatusSSLControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.InfoPnl);
            this.Controls.Add(this.SectionHeaderPnl);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AgentGuiStatusSSLControl";
            this.Size = new System.Drawing.Size(885, 215);
            this.Load += new System.EventHandler(this.AgentGuiStatusSSLControl_Load);
            this.SectionHeaderPnl.ResumeLayout(false);
            this.SectionHeaderPnl.PerformLayout();
            this.InfoPnl.ResumeLayout(false);
            this.AgentGuiSSLDescPnl.ResumeLayout(false);
            this.AgentGuiSSLDescPnl.PerformLayout();
            this.AgentGuiSSLOptionsIndicatorPnl.ResumeLayout(false);
            this.AgentGuiSSLOptionsIndicatorPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel SectionHeaderPnl;
        private System.Windows.Forms.Label SectionHeaderLbl;
        private System.Windows.Forms.Label SectionHeaderIconLbl;
        private System.Windows.Forms.TableLayoutPanel InfoPnl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiSSLDescPnl;
        private System.Windows.Forms.Label AgentGuiSSLIcon;
        private System.Windows.Forms.Label AgentGuiSSLDescLbl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiSSLOptionsIndicatorPnl;
        private System.Windows.Forms.Label OptionIconLbl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label OptionLbl;
        private System.Windows.Forms.Label lastUpdatedLbl;
    }
}
