namespace ObmeRen
{
    partial class Dashboard
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel MainPnl;
        private DashboardHeaderStatus Header;
        private System.Windows.Forms.TableLayoutPanel BottomDashboardPnl;
        private System.Windows.Forms.TableLayoutPanel LeftDashboardPnl;
        private AgentGuiStatusControl ThreatProctionAgent;
        private AgentGuiStatusAvControl McAfeeControl;
        private AgentGuiSSLControl SSLEnforcementControl;
        private DashATPList dashATPList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.MainPnl = new System.Windows.Forms.TableLayoutPanel();
            this.BottomDashboardPnl = new System.Windows.Forms.TableLayoutPanel();
            this.LeftDashboardPnl = new System.Windows.Forms.TableLayoutPanel();
            this.ThreatProctionAgent = new AgentGuiStatusControl();
            this.McAfeeControl = new AgentGuiStatusAvControl();
            this.SSLEnforcementControl = new AgentGuiSSLControl();
            this.Header = new DashboardHeaderStatus();
            this.dashATPList1 = new DashATPList();
            this.MainPnl.SuspendLayout();
            this.BottomDashboardPnl.SuspendLayout();
            this.LeftDashboardPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPnl
            // 
            this.MainPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainPnl.ColumnCount = 1;
            this.MainPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainPnl.Controls.Add(this.BottomDashboardPnl, 0, 1);
            this.MainPnl.Controls.Add(this.Header, 0, 0);
            this.MainPnl.Controls.Add(this.dashATPList1, 0, 3);
            this.MainPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPnl.Location = new System.Drawing.Point(0, 0);
            this.MainPnl.Margin = new System.Windows.Forms.Padding(0);
            this.MainPnl.Name = "MainPnl";
            this.MainPnl.RowCount = 4;
            this.MainPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.MainPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainPnl.Size = new System.Drawing.Size(500, 788);
            this.MainPnl.TabIndex = 0;
            this.MainPnl.Resize += new System.EventHandler(this.MainPnl_Resize);
            // 
            // BottomDashboardPnl
            // 
            this.BottomDashboardPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BottomDashboardPnl.ColumnCount = 1;
            this.BottomDashboardPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomDashboardPnl.Controls.Add(this.LeftDashboardPnl, 0, 0);
            this.BottomDashboardPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomDashboardPnl.Location = new System.Drawing.Point(0, 236);
            this.BottomDashboardPnl.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.BottomDashboardPnl.Name = "BottomDashboardPnl";
            this.BottomDashboardPnl.RowCount = 1;
            this.BottomDashboardPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomDashboardPnl.Size = new System.Drawing.Size(500, 527);
            this.BottomDashboardPnl.TabIndex = 0;
            // 
            // LeftDashboardPnl
            // 
            this.LeftDashboardPnl.AutoSize = true;
            this.LeftDashboardPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftDashboardPnl.ColumnCount = 1;
            this.LeftDashboardPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LeftDashboardPnl.Controls.Add(this.ThreatProctionAgent, 0, 0);
            this.LeftDashboardPnl.Controls.Add(this.McAfeeControl, 0, 1);
            this.LeftDashboardPnl.Controls.Add(this.SSLEnforcementControl, 0, 2);
            this.LeftDashboardPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftDashboardPnl.Location = new System.Drawing.Point(0, 0);
            this.LeftDashboardPnl.Margin = new System.Windows.Forms.Padding(0);
            this.LeftDashboardPnl.Name = "LeftDashboardPnl";
            this.LeftDashboardPnl.RowCount = 4;
            this.LeftDashboardPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LeftDashboardPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LeftDashboardPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LeftDashboardPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.LeftDashboardPnl.Size = new System.Drawing.Size(500, 527);
            this.LeftDashboardPnl.TabIndex = 0;
            // 
            // ThreatProctionAgent
            // 
            this.ThreatProctionAgent.AgentHeaderText = "THREAT PROTECTION";
            this.ThreatProctionAgent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ThreatProctionAgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ThreatProctionAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThreatProctionAgent.Location = new System.Drawing.Point(0, 0);
            this.ThreatProctionAgent.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.ThreatProctionAgent.Name = "ThreatProctionAgent";
            this.ThreatProctionAgent.Size = new System.Drawing.Size(500, 246);
            this.ThreatProctionAgent.TabIndex = 0;
            // 
            // McAfeeControl
            // 
            this.McAfeeControl.AgentHeaderText = "THREAT PROTECTION";
            this.McAfeeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.McAfeeControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.McAfeeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.McAfeeControl.Location = new System.Drawing.Point(0, 258);
            this.McAfeeControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.McAfeeControl.Name = "McAfeeControl";
            this.McAfeeControl.Size = new System.Drawing.Size(500, 246);
            this.McAfeeControl.TabIndex = 2;
            this.McAfeeControl.Visible = false;
            // 
            // SSLEnforcementControl
            // 
            this.SSLEnforcementControl.AgentHeaderText = "THREAT PROTECTION";
            this.SSLEnforcementControl.AutoSize = true;
            this.SSLEnforcementControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SSLEnforcementControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.SSLEnforcementControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SSLEnforcementControl.Location = new System.Drawing.Point(0, 516);
            this.SSLEnforcementControl.Margin = new System.Windows.Forms.Padding(0);
            this.SSLEnforcementControl.MaximumSize = new System.Drawing.Size(0, 265);
            this.SSLEnforcementControl.Name = "SSLEnforcementControl";
            this.SSLEnforcementControl.Size = new System.Drawing.Size(500, 214);
            this.SSLEnforcementControl.TabIndex = 3;
            this.SSLEnforcementControl.Visible = false;
            // 
            // Header
            // 
            this.Header.AutoSize = true;
            this.Header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Header.BackColor = System.Drawing.Color.White;
            this.Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Header.endPointStatus = "EndpointStatusUserLbl";
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.managemengtPolicy = "EndpointMngPolicyUserLbl";
            this.Header.Margin = new System.Windows.Forms.Padding(0);
            this.Header.MaximumSize = new System.Drawing.Size(0, 224);
            this.Header.MinimumSize = new System.Drawing.Size(0, 224);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(500, 224);
            this.Header.TabIndex = 1;
            this.Header.userIdentity = "UserIdentityUserLbl";
            // 
            // dashATPList1
            // 
            this.dashATPList1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dashATPList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashATPList1.Location = new System.Drawing.Point(0, 775);
            this.dashATPList1.Margin = new System.Windows.Forms.Padding(0);
            this.dashATPList1.MinimumSize = new System.Drawing.Size(600, 600);
            this.dashATPList1.Name = "dashATPList1";
            this.dashATPList1.Size = new System.Drawing.Size(600, 600);
            this.dashATPList1.TabIndex = 2;
            // 
            // Dashboard
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.MainPnl);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(500, 788);
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(500, 788);
            this.MainPnl.ResumeLayout(false);
            this.MainPnl.PerformLayout();
            this.BottomDashboardPnl.ResumeLayout(false);
            this.BottomDashboardPnl.PerformLayout();
            this.LeftDashboardPnl.ResumeLayout(false);
            this.LeftDashboardPnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
