namespace ObmeRen
{
    partial class DashATPList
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
            this.atpDashTable = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // atpDashTable
            // 
            this.atpDashTable.AutoSize = true;
            this.atpDashTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.atpDashTable.ColumnCount = 1;
            this.atpDashTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.atpDashTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atpDashTable.Location = new System.Drawing.Point(0, 0);
            this.atpDashTable.Margin = new System.Windows.Forms.Padding(0);
            this.atpDashTable.Name = "atpDashTable";
            this.atpDashTable.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.atpDashTable.RowCount = 1;
            this.atpDashTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.atpDashTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 314F));
            this.atpDashTable.Size = new System.Drawing.Size(421, 314);
            this.atpDashTable.TabIndex = 0;
            // 
            // DashATPList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.atpDashTable);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(999, 999);
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.Name = "DashATPList";
            this.Size = new System.Drawing.Size(421, 314);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel atpDashTable;
    }
}
