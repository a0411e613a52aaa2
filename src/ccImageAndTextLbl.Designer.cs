using System.Windows.Forms;
namespace ObmeRen
{
    using System;
    using System.Windows.Forms;
    public partial class ccImageAndTextLbl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label txtLbl;
        private Label iconLbl;
        /// <summary>
        /// Releases designer components only on explicit disposal. The finalizer path (disposing
        /// false) skips them.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if ((disposing && !((this.components == null))))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtLbl = new System.Windows.Forms.Label();
            this.iconLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.txtLbl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.iconLbl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(103, 16);
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.Click += new System.EventHandler(this.tableLayoutPanel1_Click);
            // 
            // txtLbl
            // 
            this.txtLbl.AutoSize = true;
            this.txtLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLbl.Location = new System.Drawing.Point(16, 0);
            this.txtLbl.Margin = new System.Windows.Forms.Padding(0);
            this.txtLbl.Name = "txtLbl";
            this.txtLbl.Size = new System.Drawing.Size(87, 16);
            this.txtLbl.TabIndex = 0;
            this.txtLbl.Text = "Pending Reboot!";
            this.txtLbl.Click += new System.EventHandler(this.txtLbl_Click);
            // 
            // iconLbl
            // 
            this.iconLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconLbl.Image = global::ObmeRen.Properties.Resources.Status_Major_Icon_16x16;
            this.iconLbl.Location = new System.Drawing.Point(0, 0);
            this.iconLbl.Margin = new System.Windows.Forms.Padding(0);
            this.iconLbl.MinimumSize = new System.Drawing.Size(16, 16);
            this.iconLbl.Name = "iconLbl";
            this.iconLbl.Size = new System.Drawing.Size(16, 16);
            this.iconLbl.TabIndex = 1;
            this.iconLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.iconLbl.Click += new System.EventHandler(this.iconLbl_Click);
            // 
            // ccImageAndTextLbl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ccImageAndTextLbl";
            this.Size = new System.Drawing.Size(103, 16);
            this.Click += new System.EventHandler(this.ccImageAndTextLbl_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
