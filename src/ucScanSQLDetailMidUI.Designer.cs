namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class ucScanSQLDetailMidUI
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScanSQLDetailMidUI));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.igToolwindow = new System.Windows.Forms.ImageList(this.components);
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.tlwSql = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.sqlViewer = new ucSQLViewer();
            this.tlwPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucExplainPlan1 = new Quest.Tuning.SQLSvr.Common.CommonCtrls.ucExplainPlanSS();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.tlwSQLInfo = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.htmlSQLInformation = new Quest.Tuning.SQLSvr.Common.ucHtmlSQLInfo();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.timerWorking = new System.Windows.Forms.Timer(this.components);
            this.hlpScanSQLDetail = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwSql.SuspendLayout();
            this.tlwPlan.SuspendLayout();
            this.tlwSQLInfo.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ((ActiproSoftware.UIStudio.Dock.DocumentMdiStyle)(3));
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ImageList = this.igToolwindow;
            this.dockManager1.TabbedMdiTabImagesVisible = true;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            // 
            // igToolwindow
            // 
            this.igToolwindow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("igToolwindow.ImageStream")));
            this.igToolwindow.TransparentColor = System.Drawing.Color.Transparent;
            this.igToolwindow.Images.SetKeyName(0, "qso_SQLList.png");
            this.igToolwindow.Images.SetKeyName(1, "qso_SQLText.png");
            this.igToolwindow.Images.SetKeyName(2, "qso_SQLInfo.png");
            this.igToolwindow.Images.SetKeyName(3, "qso_ExecutionPlan.png");
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Location = new System.Drawing.Point(0, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            this.barDockControl5.Location = new System.Drawing.Point(0, 0);
            this.barDockControl5.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2.Size = new System.Drawing.Size(0, 0);
            // 
            // tlwSql
            // 
            this.tlwSql.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSql.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSql.Controls.Add(this.sqlViewer);
            this.tlwSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwSql.DockedSize = new System.Drawing.Size(874, 35);
            this.tlwSql.DockManager = this.dockManager1;
            this.tlwSql.ImageIndex = 1;
            this.tlwSql.Key = "tlwSql";
            this.tlwSql.Location = new System.Drawing.Point(0, 20);
            this.tlwSql.Name = "tlwSql";
            this.tlwSql.Size = new System.Drawing.Size(878, 15);
            this.tlwSql.TabIndex = 58;
            this.tlwSql.Text = "SQL Text";
            // 
            // sqlViewer
            // 
            this.sqlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlViewer.Location = new System.Drawing.Point(0, 0);
            this.sqlViewer.Name = "sqlViewer";
            this.sqlViewer.Size = new System.Drawing.Size(878, 15);
            this.sqlViewer.SQLText = "";
            this.sqlViewer.TabIndex = 8;
            this.sqlViewer.SendSQLToPlanControl += new DevExpress.XtraBars.ItemClickEventHandler(this.sqlViewer_SendSQLToPlanControl);
            this.sqlViewer.SendToOptimizeSQL += new DevExpress.XtraBars.ItemClickEventHandler(this.sqlViewer_SendToOptimizeSQL);
            // 
            // tlwPlan
            // 
            this.tlwPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwPlan.Controls.Add(this.ucExplainPlan1);
            this.tlwPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwPlan.DockedSize = new System.Drawing.Size(874, 584);
            this.tlwPlan.DockManager = this.dockManager1;
            this.tlwPlan.ImageIndex = 3;
            this.tlwPlan.Key = "tlwPlan";
            this.tlwPlan.Location = new System.Drawing.Point(0, 0);
            this.tlwPlan.Name = "tlwPlan";
            this.tlwPlan.Size = new System.Drawing.Size(878, 540);
            this.tlwPlan.TabIndex = 55;
            this.tlwPlan.Text = "Execution Plan";
            this.tlwPlan.TitleBarText = "Execution Plan";
            // 
            // ucExplainPlan1
            // 
            this.ucExplainPlan1.Appearance.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
            this.ucExplainPlan1.Appearance.Options.UseBackColor = true;
            this.ucExplainPlan1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucExplainPlan1.Location = new System.Drawing.Point(0, 0);
            this.ucExplainPlan1.Name = "ucExplainPlan1";
            this.ucExplainPlan1.Size = new System.Drawing.Size(878, 540);
            this.ucExplainPlan1.TabIndex = 0;
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Location = new System.Drawing.Point(0, 39);
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.toolWindowContainer3.Size = new System.Drawing.Size(878, 584);
            this.toolWindowContainer3.TabIndex = 2;
            this.toolWindowContainer3.Controls.Add(this.tlwPlan);
            this.toolWindowContainer3.Controls.Add(this.tlwSQLInfo);
            // 
            // tlwSQLInfo
            // 
            this.tlwSQLInfo.Controls.Add(this.htmlSQLInformation);
            this.tlwSQLInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwSQLInfo.DockedSize = new System.Drawing.Size(874, 584);
            this.tlwSQLInfo.DockManager = this.dockManager1;
            this.tlwSQLInfo.ImageIndex = 2;
            this.tlwSQLInfo.Key = "tlwSQLInfo";
            this.tlwSQLInfo.Location = new System.Drawing.Point(0, 0);
            this.tlwSQLInfo.Name = "tlwSQLInfo";
            this.tlwSQLInfo.Size = new System.Drawing.Size(878, 540);
            this.tlwSQLInfo.TabIndex = 2;
            this.tlwSQLInfo.Text = "SQL Information";
            // 
            // htmlSQLInformation
            // 
            this.htmlSQLInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlSQLInformation.Location = new System.Drawing.Point(0, 0);
            this.htmlSQLInformation.Name = "htmlSQLInformation";
            this.htmlSQLInformation.Size = new System.Drawing.Size(878, 540);
            this.htmlSQLInformation.TabIndex = 1;
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwSql);
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Location = new System.Drawing.Point(0, 0);
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.toolWindowContainer2.Size = new System.Drawing.Size(878, 35);
            this.toolWindowContainer2.TabIndex = 3;
            // 
            // dockContainerContainer1
            // 
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer3);
            this.dockContainerContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockContainerContainer1.DockManager = this.dockManager1;
            this.dockContainerContainer1.Location = new System.Drawing.Point(0, 0);
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dockContainerContainer1.SelectedToolWindow = null;
            this.dockContainerContainer1.Size = new System.Drawing.Size(878, 623);
            this.dockContainerContainer1.TabIndex = 1;
            // 
            // timerWorking
            // 
            this.timerWorking.Tick += new System.EventHandler(this.timerWorking_Tick);
            // 
            // ucScanSQLDetailMidUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl5);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.dockContainerContainer1);
            this.Name = "ucScanSQLDetailMidUI";
            this.Size = new System.Drawing.Size(878, 623);
            this.Load += new System.EventHandler(this.ucScanSQLDetailMidUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwSql.ResumeLayout(false);
            this.tlwPlan.ResumeLayout(false);
            this.tlwSQLInfo.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSql;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwPlan;
        private Quest.Tuning.SQLSvr.Common.CommonCtrls.ucExplainPlanSS ucExplainPlan1;
        private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private System.Windows.Forms.ImageList igToolwindow;
        private System.Windows.Forms.Timer timerWorking;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLInfo;
        private Quest.Tuning.SQLSvr.Common.ucHtmlSQLInfo htmlSQLInformation;
        private ucSQLViewer sqlViewer;
        private System.Windows.Forms.HelpProvider hlpScanSQLDetail;
    }
}
