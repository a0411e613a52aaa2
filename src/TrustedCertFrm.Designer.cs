namespace ObmeRen
{
    partial class TrustedCertFrm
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
            this.components = new System.ComponentModel.Container();
            this.trustedCertsTxtLbl = new System.Windows.Forms.Label();
            this.policyTxtLbl = new System.Windows.Forms.Label();
            this.policyUpdateTxtLbl = new System.Windows.Forms.Label();
            this.trustedCertsLbl = new System.Windows.Forms.Label();
            this.policyLbl = new System.Windows.Forms.Label();
            this.policyUpdateLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.topLinePnl = new System.Windows.Forms.Panel();
            this.sectionLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.desLbl = new System.Windows.Forms.Label();
            this.certTable = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trustedCertsTxtLbl
            // 
            this.trustedCertsTxtLbl.AutoSize = true;
            this.trustedCertsTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.trustedCertsTxtLbl.Location = new System.Drawing.Point(0, 0);
            this.trustedCertsTxtLbl.Margin = new System.Windows.Forms.Padding(0);
            this.trustedCertsTxtLbl.Name = "trustedCertsTxtLbl";
            this.trustedCertsTxtLbl.Size = new System.Drawing.Size(98, 13);
            this.trustedCertsTxtLbl.TabIndex = 1;
            this.trustedCertsTxtLbl.Text = "Trusted Certificates";
            // 
            // policyTxtLbl
            // 
            this.policyTxtLbl.AutoSize = true;
            this.policyTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyTxtLbl.Location = new System.Drawing.Point(0, 29);
            this.policyTxtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.policyTxtLbl.Name = "policyTxtLbl";
            this.policyTxtLbl.Size = new System.Drawing.Size(35, 13);
            this.policyTxtLbl.TabIndex = 2;
            this.policyTxtLbl.Text = "Policy";
            // 
            // policyUpdateTxtLbl
            // 
            this.policyUpdateTxtLbl.AutoSize = true;
            this.policyUpdateTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyUpdateTxtLbl.Location = new System.Drawing.Point(0, 58);
            this.policyUpdateTxtLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.policyUpdateTxtLbl.Name = "policyUpdateTxtLbl";
            this.policyUpdateTxtLbl.Size = new System.Drawing.Size(71, 62);
            this.policyUpdateTxtLbl.TabIndex = 3;
            this.policyUpdateTxtLbl.Text = "Last Updated";
            // 
            // trustedCertsLbl
            // 
            this.trustedCertsLbl.AutoSize = true;
            this.trustedCertsLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.trustedCertsLbl.Location = new System.Drawing.Point(200, 0);
            this.trustedCertsLbl.Margin = new System.Windows.Forms.Padding(0);
            this.trustedCertsLbl.Name = "trustedCertsLbl";
            this.trustedCertsLbl.Size = new System.Drawing.Size(27, 13);
            this.trustedCertsLbl.TabIndex = 5;
            this.trustedCertsLbl.Text = "N/A";
            // 
            // policyLbl
            // 
            this.policyLbl.AutoSize = true;
            this.policyLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyLbl.Location = new System.Drawing.Point(200, 29);
            this.policyLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.policyLbl.Name = "policyLbl";
            this.policyLbl.Size = new System.Drawing.Size(27, 13);
            this.policyLbl.TabIndex = 6;
            this.policyLbl.Text = "N/A";
            this.policyLbl.MouseHover += new System.EventHandler(this.policyLbl_MouseHover);
            // 
            // policyUpdateLbl
            // 
            this.policyUpdateLbl.AutoSize = true;
            this.policyUpdateLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyUpdateLbl.Location = new System.Drawing.Point(200, 58);
            this.policyUpdateLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.policyUpdateLbl.Name = "policyUpdateLbl";
            this.policyUpdateLbl.Size = new System.Drawing.Size(27, 62);
            this.policyUpdateLbl.TabIndex = 7;
            this.policyUpdateLbl.Text = "N/A";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.sectionLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.desLbl, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.certTable, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.MinimumSize = new System.Drawing.Size(600, 600);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(18);
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(699, 600);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topLinePnl.BackColor = System.Drawing.Color.FromArgb(249, 120, 26);
            this.topLinePnl.Location = new System.Drawing.Point(18, 19);
            this.topLinePnl.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
            this.topLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.topLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new System.Drawing.Size(657, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // sectionLbl
            // 
            this.sectionLbl.AutoSize = true;
            this.sectionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sectionLbl.ForeColor = System.Drawing.Color.Black;
            this.sectionLbl.Location = new System.Drawing.Point(18, 25);
            this.sectionLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.sectionLbl.MaximumSize = new System.Drawing.Size(9999999, 9999999);
            this.sectionLbl.MinimumSize = new System.Drawing.Size(204, 17);
            this.sectionLbl.Name = "sectionLbl";
            this.sectionLbl.Size = new System.Drawing.Size(211, 20);
            this.sectionLbl.TabIndex = 3;
            this.sectionLbl.Text = "TRUSTED CERTIFICATES";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.trustedCertsTxtLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.policyTxtLbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.policyUpdateTxtLbl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.trustedCertsLbl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.policyLbl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.policyUpdateLbl, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 71);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 26, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(663, 120);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // desLbl
            // 
            this.desLbl.AutoSize = true;
            this.desLbl.ForeColor = System.Drawing.Color.Black;
            this.desLbl.Location = new System.Drawing.Point(18, 191);
            this.desLbl.Margin = new System.Windows.Forms.Padding(0);
            this.desLbl.Name = "desLbl";
            this.desLbl.Size = new System.Drawing.Size(110, 13);
            this.desLbl.TabIndex = 6;
            this.desLbl.Text = "No trusted certificates";
            // 
            // certTable
            // 
            this.certTable.AutoScroll = true;
            this.certTable.ColumnCount = 1;
            this.certTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.certTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.certTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certTable.Location = new System.Drawing.Point(18, 224);
            this.certTable.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.certTable.MinimumSize = new System.Drawing.Size(673, 300);
            this.certTable.Name = "certTable";
            this.certTable.RowCount = 1;
            this.certTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.certTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.certTable.Size = new System.Drawing.Size(673, 300);
            this.certTable.TabIndex = 7;
            // 
            // TrustedCertFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "TrustedCertFrm";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(709, 600);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label trustedCertsTxtLbl;
        private System.Windows.Forms.Label policyTxtLbl;
        private System.Windows.Forms.Label policyUpdateTxtLbl;
        private System.Windows.Forms.Label trustedCertsLbl;
        private System.Windows.Forms.Label policyLbl;
        private System.Windows.Forms.Label policyUpdateLbl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel topLinePnl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label sectionLbl;
        private System.Windows.Forms.Label desLbl;
        private System.Windows.Forms.TableLayoutPanel certTable;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
