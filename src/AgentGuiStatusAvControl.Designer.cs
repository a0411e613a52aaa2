namespace ObmeRen
{
    partial class AgentGuiStatusAvControl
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

        #region Component Designer generated code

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
            this.AgentGuiDescPnl = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiIcon = new System.Windows.Forms.Label();
            this.AgentGuiDescLbl = new System.Windows.Forms.Label();
            this.AgentGuiProductLbl = new System.Windows.Forms.Label();
            this.AgentGuiOptionsIndicatorPnl = new System.Windows.Forms.TableLayoutPanel();
            
            this.lastDATUpdatedLbl = new System.Windows.Forms.Label();
            this.SectionHeaderPnl.SuspendLayout();
            this.InfoPnl.SuspendLayout();
            this.AgentGuiDescPnl.SuspendLayout();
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
            this.SectionHeaderPnl.Size = new System.Drawing.Size(622, 54);
            this.SectionHeaderPnl.TabIndex = 0;
            // 
            // SectionHeaderLbl
            // 
            this.SectionHeaderLbl.AutoSize = true;
            this.SectionHeaderLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderLbl.Location = new System.Drawing.Point(20, 19);
            this.SectionHeaderLbl.Margin = new System.Windows.Forms.Padding(20, 19, 0, 19);
            this.SectionHeaderLbl.Name = "SectionHeaderLbl";
            this.SectionHeaderLbl.Size = new System.Drawing.Size(175, 15);
            this.SectionHeaderLbl.TabIndex = 0;
            this.SectionHeaderLbl.Text = "THREAT PROTECTION";
            // 
            // SectionHeaderIconLbl
            // 
            this.SectionHeaderIconLbl.AutoSize = true;
            this.SectionHeaderIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.SectionHeaderIconLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderIconLbl.ForeColor = System.Drawing.Color.White;
            this.SectionHeaderIconLbl.Location = new System.Drawing.Point(572, 15);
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
            this.panel1.Size = new System.Drawing.Size(422, 1);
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
            this.InfoPnl.Controls.Add(this.AgentGuiDescPnl, 0, 0);
            this.InfoPnl.Controls.Add(this.AgentGuiOptionsIndicatorPnl, 0, 1);
            this.InfoPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPnl.Location = new System.Drawing.Point(0, 54);
            this.InfoPnl.Margin = new System.Windows.Forms.Padding(0);
            this.InfoPnl.Name = "InfoPnl";
            this.InfoPnl.RowCount = 2;
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.InfoPnl.Size = new System.Drawing.Size(622, 161);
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
            this.AgentGuiDescPnl.Controls.Add(this.AgentGuiProductLbl, 1, 1);
            this.AgentGuiDescPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiDescPnl.Location = new System.Drawing.Point(20, 10);
            this.AgentGuiDescPnl.Margin = new System.Windows.Forms.Padding(20, 10, 20, 0);
            this.AgentGuiDescPnl.Name = "AgentGuiDescPnl";
            this.AgentGuiDescPnl.RowCount = 2;
            this.AgentGuiDescPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.AgentGuiDescPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.AgentGuiDescPnl.Size = new System.Drawing.Size(582, 85);
            this.AgentGuiDescPnl.TabIndex = 0;
            // 
            // AgentGuiIcon
            // 
            this.AgentGuiIcon.AutoSize = true;
            this.AgentGuiIcon.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiIcon.Image = ObmeRen.Properties.Resources.SSLCerts_64x64;
            this.AgentGuiIcon.Location = new System.Drawing.Point(0, 0);
            this.AgentGuiIcon.Margin = new System.Windows.Forms.Padding(0);
            this.AgentGuiIcon.MaximumSize = new System.Drawing.Size(48, 48);
            this.AgentGuiIcon.MinimumSize = new System.Drawing.Size(48, 48);
            this.AgentGuiIcon.Name = "AgentGuiIcon";
            this.AgentGuiIcon.Size = new System.Drawing.Size(48, 48);
            this.AgentGuiIcon.TabIndex = 0;
            // 
            // AgentGuiDescLbl
            // 
            this.AgentGuiDescLbl.AutoSize = true;
            this.AgentGuiDescLbl.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiDescLbl.Location = new System.Drawing.Point(63, 5);
            this.AgentGuiDescLbl.Margin = new System.Windows.Forms.Padding(15, 5, 0, 5);
            this.AgentGuiDescLbl.MaximumSize = new System.Drawing.Size(0, 38);
            this.AgentGuiDescLbl.MinimumSize = new System.Drawing.Size(0, 38);
            this.AgentGuiDescLbl.Name = "AgentGuiDescLbl";
            this.AgentGuiDescLbl.Size = new System.Drawing.Size(103, 38);
            this.AgentGuiDescLbl.TabIndex = 1;
            this.AgentGuiDescLbl.Text = "Endpoint Protection \r\nPowered by McAfee";
            this.AgentGuiDescLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AgentGuiProductLbl
            // 
            this.AgentGuiProductLbl.AutoSize = true;
            this.AgentGuiProductLbl.BackColor = System.Drawing.Color.Transparent;
            this.AgentGuiProductLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiProductLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AgentGuiProductLbl.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.AgentGuiProductLbl.Location = new System.Drawing.Point(63, 56);
            this.AgentGuiProductLbl.Margin = new System.Windows.Forms.Padding(15, 8, 0, 21);
            this.AgentGuiProductLbl.Name = "AgentGuiProductLbl";
            this.AgentGuiProductLbl.Size = new System.Drawing.Size(519, 15);
            this.AgentGuiProductLbl.TabIndex = 2;
            this.AgentGuiProductLbl.Text = "McAfee Endpoint 10.5.3";
            this.AgentGuiProductLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AgentGuiOptionsIndicatorPnl
            // 
            this.AgentGuiOptionsIndicatorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AgentGuiOptionsIndicatorPnl.ColumnCount = 2;
            this.AgentGuiOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AgentGuiOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.lastDATUpdatedLbl, 0, 1);
            this.AgentGuiOptionsIndicatorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiOptionsIndicatorPnl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AgentGuiOptionsIndicatorPnl.Location = new System.Drawing.Point(20, 95);
            this.AgentGuiOptionsIndicatorPnl.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.AgentGuiOptionsIndicatorPnl.Name = "AgentGuiOptionsIndicatorPnl";
            this.AgentGuiOptionsIndicatorPnl.RowCount = 2;
            this.AgentGuiOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.AgentGuiOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.AgentGuiOptionsIndicatorPnl.Size = new System.Drawing.Size(582, 66);
            this.AgentGuiOptionsIndicatorPnl.TabIndex = 1;
            this.lastDATUpdatedLbl.AutoSize = true;
            this.lastDATUpdatedLbl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lastDATUpdatedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lastDATUpdatedLbl.Location = new System.Drawing.Point(0, 36);
            this.lastDATUpdatedLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.lastDATUpdatedLbl.Name = "lastDATUpdatedLbl";
            this.lastDATUpdatedLbl.Size = new System.Drawing.Size(527, 18);
            this.lastDATUpdatedLbl.TabIndex = 3;
            this.lastDATUpdatedLbl.Text = "DAT creation date 12:00am Jan 1, 1970";
            // 
            // AgentGuiStatusAvControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.InfoPnl);
            this.Controls.Add(this.SectionHeaderPnl);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AgentGuiStatusAvControl";
            this.Size = new System.Drawing.Size(622, 215);
            this.Load += new System.EventHandler(this.AgentGuiStatusAvControl_Load);

            this.SectionHeaderPnl.ResumeLayout(false);
            this.SectionHeaderPnl.PerformLayout();
            this.InfoPnl.ResumeLayout(false);
            this.AgentGuiDescPnl.ResumeLayout(false);
            this.AgentGuiDescPnl.PerformLayout();
            this.AgentGuiOptionsIndicatorPnl.ResumeLayout(false);
            this.AgentGuiOptionsIndicatorPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel SectionHeaderPnl;
        private System.Windows.Forms.Label SectionHeaderLbl;
        private System.Windows.Forms.Label SectionHeaderIconLbl;
        private System.Windows.Forms.TableLayoutPanel InfoPnl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiDescPnl;
        private System.Windows.Forms.Label AgentGuiIcon;
        private System.Windows.Forms.Label AgentGuiDescLbl;
        private System.Windows.Forms.Label AgentGuiProductLbl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiOptionsIndicatorPnl;
        
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lastDATUpdatedLbl;
    }
}
