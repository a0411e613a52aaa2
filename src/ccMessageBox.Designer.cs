using System.Windows.Forms;

namespace ObmeRen
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    public partial class ccMessageBox : Form 
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainLayoutPnl;
        private TableLayoutPanel buttonLayoutPnl;
        private CaptureClientBtn okBtn;
        private TableLayoutPanel tableLayoutPanel1;
        private Label msgIconLbl;
        private Label msgLbl;
        private CaptureClientBtn cancelBtn;
        private CaptureClientBtn yesBtn;
        private CaptureClientBtn noBtn;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ccMessageBox));
            this.mainLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this.buttonLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this.cancelBtn = new ObmeRen.CaptureClientBtn();
            this.okBtn = new ObmeRen.CaptureClientBtn();
            this.yesBtn = new ObmeRen.CaptureClientBtn();
            this.noBtn = new ObmeRen.CaptureClientBtn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.msgIconLbl = new System.Windows.Forms.Label();
            this.msgLbl = new System.Windows.Forms.Label();
            this.mainLayoutPnl.SuspendLayout();
            this.buttonLayoutPnl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayoutPnl
            // 
            this.mainLayoutPnl.BackColor = System.Drawing.Color.White;
            this.mainLayoutPnl.ColumnCount = 1;
            this.mainLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPnl.Controls.Add(this.buttonLayoutPnl, 0, 1);
            this.mainLayoutPnl.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.mainLayoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPnl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPnl.Margin = new System.Windows.Forms.Padding(0);
            this.mainLayoutPnl.Name = "mainLayoutPnl";
            this.mainLayoutPnl.RowCount = 2;
            this.mainLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.mainLayoutPnl.Size = new System.Drawing.Size(480, 160);
            this.mainLayoutPnl.TabIndex = 0;
            // 
            // buttonLayoutPnl
            // 
            this.buttonLayoutPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.buttonLayoutPnl.ColumnCount = 6;
            this.buttonLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.buttonLayoutPnl.Controls.Add(this.cancelBtn, 0, 0);
            this.buttonLayoutPnl.Controls.Add(this.okBtn, 0, 0);
            this.buttonLayoutPnl.Controls.Add(this.yesBtn, 2, 0);
            this.buttonLayoutPnl.Controls.Add(this.noBtn, 3, 0);
            this.buttonLayoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonLayoutPnl.Location = new System.Drawing.Point(0, 101);
            this.buttonLayoutPnl.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLayoutPnl.Name = "buttonLayoutPnl";
            this.buttonLayoutPnl.RowCount = 1;
            this.buttonLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonLayoutPnl.Size = new System.Drawing.Size(480, 59);
            this.buttonLayoutPnl.TabIndex = 0;
            // 
            // cancelBtn
            // 
            this.cancelBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.buttonText = "Cancel";
            this.cancelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.cancelBtn.ForeColor = System.Drawing.Color.Transparent;
            this.cancelBtn.Location = new System.Drawing.Point(157, 17);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(15, 17, 0, 0);
            this.cancelBtn.MaximumSize = new System.Drawing.Size(92, 26);
            this.cancelBtn.MinimumSize = new System.Drawing.Size(92, 26);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(92, 26);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.ccBtnEvent += new ObmeRen.CaptureClientBtn.ccBtnClickedDel(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.okBtn.BackColor = System.Drawing.Color.Transparent;
            this.okBtn.buttonText = "OK";
            this.okBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.okBtn.ForeColor = System.Drawing.Color.Transparent;
            this.okBtn.Location = new System.Drawing.Point(50, 17);
            this.okBtn.Margin = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.okBtn.MaximumSize = new System.Drawing.Size(92, 26);
            this.okBtn.MinimumSize = new System.Drawing.Size(92, 26);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(92, 26);
            this.okBtn.TabIndex = 0;
            this.okBtn.ccBtnEvent += new ObmeRen.CaptureClientBtn.ccBtnClickedDel(this.okBtn_Click);
            // 
            // yesBtn
            // 
            this.yesBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.yesBtn.BackColor = System.Drawing.Color.Transparent;
            this.yesBtn.buttonText = "Yes";
            this.yesBtn.ForeColor = System.Drawing.Color.Transparent;
            this.yesBtn.Location = new System.Drawing.Point(264, 17);
            this.yesBtn.Margin = new System.Windows.Forms.Padding(15, 17, 0, 0);
            this.yesBtn.MaximumSize = new System.Drawing.Size(92, 26);
            this.yesBtn.MinimumSize = new System.Drawing.Size(92, 26);
            this.yesBtn.Name = "yesBtn";
            this.yesBtn.Size = new System.Drawing.Size(92, 26);
            this.yesBtn.TabIndex = 2;
            this.yesBtn.ccBtnEvent += new ObmeRen.CaptureClientBtn.ccBtnClickedDel(this.yesBtn_ccBtnEvent);
            // 
            // noBtn
            // 
            this.noBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.noBtn.BackColor = System.Drawing.Color.Transparent;
            this.noBtn.buttonText = "No";
            this.noBtn.ForeColor = System.Drawing.Color.Transparent;
            this.noBtn.Location = new System.Drawing.Point(371, 17);
            this.noBtn.Margin = new System.Windows.Forms.Padding(15, 17, 0, 0);
            this.noBtn.MaximumSize = new System.Drawing.Size(92, 26);
            this.noBtn.MinimumSize = new System.Drawing.Size(92, 26);
            this.noBtn.Name = "noBtn";
            this.noBtn.Size = new System.Drawing.Size(92, 26);
            this.noBtn.TabIndex = 3;
            this.noBtn.ccBtnEvent += new ObmeRen.CaptureClientBtn.ccBtnClickedDel(this.noBtn_ccBtnEvent);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.msgIconLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.msgLbl, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 64);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 101);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // msgIconLbl
            // 
            this.msgIconLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.msgIconLbl.AutoSize = true;
            this.msgIconLbl.Font = new System.Drawing.Font("PritaVioIconFont", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.msgIconLbl.Image = global::ObmeRen.Properties.Resources.Icon_64x64;
            this.msgIconLbl.Location = new System.Drawing.Point(10, 18);
            this.msgIconLbl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.msgIconLbl.MaximumSize = new System.Drawing.Size(64, 64);
            this.msgIconLbl.MinimumSize = new System.Drawing.Size(64, 64);
            this.msgIconLbl.Name = "msgIconLbl";
            this.msgIconLbl.Size = new System.Drawing.Size(64, 64);
            this.msgIconLbl.TabIndex = 0;
            this.msgIconLbl.Text = "\uEA53";
            this.msgIconLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // msgLbl
            // 
            this.msgLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.msgLbl.AutoSize = true;
            this.msgLbl.Location = new System.Drawing.Point(94, 32);
            this.msgLbl.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.msgLbl.Name = "msgLbl";
            this.msgLbl.Size = new System.Drawing.Size(386, 36);
            this.msgLbl.TabIndex = 1;
            this.msgLbl.Text = "Sample Msg\r\nsmaple msg\r\n";
            // 
            // ccMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(480, 160);
            this.ControlBox = false;
            this.Controls.Add(this.mainLayoutPnl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Nunito Light", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ccMessageBox";
            this.ShowInTaskbar = false;
            this.Text = "SampleTitle";
            this.TopMost = true;
            this.mainLayoutPnl.ResumeLayout(false);
            this.buttonLayoutPnl.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
