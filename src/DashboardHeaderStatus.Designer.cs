using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ObmeRen {
    public partial class DashboardHeaderStatus : UserControl {

        #region Generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel HeaderPnl;
        private System.Windows.Forms.Panel LeftHeaderColorPnl;
        private System.Windows.Forms.Label HeaderLbl;
        private System.Windows.Forms.Panel CenterHeaderColorPnl;
        private System.Windows.Forms.Panel RightHeaderColorPnl;
        private System.Windows.Forms.TableLayoutPanel MainTableLayout;

        private System.Windows.Forms.TableLayoutPanel infoLayoutPnl;
        private System.Windows.Forms.TableLayoutPanel InfoTablePnl;
        private System.Windows.Forms.Label EndpointMngPolicyLbl;
        private System.Windows.Forms.Label UserIdentityLbl;
        private System.Windows.Forms.Label EndpointStatusLbl;
        private System.Windows.Forms.Label EndpointMngPolicyUserLbl;
        private System.Windows.Forms.Label UserIdentityUserLbl;
        private System.Windows.Forms.Label EndpointStatusUserLbl;
        private System.Windows.Forms.Label EndpointStatusIconLbl;
        private System.Windows.Forms.Label CaptureClientBottomLogoLbl;
        private System.Windows.Forms.Label CaptureClientTopLogoLbl;
        private System.Windows.Forms.Label SectionHeaderIconLbl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ToolTip toolTip1;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.HeaderPnl = new System.Windows.Forms.TableLayoutPanel();
            this.CaptureClientTopLogoLbl = new System.Windows.Forms.Label();
            this.LeftHeaderColorPnl = new System.Windows.Forms.Panel();
            this.HeaderLbl = new System.Windows.Forms.Label();
            this.CenterHeaderColorPnl = new System.Windows.Forms.Panel();
            this.CaptureClientBottomLogoLbl = new System.Windows.Forms.Label();
            this.RightHeaderColorPnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SectionHeaderIconLbl = new System.Windows.Forms.Label();
            this.MainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.InfoTablePnl = new System.Windows.Forms.TableLayoutPanel();
            this.infoLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this.UserIdentityLbl = new System.Windows.Forms.Label();
            this.EndpointStatusLbl = new System.Windows.Forms.Label();
            this.EndpointMngPolicyUserLbl = new System.Windows.Forms.Label();
            this.UserIdentityUserLbl = new System.Windows.Forms.Label();
            this.EndpointStatusUserLbl = new System.Windows.Forms.Label();
            this.EndpointStatusIconLbl = new System.Windows.Forms.Label();
            this.EndpointMngPolicyLbl = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.HeaderPnl.SuspendLayout();
            this.LeftHeaderColorPnl.SuspendLayout();
            this.CenterHeaderColorPnl.SuspendLayout();
            this.RightHeaderColorPnl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.MainTableLayout.SuspendLayout();
            this.InfoTablePnl.SuspendLayout();
            this.infoLayoutPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPnl
            // 
            this.HeaderPnl.AutoSize = true;
            this.HeaderPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HeaderPnl.BackColor = System.Drawing.Color.White;
            this.HeaderPnl.ColumnCount = 3;
            this.HeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.HeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.HeaderPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.HeaderPnl.Controls.Add(this.CaptureClientTopLogoLbl, 1, 0);
            this.HeaderPnl.Controls.Add(this.LeftHeaderColorPnl, 0, 1);
            this.HeaderPnl.Controls.Add(this.CenterHeaderColorPnl, 1, 1);
            this.HeaderPnl.Controls.Add(this.RightHeaderColorPnl, 2, 1);
            this.HeaderPnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPnl.Location = new System.Drawing.Point(0, 0);
            this.HeaderPnl.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderPnl.MaximumSize = new System.Drawing.Size(0, 111);
            this.HeaderPnl.MinimumSize = new System.Drawing.Size(747, 111);
            this.HeaderPnl.Name = "HeaderPnl";
            this.HeaderPnl.RowCount = 2;
            this.HeaderPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.HeaderPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.HeaderPnl.Size = new System.Drawing.Size(747, 111);
            this.HeaderPnl.TabIndex = 0;
            // 
            // CaptureClientTopLogoLbl
            // 
            this.CaptureClientTopLogoLbl.AutoSize = true;
            this.CaptureClientTopLogoLbl.ForeColor = System.Drawing.Color.Transparent;
            this.CaptureClientTopLogoLbl.Location = new System.Drawing.Point(331, 0);
            this.CaptureClientTopLogoLbl.Margin = new System.Windows.Forms.Padding(0);
            this.CaptureClientTopLogoLbl.MaximumSize = new System.Drawing.Size(85, 39);
            this.CaptureClientTopLogoLbl.MinimumSize = new System.Drawing.Size(85, 39);
            this.CaptureClientTopLogoLbl.Name = "CaptureClientTopLogoLbl";
            this.CaptureClientTopLogoLbl.Size = new System.Drawing.Size(85, 39);
            this.CaptureClientTopLogoLbl.TabIndex = 3;
            this.CaptureClientTopLogoLbl.Visible = false;
            // 
            // LeftHeaderColorPnl
            // 
            this.LeftHeaderColorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftHeaderColorPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.LeftHeaderColorPnl.Controls.Add(this.HeaderLbl);
            this.LeftHeaderColorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftHeaderColorPnl.Location = new System.Drawing.Point(0, 39);
            this.LeftHeaderColorPnl.Margin = new System.Windows.Forms.Padding(0);
            this.LeftHeaderColorPnl.Name = "LeftHeaderColorPnl";
            this.LeftHeaderColorPnl.Size = new System.Drawing.Size(331, 72);
            this.LeftHeaderColorPnl.TabIndex = 0;
            // 
            // HeaderLbl
            // 
            this.HeaderLbl.AutoSize = true;
            this.HeaderLbl.Location = new System.Drawing.Point(20, 25);
            this.HeaderLbl.Margin = new System.Windows.Forms.Padding(27, 25, 0, 25);
            this.HeaderLbl.Name = "HeaderLbl";
            this.HeaderLbl.Size = new System.Drawing.Size(73, 13);
            this.HeaderLbl.TabIndex = 0;
            this.HeaderLbl.Text = "INITIALIZING";
            // 
            // CenterHeaderColorPnl
            // 
            this.CenterHeaderColorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CenterHeaderColorPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.CenterHeaderColorPnl.Controls.Add(this.CaptureClientBottomLogoLbl);
            this.CenterHeaderColorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterHeaderColorPnl.Location = new System.Drawing.Point(331, 39);
            this.CenterHeaderColorPnl.Margin = new System.Windows.Forms.Padding(0);
            this.CenterHeaderColorPnl.Name = "CenterHeaderColorPnl";
            this.CenterHeaderColorPnl.Size = new System.Drawing.Size(85, 72);
            this.CenterHeaderColorPnl.TabIndex = 1;

            // 
            // CaptureClientBottomLogoLbl
            // 
            this.CaptureClientBottomLogoLbl.AutoSize = true;
            this.CaptureClientBottomLogoLbl.Location = new System.Drawing.Point(0, 0);
            this.CaptureClientBottomLogoLbl.Margin = new System.Windows.Forms.Padding(0);
            this.CaptureClientBottomLogoLbl.MaximumSize = new System.Drawing.Size(85, 39);
            this.CaptureClientBottomLogoLbl.MinimumSize = new System.Drawing.Size(85, 39);
            this.CaptureClientBottomLogoLbl.Name = "CaptureClientBottomLogoLbl";
            this.CaptureClientBottomLogoLbl.Size = new System.Drawing.Size(85, 39);
            this.CaptureClientBottomLogoLbl.TabIndex = 0;
            
            this.CaptureClientBottomLogoLbl.Visible = false;
            // 
            // RightHeaderColorPnl
            // 
            this.RightHeaderColorPnl.AutoSize = true;
            this.RightHeaderColorPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightHeaderColorPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.RightHeaderColorPnl.Controls.Add(this.tableLayoutPanel1);
            this.RightHeaderColorPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightHeaderColorPnl.Location = new System.Drawing.Point(416, 39);
            this.RightHeaderColorPnl.Margin = new System.Windows.Forms.Padding(0);
            this.RightHeaderColorPnl.Name = "RightHeaderColorPnl";
            this.RightHeaderColorPnl.Size = new System.Drawing.Size(331, 72);
            this.RightHeaderColorPnl.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Controls.Add(this.SectionHeaderIconLbl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(331, 72);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // SectionHeaderIconLbl
            // 
            this.SectionHeaderIconLbl.BackColor = System.Drawing.Color.Transparent;
            this.SectionHeaderIconLbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.SectionHeaderIconLbl.Font = new System.Drawing.Font("PritaVioIconFont", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SectionHeaderIconLbl.ForeColor = System.Drawing.Color.White;
            this.SectionHeaderIconLbl.Location = new System.Drawing.Point(237, 4);
            this.SectionHeaderIconLbl.Margin = new System.Windows.Forms.Padding(10, 4, 0, 0);
            this.SectionHeaderIconLbl.MaximumSize = new System.Drawing.Size(67, 49);
            this.SectionHeaderIconLbl.MinimumSize = new System.Drawing.Size(67, 49);
            this.SectionHeaderIconLbl.Name = "SectionHeaderIconLbl";
            this.SectionHeaderIconLbl.Size = new System.Drawing.Size(67, 49);
            this.SectionHeaderIconLbl.TabIndex = 3;
            this.SectionHeaderIconLbl.Text = "\uED71";
            this.SectionHeaderIconLbl.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // MainTableLayout
            // 
            this.MainTableLayout.AutoSize = true;
            this.MainTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainTableLayout.BackColor = System.Drawing.Color.Transparent;
            this.MainTableLayout.ColumnCount = 1;
            this.MainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayout.Controls.Add(this.HeaderPnl, 0, 0);

            this.MainTableLayout.Controls.Add(this.InfoTablePnl, 0, 2);
            this.MainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.MainTableLayout.Name = "MainTableLayout";
            this.MainTableLayout.RowCount = 3;
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.MainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayout.Size = new System.Drawing.Size(747, 230);
            this.MainTableLayout.TabIndex = 1;
            // 
            // InfoTablePnl
            // 
            this.InfoTablePnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InfoTablePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.InfoTablePnl.ColumnCount = 1;
            this.InfoTablePnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InfoTablePnl.Controls.Add(this.infoLayoutPnl, 0, 0);
            this.InfoTablePnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoTablePnl.Location = new System.Drawing.Point(0, 112);
            this.InfoTablePnl.Margin = new System.Windows.Forms.Padding(0);
            this.InfoTablePnl.MaximumSize = new System.Drawing.Size(0, 118);
            this.InfoTablePnl.MinimumSize = new System.Drawing.Size(0, 118);
            this.InfoTablePnl.Name = "InfoTablePnl";
            this.InfoTablePnl.RowCount = 1;
            this.InfoTablePnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.InfoTablePnl.Size = new System.Drawing.Size(747, 118);
            this.InfoTablePnl.TabIndex = 4;
            // 
            // infoLayoutPnl
            // 
            this.infoLayoutPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.infoLayoutPnl.ColumnCount = 3;
            this.infoLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.70092F));
            this.infoLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.29908F));
            this.infoLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.infoLayoutPnl.Controls.Add(this.UserIdentityLbl, 0, 1);
            this.infoLayoutPnl.Controls.Add(this.EndpointStatusLbl, 0, 2);
            this.infoLayoutPnl.Controls.Add(this.EndpointMngPolicyUserLbl, 1, 0);
            this.infoLayoutPnl.Controls.Add(this.UserIdentityUserLbl, 1, 1);
            this.infoLayoutPnl.Controls.Add(this.EndpointStatusUserLbl, 1, 2);
            this.infoLayoutPnl.Controls.Add(this.EndpointStatusIconLbl, 2, 2);
            this.infoLayoutPnl.Controls.Add(this.EndpointMngPolicyLbl, 0, 0);
            this.infoLayoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoLayoutPnl.Location = new System.Drawing.Point(27, 0);
            this.infoLayoutPnl.Margin = new System.Windows.Forms.Padding(27, 0, 29, 0);
            this.infoLayoutPnl.Name = "infoLayoutPnl";
            this.infoLayoutPnl.RowCount = 3;
            this.infoLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.infoLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.infoLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.infoLayoutPnl.Size = new System.Drawing.Size(691, 142);
            this.infoLayoutPnl.TabIndex = 1;
            // 
            // UserIdentityLbl
            // 
            this.UserIdentityLbl.AutoSize = true;
            this.UserIdentityLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserIdentityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UserIdentityLbl.Location = new System.Drawing.Point(4, 40);
            this.UserIdentityLbl.Margin = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.UserIdentityLbl.Name = "UserIdentityLbl";
            this.UserIdentityLbl.Size = new System.Drawing.Size(334, 29);
            this.UserIdentityLbl.TabIndex = 2;
            this.UserIdentityLbl.Text = "User Identity";
            this.UserIdentityLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EndpointStatusLbl
            // 
            this.EndpointStatusLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EndpointStatusLbl.AutoSize = true;
            this.EndpointStatusLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.EndpointStatusLbl.Location = new System.Drawing.Point(230, 73);
            this.EndpointStatusLbl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.EndpointStatusLbl.Name = "EndpointStatusLbl";
            this.EndpointStatusLbl.Size = new System.Drawing.Size(108, 17);
            this.EndpointStatusLbl.TabIndex = 2;
            this.EndpointStatusLbl.Text = "Device Status";
            this.EndpointStatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EndpointMngPolicyUserLbl
            // 
            this.EndpointMngPolicyUserLbl.AutoSize = true;
            this.EndpointMngPolicyUserLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EndpointMngPolicyUserLbl.Location = new System.Drawing.Point(342, 11);
            this.EndpointMngPolicyUserLbl.Margin = new System.Windows.Forms.Padding(0, 11, 0, 0);
            this.EndpointMngPolicyUserLbl.Name = "EndpointMngPolicyUserLbl";
            this.EndpointMngPolicyUserLbl.Size = new System.Drawing.Size(306, 27);
            this.EndpointMngPolicyUserLbl.TabIndex = 2;
            this.EndpointMngPolicyUserLbl.Text = "EndpointMngPolicyUserLbl";
            this.EndpointMngPolicyUserLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EndpointMngPolicyUserLbl.MouseHover += new System.EventHandler(this.EndpointMngPolicyUserLbl_MouseHover);
            // 
            // UserIdentityUserLbl
            // 
            this.UserIdentityUserLbl.AutoSize = true;
            this.UserIdentityUserLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserIdentityUserLbl.Location = new System.Drawing.Point(342, 40);
            this.UserIdentityUserLbl.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.UserIdentityUserLbl.Name = "UserIdentityUserLbl";
            this.UserIdentityUserLbl.Size = new System.Drawing.Size(306, 29);
            this.UserIdentityUserLbl.TabIndex = 2;
            this.UserIdentityUserLbl.Text = "UserIdentityUserLbl";
            this.UserIdentityUserLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EndpointStatusUserLbl
            // 
            this.EndpointStatusUserLbl.AutoSize = true;
            this.EndpointStatusUserLbl.Location = new System.Drawing.Point(342, 73);
            this.EndpointStatusUserLbl.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.EndpointStatusUserLbl.Name = "EndpointStatusUserLbl";
            this.EndpointStatusUserLbl.Size = new System.Drawing.Size(115, 13);
            this.EndpointStatusUserLbl.TabIndex = 2;
            this.EndpointStatusUserLbl.Text = "EndpointStatusUserLbl";
            this.EndpointStatusUserLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           
            // 
            // EndpointStatusIconLbl
            // 
            this.EndpointStatusIconLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EndpointStatusIconLbl.Font = new System.Drawing.Font("PritaVioIconFont", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EndpointStatusIconLbl.ForeColor = System.Drawing.Color.White;
            this.EndpointStatusIconLbl.Location = new System.Drawing.Point(652, 73);
            this.EndpointStatusIconLbl.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.EndpointStatusIconLbl.MaximumSize = new System.Drawing.Size(39, 36);
            this.EndpointStatusIconLbl.MinimumSize = new System.Drawing.Size(39, 36);
            this.EndpointStatusIconLbl.Name = "EndpointStatusIconLbl";
            this.EndpointStatusIconLbl.Size = new System.Drawing.Size(39, 36);
            this.EndpointStatusIconLbl.TabIndex = 3;
            this.EndpointStatusIconLbl.Text = "\uED71";
            this.EndpointStatusIconLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EndpointMngPolicyLbl
            // 
            this.EndpointMngPolicyLbl.AutoSize = true;
            this.EndpointMngPolicyLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EndpointMngPolicyLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EndpointMngPolicyLbl.Location = new System.Drawing.Point(0, 0);
            this.EndpointMngPolicyLbl.Margin = new System.Windows.Forms.Padding(0);
            this.EndpointMngPolicyLbl.Name = "EndpointMngPolicyLbl";
            this.EndpointMngPolicyLbl.Padding = new System.Windows.Forms.Padding(0, 10, 4, 0);
            this.EndpointMngPolicyLbl.Size = new System.Drawing.Size(342, 38);
            this.EndpointMngPolicyLbl.TabIndex = 2;
            this.EndpointMngPolicyLbl.Text = "Client Policy";
            this.EndpointMngPolicyLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          
            // 
            // DashboardHeaderStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Controls.Add(this.MainTableLayout);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(747, 224);
            this.Name = "DashboardHeaderStatus";
            this.Size = new System.Drawing.Size(747, 230);
            this.Load += new System.EventHandler(this.DashboardHeaderStatus_Load);
            this.Resize += new System.EventHandler(this.DashboardHeaderStatus_Resize);
            this.HeaderPnl.ResumeLayout(false);
            this.HeaderPnl.PerformLayout();
            this.LeftHeaderColorPnl.ResumeLayout(false);
            this.LeftHeaderColorPnl.PerformLayout();
            this.CenterHeaderColorPnl.ResumeLayout(false);
            this.CenterHeaderColorPnl.PerformLayout();
            this.RightHeaderColorPnl.ResumeLayout(false);
            this.RightHeaderColorPnl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.MainTableLayout.ResumeLayout(false);
            this.MainTableLayout.PerformLayout();
            this.InfoTablePnl.ResumeLayout(false);
            this.infoLayoutPnl.ResumeLayout(false);
            this.infoLayoutPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
