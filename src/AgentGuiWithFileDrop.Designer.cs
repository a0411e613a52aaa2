namespace ObmeRen
{
    partial class AgentGuiWithFileDrop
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
            this.OptionIconLbl = new System.Windows.Forms.Label();
            this.SectionHeaderPnl = new System.Windows.Forms.TableLayoutPanel();
            this.SectionHeaderLbl = new System.Windows.Forms.Label();
            this.SectionHeaderIconLbl = new System.Windows.Forms.Label();
            this.InfoPnl = new System.Windows.Forms.TableLayoutPanel();
            this.AgentGuiOptionsIndicatorPnl = new System.Windows.Forms.TableLayoutPanel();
            this.OptionLbl = new System.Windows.Forms.Label();
            this.BottomPnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FileUploadLbl = new System.Windows.Forms.Label();
            this.DashedBorderPnl = new System.Windows.Forms.Panel();
            this.UploadIconLbl = new System.Windows.Forms.Label();
            this.MainLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this.SectionHeaderPnl.SuspendLayout();
            this.InfoPnl.SuspendLayout();
            this.AgentGuiOptionsIndicatorPnl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.DashedBorderPnl.SuspendLayout();
            this.MainLayoutPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // OptionIconLbl
            // 
            this.OptionIconLbl.AutoSize = true;
            this.OptionIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.OptionIconLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptionIconLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.OptionIconLbl.Location = new System.Drawing.Point(281, 20);
            this.OptionIconLbl.Margin = new System.Windows.Forms.Padding(0, 20, 0, 15);
            this.OptionIconLbl.MaximumSize = new System.Drawing.Size(29, 29);
            this.OptionIconLbl.MinimumSize = new System.Drawing.Size(29, 29);
            this.OptionIconLbl.Name = "OptionIconLbl";
            this.OptionIconLbl.Size = new System.Drawing.Size(29, 29);
            this.OptionIconLbl.TabIndex = 0;
            this.OptionIconLbl.Text = "\uED71";
            this.OptionIconLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SectionHeaderPnl
            // 
            this.SectionHeaderPnl.AutoSize = true;
            this.SectionHeaderPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.SectionHeaderPnl.ColumnCount = 2;
            this.SectionHeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SectionHeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SectionHeaderPnl.Controls.Add(this.SectionHeaderLbl, 0, 0);
            this.SectionHeaderPnl.Controls.Add(this.SectionHeaderIconLbl, 1, 0);
            this.SectionHeaderPnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.SectionHeaderPnl.Location = new System.Drawing.Point(0, 0);
            this.SectionHeaderPnl.Margin = new System.Windows.Forms.Padding(0);
            this.SectionHeaderPnl.Name = "SectionHeaderPnl";
            this.SectionHeaderPnl.RowCount = 1;
            this.SectionHeaderPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SectionHeaderPnl.Size = new System.Drawing.Size(350, 60);
            this.SectionHeaderPnl.TabIndex = 2;
            // 
            // SectionHeaderLbl
            // 
            this.SectionHeaderLbl.AutoSize = true;
            this.SectionHeaderLbl.Location = new System.Drawing.Point(20, 20);
            this.SectionHeaderLbl.Margin = new System.Windows.Forms.Padding(20, 20, 0, 20);
            this.SectionHeaderLbl.Name = "SectionHeaderLbl";
            this.SectionHeaderLbl.Size = new System.Drawing.Size(156, 13);
            this.SectionHeaderLbl.TabIndex = 0;
            this.SectionHeaderLbl.Text = "CAPTURE FILE PROTECTION";
            // 
            // SectionHeaderIconLbl
            // 
            this.SectionHeaderIconLbl.AutoSize = true;
            this.SectionHeaderIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.SectionHeaderIconLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SectionHeaderIconLbl.ForeColor = System.Drawing.Color.White;
            this.SectionHeaderIconLbl.Location = new System.Drawing.Point(290, 20);
            this.SectionHeaderIconLbl.Margin = new System.Windows.Forms.Padding(0, 20, 20, 0);
            this.SectionHeaderIconLbl.MaximumSize = new System.Drawing.Size(40, 40);
            this.SectionHeaderIconLbl.MinimumSize = new System.Drawing.Size(40, 40);
            this.SectionHeaderIconLbl.Name = "SectionHeaderIconLbl";
            this.SectionHeaderIconLbl.Size = new System.Drawing.Size(40, 40);
            this.SectionHeaderIconLbl.TabIndex = 1;
            this.SectionHeaderIconLbl.Text = "\uED71";
            // 
            // InfoPnl
            // 
            this.InfoPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InfoPnl.ColumnCount = 1;
            this.InfoPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.Controls.Add(this.AgentGuiOptionsIndicatorPnl, 0, 0);
            this.InfoPnl.Controls.Add(this.BottomPnl, 0, 2);
            this.InfoPnl.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.InfoPnl.Location = new System.Drawing.Point(0, 69);
            this.InfoPnl.Margin = new System.Windows.Forms.Padding(0);
            this.InfoPnl.Name = "InfoPnl";
            this.InfoPnl.RowCount = 3;
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.InfoPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.InfoPnl.Size = new System.Drawing.Size(350, 331);
            this.InfoPnl.TabIndex = 3;
            // 
            // AgentGuiOptionsIndicatorPnl
            // 
            this.AgentGuiOptionsIndicatorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AgentGuiOptionsIndicatorPnl.ColumnCount = 2;
            this.AgentGuiOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AgentGuiOptionsIndicatorPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.OptionIconLbl, 1, 0);
            this.AgentGuiOptionsIndicatorPnl.Controls.Add(this.OptionLbl, 0, 0);
            this.AgentGuiOptionsIndicatorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgentGuiOptionsIndicatorPnl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AgentGuiOptionsIndicatorPnl.Location = new System.Drawing.Point(20, 0);
            this.AgentGuiOptionsIndicatorPnl.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.AgentGuiOptionsIndicatorPnl.Name = "AgentGuiOptionsIndicatorPnl";
            this.AgentGuiOptionsIndicatorPnl.RowCount = 1;
            this.AgentGuiOptionsIndicatorPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.AgentGuiOptionsIndicatorPnl.Size = new System.Drawing.Size(310, 160);
            this.AgentGuiOptionsIndicatorPnl.TabIndex = 1;
            // 
            // OptionLbl
            // 
            this.OptionLbl.AutoSize = true;
            this.OptionLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.OptionLbl.Location = new System.Drawing.Point(0, 20);
            this.OptionLbl.Margin = new System.Windows.Forms.Padding(0, 20, 0, 15);
            this.OptionLbl.Name = "OptionLbl";
            this.OptionLbl.Size = new System.Drawing.Size(255, 13);
            this.OptionLbl.TabIndex = 0;
            this.OptionLbl.Text = "Capture Protection Enabled";
            this.OptionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BottomPnl
            // 
            this.BottomPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.BottomPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPnl.Location = new System.Drawing.Point(0, 323);
            this.BottomPnl.Margin = new System.Windows.Forms.Padding(0);
            this.BottomPnl.MaximumSize = new System.Drawing.Size(0, 8);
            this.BottomPnl.MinimumSize = new System.Drawing.Size(15, 8);
            this.BottomPnl.Name = "BottomPnl";
            this.BottomPnl.Size = new System.Drawing.Size(350, 8);
            this.BottomPnl.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.FileUploadLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.DashedBorderPnl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 160);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(20, 0, 20, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 153);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // FileUploadLbl
            // 
            this.FileUploadLbl.AutoSize = true;
            this.FileUploadLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.FileUploadLbl.Location = new System.Drawing.Point(0, 0);
            this.FileUploadLbl.Margin = new System.Windows.Forms.Padding(0);
            this.FileUploadLbl.Name = "FileUploadLbl";
            this.FileUploadLbl.Size = new System.Drawing.Size(60, 24);
            this.FileUploadLbl.TabIndex = 0;
            this.FileUploadLbl.Text = "File Upload";
            // 
            // DashedBorderPnl
            // 
            this.DashedBorderPnl.AutoSize = true;
            this.DashedBorderPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DashedBorderPnl.BackColor = System.Drawing.Color.White;
            this.DashedBorderPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DashedBorderPnl.Controls.Add(this.UploadIconLbl);
            this.DashedBorderPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DashedBorderPnl.Location = new System.Drawing.Point(0, 24);
            this.DashedBorderPnl.Margin = new System.Windows.Forms.Padding(0);
            this.DashedBorderPnl.Name = "DashedBorderPnl";
            this.DashedBorderPnl.Size = new System.Drawing.Size(310, 129);
            this.DashedBorderPnl.TabIndex = 1;
            // 
            // UploadIconLbl
            // 
            this.UploadIconLbl.AllowDrop = true;
            this.UploadIconLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UploadIconLbl.Image = global::ObmeRen.Properties.Resources.dropImage;
            this.UploadIconLbl.Location = new System.Drawing.Point(0, 0);
            this.UploadIconLbl.Margin = new System.Windows.Forms.Padding(0);
            this.UploadIconLbl.Name = "UploadIconLbl";
            this.UploadIconLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.UploadIconLbl.Size = new System.Drawing.Size(308, 127);
            this.UploadIconLbl.TabIndex = 0;
            this.UploadIconLbl.Text = "                                ";
            this.UploadIconLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UploadIconLbl.DragDrop += new System.Windows.Forms.DragEventHandler(this.UploadIconLbl_DragDrop);
            this.UploadIconLbl.DragEnter += new System.Windows.Forms.DragEventHandler(this.UploadIconLbl_DragEnter);
            this.UploadIconLbl.DragOver += new System.Windows.Forms.DragEventHandler(this.UploadIconLbl_DragOver);
            this.UploadIconLbl.DragLeave += new System.EventHandler(this.UploadIconLbl_DragLeave);
            // 
            // MainLayoutPnl
            // 
            this.MainLayoutPnl.AutoSize = true;
            this.MainLayoutPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainLayoutPnl.ColumnCount = 1;
            this.MainLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayoutPnl.Controls.Add(this.SectionHeaderPnl, 0, 0);
            this.MainLayoutPnl.Controls.Add(this.InfoPnl, 0, 1);
            this.MainLayoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLayoutPnl.Location = new System.Drawing.Point(0, 0);
            this.MainLayoutPnl.Margin = new System.Windows.Forms.Padding(0);
            this.MainLayoutPnl.Name = "MainLayoutPnl";
            this.MainLayoutPnl.RowCount = 2;
            this.MainLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.MainLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayoutPnl.Size = new System.Drawing.Size(350, 400);
            this.MainLayoutPnl.TabIndex = 4;
            // 
            // AgentGuiWithFileDrop
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.MainLayoutPnl);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AgentGuiWithFileDrop";
            this.Size = new System.Drawing.Size(350, 400);
            this.Load += new System.EventHandler(this.AgentGuiWithFileDrop_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AgentGuiWithFileDrop_Layout);
            this.SectionHeaderPnl.ResumeLayout(false);
            this.SectionHeaderPnl.PerformLayout();
            this.InfoPnl.ResumeLayout(false);
            this.AgentGuiOptionsIndicatorPnl.ResumeLayout(false);
            this.AgentGuiOptionsIndicatorPnl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.DashedBorderPnl.ResumeLayout(false);
            this.MainLayoutPnl.ResumeLayout(false);
            this.MainLayoutPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label OptionIconLbl;
        private System.Windows.Forms.TableLayoutPanel SectionHeaderPnl;
        private System.Windows.Forms.Label SectionHeaderLbl;
        private System.Windows.Forms.Label SectionHeaderIconLbl;
        private System.Windows.Forms.TableLayoutPanel InfoPnl;
        private System.Windows.Forms.TableLayoutPanel AgentGuiOptionsIndicatorPnl;
        private System.Windows.Forms.Label OptionLbl;
        private System.Windows.Forms.Panel BottomPnl;
        private System.Windows.Forms.TableLayoutPanel MainLayoutPnl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label FileUploadLbl;
        private System.Windows.Forms.Panel DashedBorderPnl;
        private System.Windows.Forms.Label UploadIconLbl;
    }
}
