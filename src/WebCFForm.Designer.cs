namespace ObmeRen
{
    partial class WebCFForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebCFForm));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.topLinePnl = new System.Windows.Forms.Panel();
            this.sectionLbl = new System.Windows.Forms.Label();
            this.ATPdscLbl = new System.Windows.Forms.Label();
            this.atpLicLbl = new System.Windows.Forms.Label();
            this.wcfSettingsTbl = new ObmeRen.ccTableLayout();
            this.webFilteringPolicyLbl = new System.Windows.Forms.Label();
            this.webFilteringSafeSearchLbl = new System.Windows.Forms.Label();
            this.webFilteringPolicyTextLbl = new System.Windows.Forms.Label();
            this.webFilteringSafeSearchTextLbl = new System.Windows.Forms.Label();
            this.webFilteringLastUpdateLbl = new System.Windows.Forms.Label();
            this.webFilteringFilterLbl = new System.Windows.Forms.Label();
            this.webFilteringFilterTextLbl = new System.Windows.Forms.Label();
            this.webFilteringLastUpdateTextLbl = new System.Windows.Forms.Label();
            this.webCFInfoLbl = new System.Windows.Forms.Label();
            this.wcfItemsTbl = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel3.SuspendLayout();
            this.wcfSettingsTbl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.sectionLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ATPdscLbl, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.atpLicLbl, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.wcfSettingsTbl, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.webCFInfoLbl, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.wcfItemsTbl, 0, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 1);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(18);
            this.tableLayoutPanel3.RowCount = 8;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 390F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(833, 535);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.topLinePnl.Location = new System.Drawing.Point(18, 18);
            this.topLinePnl.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.topLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.topLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new System.Drawing.Size(795, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // sectionLbl
            // 
            this.sectionLbl.AutoSize = true;
            this.sectionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sectionLbl.ForeColor = System.Drawing.Color.Black;
            this.sectionLbl.Location = new System.Drawing.Point(18, 23);
            this.sectionLbl.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.sectionLbl.Name = "sectionLbl";
            this.sectionLbl.Size = new System.Drawing.Size(224, 20);
            this.sectionLbl.TabIndex = 3;
            this.sectionLbl.Text = "WEB CONTENT FILTERING";
            // 
            // ATPdscLbl
            // 
            this.ATPdscLbl.AutoSize = true;
            this.ATPdscLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ATPdscLbl.ForeColor = System.Drawing.Color.Black;
            this.ATPdscLbl.Location = new System.Drawing.Point(20, 57);
            this.ATPdscLbl.Margin = new System.Windows.Forms.Padding(2, 14, 0, 0);
            this.ATPdscLbl.Name = "ATPdscLbl";
            this.ATPdscLbl.Size = new System.Drawing.Size(772, 39);
            this.ATPdscLbl.TabIndex = 5;
            this.ATPdscLbl.Text = resources.GetString("ATPdscLbl.Text");
            // 
            // atpLicLbl
            // 
            this.atpLicLbl.AutoSize = true;
            this.atpLicLbl.Location = new System.Drawing.Point(18, 96);
            this.atpLicLbl.Margin = new System.Windows.Forms.Padding(0);
            this.atpLicLbl.Name = "atpLicLbl";
            this.atpLicLbl.Size = new System.Drawing.Size(337, 13);
            this.atpLicLbl.TabIndex = 6;
            this.atpLicLbl.Text = "Web Content Filtering requires a Capture Premier Protection or Capture Advanced Pr" +
    "otection license";
            // 
            // wcfSettingsTbl
            // 
            this.wcfSettingsTbl.ColumnCount = 2;
            this.wcfSettingsTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.wcfSettingsTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wcfSettingsTbl.Controls.Add(this.webFilteringPolicyLbl, 0, 0);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringSafeSearchLbl, 0, 3);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringPolicyTextLbl, 1, 0);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringSafeSearchTextLbl, 1, 3);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringLastUpdateLbl, 0, 1);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringFilterLbl, 0, 2);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringFilterTextLbl, 1, 2);
            this.wcfSettingsTbl.Controls.Add(this.webFilteringLastUpdateTextLbl, 1, 1);
            this.wcfSettingsTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wcfSettingsTbl.Location = new System.Drawing.Point(18, 129);
            this.wcfSettingsTbl.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.wcfSettingsTbl.Name = "wcfSettingsTbl";
            this.wcfSettingsTbl.RowCount = 4;
            this.wcfSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.wcfSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.wcfSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.wcfSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.wcfSettingsTbl.Size = new System.Drawing.Size(797, 132);
            this.wcfSettingsTbl.TabIndex = 9;
            this.wcfSettingsTbl.Visible = false;
            // 
            // webFilteringPolicyLbl
            // 
            this.webFilteringPolicyLbl.AutoSize = true;
            this.webFilteringPolicyLbl.Location = new System.Drawing.Point(0, 0);
            this.webFilteringPolicyLbl.Margin = new System.Windows.Forms.Padding(0);
            this.webFilteringPolicyLbl.Name = "webFilteringPolicyLbl";
            this.webFilteringPolicyLbl.Size = new System.Drawing.Size(35, 13);
            this.webFilteringPolicyLbl.TabIndex = 0;
            this.webFilteringPolicyLbl.Text = "Policy";
            // 
            // webFilteringSafeSearchLbl
            // 
            this.webFilteringSafeSearchLbl.AutoSize = true;
            this.webFilteringSafeSearchLbl.Location = new System.Drawing.Point(0, 87);
            this.webFilteringSafeSearchLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webFilteringSafeSearchLbl.Name = "webFilteringSafeSearchLbl";
            this.webFilteringSafeSearchLbl.Size = new System.Drawing.Size(66, 13);
            this.webFilteringSafeSearchLbl.TabIndex = 3;
            this.webFilteringSafeSearchLbl.Text = "Safe Search";
            // 
            // webFilteringPolicyTextLbl
            // 
            this.webFilteringPolicyTextLbl.AutoSize = true;
            this.webFilteringPolicyTextLbl.Location = new System.Drawing.Point(200, 0);
            this.webFilteringPolicyTextLbl.Margin = new System.Windows.Forms.Padding(0);
            this.webFilteringPolicyTextLbl.Name = "webFilteringPolicyTextLbl";
            this.webFilteringPolicyTextLbl.Size = new System.Drawing.Size(65, 13);
            this.webFilteringPolicyTextLbl.TabIndex = 4;
            this.webFilteringPolicyTextLbl.Text = "Not enabled";
            this.webFilteringPolicyTextLbl.MouseHover += new System.EventHandler(this.webFilteringPolicyTextLbl_MouseHover);
            // 
            // webFilteringSafeSearchTextLbl
            // 
            this.webFilteringSafeSearchTextLbl.AutoSize = true;
            this.webFilteringSafeSearchTextLbl.Location = new System.Drawing.Point(200, 87);
            this.webFilteringSafeSearchTextLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webFilteringSafeSearchTextLbl.Name = "webFilteringSafeSearchTextLbl";
            this.webFilteringSafeSearchTextLbl.Size = new System.Drawing.Size(42, 13);
            this.webFilteringSafeSearchTextLbl.TabIndex = 7;
            this.webFilteringSafeSearchTextLbl.Text = "Disable";
            // 
            // webFilteringLastUpdateLbl
            // 
            this.webFilteringLastUpdateLbl.AutoSize = true;
            this.webFilteringLastUpdateLbl.Location = new System.Drawing.Point(0, 29);
            this.webFilteringLastUpdateLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webFilteringLastUpdateLbl.Name = "webFilteringLastUpdateLbl";
            this.webFilteringLastUpdateLbl.Size = new System.Drawing.Size(71, 13);
            this.webFilteringLastUpdateLbl.TabIndex = 2;
            this.webFilteringLastUpdateLbl.Text = "Last Updated";
            // 
            // webFilteringFilterLbl
            // 
            this.webFilteringFilterLbl.AutoSize = true;
            this.webFilteringFilterLbl.Location = new System.Drawing.Point(0, 58);
            this.webFilteringFilterLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webFilteringFilterLbl.Name = "webFilteringFilterLbl";
            this.webFilteringFilterLbl.Size = new System.Drawing.Size(60, 13);
            this.webFilteringFilterLbl.TabIndex = 1;
            this.webFilteringFilterLbl.Text = "Filter Name";
            // 
            // webFilteringFilterTextLbl
            // 
            this.webFilteringFilterTextLbl.AutoSize = true;
            this.webFilteringFilterTextLbl.Location = new System.Drawing.Point(200, 58);
            this.webFilteringFilterTextLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webFilteringFilterTextLbl.Name = "webFilteringFilterTextLbl";
            this.webFilteringFilterTextLbl.Size = new System.Drawing.Size(0, 13);
            this.webFilteringFilterTextLbl.TabIndex = 5;
            // 
            // webFilteringLastUpdateTextLbl
            // 
            this.webFilteringLastUpdateTextLbl.AutoSize = true;
            this.webFilteringLastUpdateTextLbl.Location = new System.Drawing.Point(200, 29);
            this.webFilteringLastUpdateTextLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.webFilteringLastUpdateTextLbl.Name = "webFilteringLastUpdateTextLbl";
            this.webFilteringLastUpdateTextLbl.Size = new System.Drawing.Size(36, 13);
            this.webFilteringLastUpdateTextLbl.TabIndex = 6;
            this.webFilteringLastUpdateTextLbl.Text = "Never";
            // 
            // webCFInfoLbl
            // 
            this.webCFInfoLbl.AutoSize = true;
            this.webCFInfoLbl.Location = new System.Drawing.Point(18, 271);
            this.webCFInfoLbl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.webCFInfoLbl.Name = "webCFInfoLbl";
            this.webCFInfoLbl.Size = new System.Drawing.Size(235, 13);
            this.webCFInfoLbl.TabIndex = 0;
            this.webCFInfoLbl.Text = "Web Content Filtering has not blocked any sites.";
            this.webCFInfoLbl.Visible = false;
            // 
            // wcfItemsTbl
            // 
            this.wcfItemsTbl.AutoScroll = true;
            this.wcfItemsTbl.AutoSize = false;
            this.wcfItemsTbl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.wcfItemsTbl.ColumnCount = 1;
            this.wcfItemsTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.wcfItemsTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wcfItemsTbl.Location = new System.Drawing.Point(18, 299);
            this.wcfItemsTbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.wcfItemsTbl.MaximumSize = new System.Drawing.Size(550, 405);
            this.wcfItemsTbl.MinimumSize = new System.Drawing.Size(550, 405);
            this.wcfItemsTbl.Name = "wcfItemsTbl";
            this.wcfItemsTbl.RowCount = 1;
            this.wcfItemsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.wcfItemsTbl.Size = new System.Drawing.Size(550, 405);
            this.wcfItemsTbl.TabIndex = 8;
            // 
            // WebCFForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WebCFForm";
            this.Padding = new System.Windows.Forms.Padding(5, 1, 2, 2);
            this.Size = new System.Drawing.Size(840, 538);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.wcfSettingsTbl.ResumeLayout(false);
            this.wcfSettingsTbl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel topLinePnl;
        private System.Windows.Forms.Label atpLicLbl;
        private System.Windows.Forms.Label webCFInfoLbl;
        private System.Windows.Forms.TableLayoutPanel wcfItemsTbl;
        private ccTableLayout wcfSettingsTbl;
        private System.Windows.Forms.Label webFilteringPolicyLbl;
        private System.Windows.Forms.Label webFilteringFilterLbl;
        private System.Windows.Forms.Label webFilteringLastUpdateLbl;
        private System.Windows.Forms.Label webFilteringSafeSearchLbl;
        private System.Windows.Forms.Label webFilteringPolicyTextLbl;
        private System.Windows.Forms.Label webFilteringFilterTextLbl;
        private System.Windows.Forms.Label webFilteringLastUpdateTextLbl;
        private System.Windows.Forms.Label webFilteringSafeSearchTextLbl;
        private System.Windows.Forms.Label sectionLbl;
        private System.Windows.Forms.Label ATPdscLbl;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
