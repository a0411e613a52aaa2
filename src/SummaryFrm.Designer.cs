namespace ObmeRen
{
    partial class SummaryFrm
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
            this.clientPolicyTxtLbl = new System.Windows.Forms.Label();
            this.policyUpdateTxtLbl = new System.Windows.Forms.Label();
            this.userIdTxtLbl = new System.Windows.Forms.Label();
            this.clientPolicyLbl = new System.Windows.Forms.Label();
            this.policyUpdateLbl = new System.Windows.Forms.Label();
            this.userIdLbl = new System.Windows.Forms.Label();
            this.summaryLbl = new System.Windows.Forms.Label();
            this.networkProtectionTxtLbl = new System.Windows.Forms.Label();
            this.networkProtectionLbl = new System.Windows.Forms.Label();
            this.deviceStatusTxtLbl = new System.Windows.Forms.Label();
            this.deviceStatusLbl = new System.Windows.Forms.Label();
            this.bottomLinePnl = new System.Windows.Forms.Panel();
            this.topLinePnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.statusIconLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.licTypeTxtLbl = new System.Windows.Forms.Label();
            this.licStatusTxtLbl = new System.Windows.Forms.Label();
            this.MgmtSrvTxtLbl = new System.Windows.Forms.Label();
            this.licTypeLbl = new System.Windows.Forms.Label();
            this.licStatusLbl = new System.Windows.Forms.Label();
            this.tentantNameTxtLbl = new System.Windows.Forms.Label();
            this.tentantNameLbl = new System.Windows.Forms.Label();
            this.tenantIDTxtLbl = new System.Windows.Forms.Label();
            this.tenantIDLbl = new System.Windows.Forms.Label();
            this.deviceNameTxtLbl = new System.Windows.Forms.Label();
            this.deviceNameLbl = new System.Windows.Forms.Label();
            this.deviceIDTxtLbl = new System.Windows.Forms.Label();
            this.deviceIDLbl = new System.Windows.Forms.Label();
            this.installTokenTxtLbl = new System.Windows.Forms.Label();
            this.installTokenLbl = new System.Windows.Forms.Label();
            this.MgmtSrvLbl = new System.Windows.Forms.LinkLabel();
            this.licRegLbl = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // clientPolicyTxtLbl
            // 
            this.clientPolicyTxtLbl.AutoSize = true;
            this.clientPolicyTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.clientPolicyTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.clientPolicyTxtLbl.Location = new System.Drawing.Point(0, 0);
            this.clientPolicyTxtLbl.Margin = new System.Windows.Forms.Padding(0);
            this.clientPolicyTxtLbl.Name = "clientPolicyTxtLbl";
            this.clientPolicyTxtLbl.Size = new System.Drawing.Size(64, 13);
            this.clientPolicyTxtLbl.TabIndex = 1;
            this.clientPolicyTxtLbl.Text = "Client Policy";
            // 
            // policyUpdateTxtLbl
            // 
            this.policyUpdateTxtLbl.AutoSize = true;
            this.policyUpdateTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyUpdateTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.policyUpdateTxtLbl.Location = new System.Drawing.Point(0, 28);
            this.policyUpdateTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.policyUpdateTxtLbl.Name = "policyUpdateTxtLbl";
            this.policyUpdateTxtLbl.Size = new System.Drawing.Size(79, 13);
            this.policyUpdateTxtLbl.TabIndex = 2;
            this.policyUpdateTxtLbl.Text = "Policy Updated";
            // 
            // userIdTxtLbl
            // 
            this.userIdTxtLbl.AutoSize = true;
            this.userIdTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.userIdTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.userIdTxtLbl.Location = new System.Drawing.Point(0, 56);
            this.userIdTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.userIdTxtLbl.Name = "userIdTxtLbl";
            this.userIdTxtLbl.Size = new System.Drawing.Size(66, 13);
            this.userIdTxtLbl.TabIndex = 3;
            this.userIdTxtLbl.Text = "User Identity";
            // 
            // clientPolicyLbl
            // 
            this.clientPolicyLbl.AutoSize = true;
            this.clientPolicyLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.clientPolicyLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.clientPolicyLbl.Location = new System.Drawing.Point(200, 0);
            this.clientPolicyLbl.Margin = new System.Windows.Forms.Padding(0);
            this.clientPolicyLbl.Name = "clientPolicyLbl";
            this.clientPolicyLbl.Size = new System.Drawing.Size(41, 13);
            this.clientPolicyLbl.TabIndex = 5;
            this.clientPolicyLbl.Text = "Default";
            this.clientPolicyLbl.MouseHover += new System.EventHandler(this.clientPolicyLbl_MouseHover);
            // 
            // policyUpdateLbl
            // 
            this.policyUpdateLbl.AutoSize = true;
            this.policyUpdateLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.policyUpdateLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.policyUpdateLbl.Location = new System.Drawing.Point(200, 28);
            this.policyUpdateLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.policyUpdateLbl.Name = "policyUpdateLbl";
            this.policyUpdateLbl.Size = new System.Drawing.Size(36, 13);
            this.policyUpdateLbl.TabIndex = 6;
            this.policyUpdateLbl.Text = "Never";
            // 
            // userIdLbl
            // 
            this.userIdLbl.AutoSize = true;
            this.userIdLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.userIdLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.userIdLbl.Location = new System.Drawing.Point(200, 56);
            this.userIdLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.userIdLbl.Name = "userIdLbl";
            this.userIdLbl.Size = new System.Drawing.Size(53, 13);
            this.userIdLbl.TabIndex = 7;
            this.userIdLbl.Text = "Unknown";
            // 
            // summaryLbl
            // 
            this.summaryLbl.AutoSize = true;
            this.summaryLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.summaryLbl.ForeColor = System.Drawing.Color.Black;
            this.summaryLbl.Location = new System.Drawing.Point(18, 23);
            this.summaryLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.summaryLbl.Name = "summaryLbl";
            this.summaryLbl.Size = new System.Drawing.Size(93, 20);
            this.summaryLbl.TabIndex = 3;
            this.summaryLbl.Text = "SUMMARY";
            // 
            // networkProtectionTxtLbl
            // 
            this.networkProtectionTxtLbl.AutoSize = true;
            this.networkProtectionTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.networkProtectionTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.networkProtectionTxtLbl.Location = new System.Drawing.Point(0, 84);
            this.networkProtectionTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.networkProtectionTxtLbl.Name = "networkProtectionTxtLbl";
            this.networkProtectionTxtLbl.Size = new System.Drawing.Size(98, 13);
            this.networkProtectionTxtLbl.TabIndex = 8;
            this.networkProtectionTxtLbl.Text = "Network Protection";
            // 
            // networkProtectionLbl
            // 
            this.networkProtectionLbl.AutoSize = true;
            this.networkProtectionLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.networkProtectionLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.networkProtectionLbl.Location = new System.Drawing.Point(200, 84);
            this.networkProtectionLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.networkProtectionLbl.Name = "networkProtectionLbl";
            this.networkProtectionLbl.Size = new System.Drawing.Size(153, 13);
            this.networkProtectionLbl.TabIndex = 9;
            this.networkProtectionLbl.Text = "PritaVio firewall not detected";
            // 
            // deviceStatusTxtLbl
            // 
            this.deviceStatusTxtLbl.AutoSize = true;
            this.deviceStatusTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.deviceStatusTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.deviceStatusTxtLbl.Location = new System.Drawing.Point(0, 112);
            this.deviceStatusTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.deviceStatusTxtLbl.Name = "deviceStatusTxtLbl";
            this.deviceStatusTxtLbl.Size = new System.Drawing.Size(74, 5);
            this.deviceStatusTxtLbl.TabIndex = 8;
            this.deviceStatusTxtLbl.Text = "Device Status";
            // 
            // deviceStatusLbl
            // 
            this.deviceStatusLbl.AutoSize = true;
            this.deviceStatusLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.deviceStatusLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.deviceStatusLbl.Location = new System.Drawing.Point(200, 112);
            this.deviceStatusLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.deviceStatusLbl.Name = "deviceStatusLbl";
            this.deviceStatusLbl.Size = new System.Drawing.Size(106, 5);
            this.deviceStatusLbl.TabIndex = 9;
            this.deviceStatusLbl.Text = "Online and compliant";
            // 
            // bottomLinePnl
            // 
            this.bottomLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomLinePnl.AutoSize = true;
            this.bottomLinePnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bottomLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.bottomLinePnl.Location = new System.Drawing.Point(18, 208);
            this.bottomLinePnl.Margin = new System.Windows.Forms.Padding(0, 30, 8, 0);
            this.bottomLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.bottomLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.bottomLinePnl.Name = "bottomLinePnl";
            this.bottomLinePnl.Size = new System.Drawing.Size(549, 1);
            this.bottomLinePnl.TabIndex = 4;
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topLinePnl.AutoSize = true;
            this.topLinePnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.topLinePnl.Location = new System.Drawing.Point(18, 17);
            this.topLinePnl.Margin = new System.Windows.Forms.Padding(0, 2, 8, 0);
            this.topLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.topLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new System.Drawing.Size(549, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.clientPolicyTxtLbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.clientPolicyLbl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.policyUpdateTxtLbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.policyUpdateLbl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.userIdTxtLbl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.userIdLbl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.networkProtectionTxtLbl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.networkProtectionLbl, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.deviceStatusTxtLbl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.deviceStatusLbl, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.statusIconLbl, 2, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 67);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 24, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(557, 117);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // statusIconLbl
            // 
            this.statusIconLbl.AutoSize = true;
            this.statusIconLbl.Location = new System.Drawing.Point(462, 112);
            this.statusIconLbl.Margin = new System.Windows.Forms.Padding(0, 15, 25, 0);
            this.statusIconLbl.Name = "statusIconLbl";
            this.statusIconLbl.Size = new System.Drawing.Size(70, 5);
            this.statusIconLbl.TabIndex = 10;
            this.statusIconLbl.Text = "statusLblIcon";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.bottomLinePnl, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.summaryLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.licRegLbl, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 2);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(18, 15, 18, 18);
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(593, 646);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.licTypeTxtLbl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.licStatusTxtLbl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.MgmtSrvTxtLbl, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.licTypeLbl, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.licStatusLbl, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tentantNameTxtLbl, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tentantNameLbl, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tenantIDTxtLbl, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tenantIDLbl, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.deviceNameTxtLbl, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.deviceNameLbl, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.deviceIDTxtLbl, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.deviceIDLbl, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.installTokenTxtLbl, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.installTokenLbl, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.MgmtSrvLbl, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(18, 251);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 24, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(557, 377);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // licTypeTxtLbl
            // 
            this.licTypeTxtLbl.AutoSize = true;
            this.licTypeTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.licTypeTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.licTypeTxtLbl.Location = new System.Drawing.Point(0, 0);
            this.licTypeTxtLbl.Margin = new System.Windows.Forms.Padding(0);
            this.licTypeTxtLbl.Name = "licTypeTxtLbl";
            this.licTypeTxtLbl.Size = new System.Drawing.Size(71, 13);
            this.licTypeTxtLbl.TabIndex = 1;
            this.licTypeTxtLbl.Text = "License Type";
            // 
            // licStatusTxtLbl
            // 
            this.licStatusTxtLbl.AutoSize = true;
            this.licStatusTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.licStatusTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.licStatusTxtLbl.Location = new System.Drawing.Point(0, 28);
            this.licStatusTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.licStatusTxtLbl.Name = "licStatusTxtLbl";
            this.licStatusTxtLbl.Size = new System.Drawing.Size(77, 13);
            this.licStatusTxtLbl.TabIndex = 2;
            this.licStatusTxtLbl.Text = "License Status";
            // 
            // MgmtSrvTxtLbl
            // 
            this.MgmtSrvTxtLbl.AutoSize = true;
            this.MgmtSrvTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.MgmtSrvTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.MgmtSrvTxtLbl.Location = new System.Drawing.Point(0, 56);
            this.MgmtSrvTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.MgmtSrvTxtLbl.Name = "MgmtSrvTxtLbl";
            this.MgmtSrvTxtLbl.Size = new System.Drawing.Size(103, 13);
            this.MgmtSrvTxtLbl.TabIndex = 3;
            this.MgmtSrvTxtLbl.Text = "Management Server";
            // 
            // licTypeLbl
            // 
            this.licTypeLbl.AutoSize = true;
            this.licTypeLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.licTypeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.licTypeLbl.Location = new System.Drawing.Point(200, 0);
            this.licTypeLbl.Margin = new System.Windows.Forms.Padding(0);
            this.licTypeLbl.Name = "licTypeLbl";
            this.licTypeLbl.Size = new System.Drawing.Size(102, 13);
            this.licTypeLbl.TabIndex = 5;
            this.licTypeLbl.Text = "Capture Client Basic";
            // 
            // licStatusLbl
            // 
            this.licStatusLbl.AutoSize = true;
            this.licStatusLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.licStatusLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.licStatusLbl.Location = new System.Drawing.Point(200, 28);
            this.licStatusLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.licStatusLbl.Name = "licStatusLbl";
            this.licStatusLbl.Size = new System.Drawing.Size(54, 13);
            this.licStatusLbl.TabIndex = 6;
            this.licStatusLbl.Text = "Valid through...";
            // 
            // tentantNameTxtLbl
            // 
            this.tentantNameTxtLbl.AutoSize = true;
            this.tentantNameTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tentantNameTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tentantNameTxtLbl.Location = new System.Drawing.Point(0, 84);
            this.tentantNameTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.tentantNameTxtLbl.Name = "tentantNameTxtLbl";
            this.tentantNameTxtLbl.Size = new System.Drawing.Size(72, 13);
            this.tentantNameTxtLbl.TabIndex = 8;
            this.tentantNameTxtLbl.Text = "Tenant Name";
            // 
            // tentantNameLbl
            // 
            this.tentantNameLbl.AutoSize = true;
            this.tentantNameLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tentantNameLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tentantNameLbl.Location = new System.Drawing.Point(200, 84);
            this.tentantNameLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.tentantNameLbl.Name = "tentantNameLbl";
            this.tentantNameLbl.Size = new System.Drawing.Size(16, 13);
            this.tentantNameLbl.TabIndex = 9;
            this.tentantNameLbl.Text = "...";
            this.tentantNameLbl.MouseHover += new System.EventHandler(this.tentantNameLbl_MouseHover);
            // 
            // tenantIDTxtLbl
            // 
            this.tenantIDTxtLbl.AutoSize = true;
            this.tenantIDTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tenantIDTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tenantIDTxtLbl.Location = new System.Drawing.Point(0, 112);
            this.tenantIDTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.tenantIDTxtLbl.Name = "tenantIDTxtLbl";
            this.tenantIDTxtLbl.Size = new System.Drawing.Size(55, 13);
            this.tenantIDTxtLbl.TabIndex = 10;
            this.tenantIDTxtLbl.Text = "Tenant ID";
            // 
            // tenantIDLbl
            // 
            this.tenantIDLbl.AutoSize = true;
            this.tenantIDLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tenantIDLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tenantIDLbl.Location = new System.Drawing.Point(200, 112);
            this.tenantIDLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.tenantIDLbl.Name = "tenantIDLbl";
            this.tenantIDLbl.Size = new System.Drawing.Size(16, 13);
            this.tenantIDLbl.TabIndex = 11;
            this.tenantIDLbl.Text = "...";
            // 
            // deviceNameTxtLbl
            // 
            this.deviceNameTxtLbl.AutoSize = true;
            this.deviceNameTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.deviceNameTxtLbl.Location = new System.Drawing.Point(0, 140);
            this.deviceNameTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.deviceNameTxtLbl.Name = "deviceNameTxtLbl";
            this.deviceNameTxtLbl.Size = new System.Drawing.Size(72, 13);
            this.deviceNameTxtLbl.TabIndex = 12;
            this.deviceNameTxtLbl.Text = "Device Name";
            // 
            // deviceNameLbl
            // 
            this.deviceNameLbl.AutoSize = true;
            this.deviceNameLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.deviceNameLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.deviceNameLbl.Location = new System.Drawing.Point(200, 140);
            this.deviceNameLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.deviceNameLbl.Name = "deviceNameLbl";
            this.deviceNameLbl.Size = new System.Drawing.Size(16, 13);
            this.deviceNameLbl.TabIndex = 13;
            this.deviceNameLbl.Text = "...";
            // 
            // deviceIDTxtLbl
            // 
            this.deviceIDTxtLbl.AutoSize = true;
            this.deviceIDTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.deviceIDTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.deviceIDTxtLbl.Location = new System.Drawing.Point(0, 168);
            this.deviceIDTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.deviceIDTxtLbl.Name = "deviceIDTxtLbl";
            this.deviceIDTxtLbl.Size = new System.Drawing.Size(55, 13);
            this.deviceIDTxtLbl.TabIndex = 14;
            this.deviceIDTxtLbl.Text = "Device ID";
            // 
            // deviceIDLbl
            // 
            this.deviceIDLbl.AutoSize = true;
            this.deviceIDLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.deviceIDLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.deviceIDLbl.Location = new System.Drawing.Point(200, 168);
            this.deviceIDLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.deviceIDLbl.Name = "deviceIDLbl";
            this.deviceIDLbl.Size = new System.Drawing.Size(16, 13);
            this.deviceIDLbl.TabIndex = 15;
            this.deviceIDLbl.Text = "...";
            // 
            // installTokenTxtLbl
            // 
            this.installTokenTxtLbl.AutoSize = true;
            this.installTokenTxtLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.installTokenTxtLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.installTokenTxtLbl.Location = new System.Drawing.Point(0, 196);
            this.installTokenTxtLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.installTokenTxtLbl.Name = "installTokenTxtLbl";
            this.installTokenTxtLbl.Size = new System.Drawing.Size(68, 181);
            this.installTokenTxtLbl.TabIndex = 16;
            this.installTokenTxtLbl.Text = "Install Token";
            // 
            // installTokenLbl
            // 
            this.installTokenLbl.AutoSize = true;
            this.installTokenLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.installTokenLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.installTokenLbl.Location = new System.Drawing.Point(200, 196);
            this.installTokenLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.installTokenLbl.Name = "installTokenLbl";
            this.installTokenLbl.Size = new System.Drawing.Size(16, 181);
            this.installTokenLbl.TabIndex = 17;
            this.installTokenLbl.Text = "...";
            // 
            // MgmtSrvLbl
            // 
            this.MgmtSrvLbl.AutoSize = true;
            this.MgmtSrvLbl.Location = new System.Drawing.Point(200, 56);
            this.MgmtSrvLbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.MgmtSrvLbl.Name = "MgmtSrvLbl";
            this.MgmtSrvLbl.Size = new System.Drawing.Size(149, 13);
            this.MgmtSrvLbl.TabIndex = 20;
            this.MgmtSrvLbl.TabStop = true;
            this.MgmtSrvLbl.Text = "http://www.portal.example";
            this.MgmtSrvLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MgmtSrvLbl_LinkClicked);
            // 
            // licRegLbl
            // 
            this.licRegLbl.AutoSize = true;
            this.licRegLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.licRegLbl.ForeColor = System.Drawing.Color.Black;
            this.licRegLbl.Location = new System.Drawing.Point(18, 214);
            this.licRegLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.licRegLbl.Name = "licRegLbl";
            this.licRegLbl.Size = new System.Drawing.Size(138, 13);
            this.licRegLbl.TabIndex = 5;
            this.licRegLbl.Text = "LICENSE && REGISTRATION";
            // 
            // SummaryFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(600, 650);
            this.Name = "SummaryFrm";
            this.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.Size = new System.Drawing.Size(600, 650);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label clientPolicyTxtLbl;
        private System.Windows.Forms.Label policyUpdateTxtLbl;
        private System.Windows.Forms.Label userIdTxtLbl;
        private System.Windows.Forms.Label clientPolicyLbl;
        private System.Windows.Forms.Label policyUpdateLbl;
        private System.Windows.Forms.Label userIdLbl;
        private System.Windows.Forms.Label summaryLbl;
        private System.Windows.Forms.Label networkProtectionTxtLbl;
        private System.Windows.Forms.Label networkProtectionLbl;
        private System.Windows.Forms.Label deviceStatusTxtLbl;
        private System.Windows.Forms.Label deviceStatusLbl;
        private System.Windows.Forms.Panel bottomLinePnl;
        private System.Windows.Forms.Panel topLinePnl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label licTypeTxtLbl;
        private System.Windows.Forms.Label licStatusTxtLbl;
        private System.Windows.Forms.Label MgmtSrvTxtLbl;
        private System.Windows.Forms.Label licTypeLbl;
        private System.Windows.Forms.Label licStatusLbl;
        private System.Windows.Forms.Label tentantNameLbl;
        private System.Windows.Forms.Label tentantNameTxtLbl;
        private System.Windows.Forms.Label tenantIDTxtLbl;
        private System.Windows.Forms.Label tenantIDLbl;
        private System.Windows.Forms.Label deviceNameTxtLbl;
        private System.Windows.Forms.Label deviceNameLbl;
        private System.Windows.Forms.Label deviceIDTxtLbl;
        private System.Windows.Forms.Label deviceIDLbl;
        private System.Windows.Forms.Label installTokenTxtLbl;
        private System.Windows.Forms.Label installTokenLbl;
        private System.Windows.Forms.LinkLabel MgmtSrvLbl;
        private System.Windows.Forms.Label licRegLbl;
        private System.Windows.Forms.Label statusIconLbl;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
