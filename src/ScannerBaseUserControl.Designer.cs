namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class ScannerBaseUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.ucGroupList = new ucScanGroupListUI();
            this.ucScannerJobList = new ucScanJobMidUI();
            this.ucGroupSummary = new ucScanGroupSummaryUI();
            this.ucScannerSQLListUI = new ucScanSQLMidUI();
            this.ucScannerSQLTextUI = new ucScanSQLDetailMidUI();
            this.tlwExplorer = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.ucGuidPage1 = new ucGuidePage();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwExplorer.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.HostContainerControl = this;
            // 
            // ucGroupList
            // 
            this.ucGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroupList.Location = new System.Drawing.Point(0, 0);
            this.ucGroupList.Name = "ucGroupList";
            this.ucGroupList.Size = new System.Drawing.Size(200, 603);
            this.ucGroupList.TabIndex = 0;
            // 
            // ucScannerJobList
            // 
            this.ucScannerJobList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScannerJobList.Location = new System.Drawing.Point(204, 0);
            this.ucScannerJobList.Name = "ucScannerJobList";
            this.ucScannerJobList.Size = new System.Drawing.Size(755, 623);
            this.ucScannerJobList.TabIndex = 2;
            // 
            // ucGroupSummary
            // 
            this.ucGroupSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroupSummary.Location = new System.Drawing.Point(204, 0);
            this.ucGroupSummary.Name = "ucGroupSummary";
            this.ucGroupSummary.Size = new System.Drawing.Size(755, 623);
            this.ucGroupSummary.TabIndex = 1;
            // 
            // ucScannerSQLListUI
            // 
            this.ucScannerSQLListUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScannerSQLListUI.Location = new System.Drawing.Point(0, 0);
            this.ucScannerSQLListUI.Name = "ucScannerSQLListUI";
            this.ucScannerSQLListUI.Size = new System.Drawing.Size(959, 623);
            this.ucScannerSQLListUI.TabIndex = 3;
            // 
            // ucScannerSQLTextUI
            // 
            this.ucScannerSQLTextUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScannerSQLTextUI.Location = new System.Drawing.Point(204, 0);
            this.ucScannerSQLTextUI.Name = "ucScannerSQLTextUI";
            this.ucScannerSQLTextUI.Size = new System.Drawing.Size(755, 623);
            this.ucScannerSQLTextUI.TabIndex = 3;
            // 
            // tlwExplorer
            // 
            this.tlwExplorer.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwExplorer.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwExplorer.Controls.Add(this.ucGroupList);
            this.tlwExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwExplorer.DockManager = this.dockManager1;
            this.tlwExplorer.Key = "tlwExplorer";
            this.tlwExplorer.Location = new System.Drawing.Point(0, 20);
            this.tlwExplorer.Name = "tlwExplorer";
            this.tlwExplorer.Size = new System.Drawing.Size(200, 603);
            this.tlwExplorer.TabIndex = 0;
            this.tlwExplorer.Text = "Scanner Explorer";
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwExplorer);
            this.toolWindowContainer2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Location = new System.Drawing.Point(0, 0);
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.toolWindowContainer2.Size = new System.Drawing.Size(204, 623);
            this.toolWindowContainer2.TabIndex = 5;
            // 
            // ucGuidPage1
            // 
            this.ucGuidPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGuidPage1.Location = new System.Drawing.Point(0, 0);
            this.ucGuidPage1.Name = "ucGuidPage1";
            this.ucGuidPage1.Size = new System.Drawing.Size(959, 623);
            this.ucGuidPage1.TabIndex = 6;
            // 
            // ScannerBaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ucGroupSummary);
            this.Controls.Add(this.ucScannerJobList);
            this.Controls.Add(this.ucScannerSQLTextUI);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.ucScannerSQLListUI);
            this.Controls.Add(this.ucGuidPage1);
            this.Name = "ScannerBaseUserControl";
            this.Size = new System.Drawing.Size(959, 623);
            this.Load += new System.EventHandler(this.ScannerBaseUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwExplorer.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwExplorer;
        private ucGuidePage ucGuidPage1;
        private ucScanGroupListUI ucGroupList;
        private ucScanJobMidUI ucScannerJobList;
        private ucScanGroupSummaryUI ucGroupSummary;
        private ucScanSQLMidUI ucScannerSQLListUI;
        private ucScanSQLDetailMidUI ucScannerSQLTextUI;
    }
}
