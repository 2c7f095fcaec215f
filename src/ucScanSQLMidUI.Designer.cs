namespace Quest.Tuning.SQLSvr.Scanner
{
	partial class ucScanSQLMidUI
	{
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼
		/// <summary> 
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScanSQLMidUI));
			this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
			this.tlwSqlList = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.grdSQLList = new Quest.Tuning.Common.DevExpressGridControl();
			this.grdViewSQLList = new Quest.Tuning.Common.DevExpressAdvBandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.grdcolSQL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.grdcolSQLClassification = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.grdcolHasConversion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.grdcolHasTempTable = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.grdcolCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.grdcolColumnNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.grdcolLine = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.tlwSql = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.sqlViewer = new Quest.Tuning.SQLSvr.Scanner.ucSQLViewer();
			this.tlwPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.ucExplainPlan1 = new Quest.Tuning.SQLSvr.Common.CommonCtrls.ucExplainPlanSS();
			this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.tlwSQLInfo = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.htmlSQLInformation = new Quest.Tuning.SQLSvr.Common.ucHtmlSQLInfo();
			this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
			this.barManagerSQLList = new DevExpress.XtraBars.BarManager(this.components);
			this.barSqlList = new DevExpress.XtraBars.Bar();
			this.btnReportSelected = new DevExpress.XtraBars.BarButtonItem();
			this.chkSQLListClassification = new DevExpress.XtraBars.BarCheckItem();
			this.chkSQLListPosition = new DevExpress.XtraBars.BarCheckItem();
			this.iglActions = new System.Windows.Forms.ImageList(this.components);
			this.repositoryItemProgressBar_Working = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.pumSqlReport = new DevExpress.XtraBars.PopupMenu(this.components);
			this.pumSqlGrid = new DevExpress.XtraBars.PopupMenu(this.components);
			this.iglSQLList = new System.Windows.Forms.ImageList(this.components);
			this.timerWorking = new System.Windows.Forms.Timer(this.components);
			this.hlpScanSQLMidUI = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.tlwSqlList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSQLList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewSQLList)).BeginInit();
			this.toolWindowContainer1.SuspendLayout();
			this.tlwSql.SuspendLayout();
			this.tlwPlan.SuspendLayout();
			this.tlwSQLInfo.SuspendLayout();
			this.toolWindowContainer2.SuspendLayout();
			this.dockContainerContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManagerSQLList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Working)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumSqlReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumSqlGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// dockManager1
			// 
			this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TabbedMdi;
			this.dockManager1.HostContainerControl = this;
			this.dockManager1.TabbedMdiTabImagesVisible = true;
			this.dockManager1.ToolWindowsCanClose = false;
			this.dockManager1.ToolWindowsCanFloat = false;
			// 
			// tlwSqlList
			// 
			this.tlwSqlList.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.tlwSqlList.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.tlwSqlList.Controls.Add(this.grdSQLList);
			this.tlwSqlList.Controls.Add(this.barDockControl4);
			this.tlwSqlList.Controls.Add(this.barDockControl5);
			this.tlwSqlList.Controls.Add(this.barDockControl3);
			this.tlwSqlList.Controls.Add(this.barDockControl2);
			this.tlwSqlList.Controls.Add(this.barDockControl7);
			this.tlwSqlList.Controls.Add(this.barDockControl8);
			this.tlwSqlList.Controls.Add(this.barDockControl6);
			this.tlwSqlList.Controls.Add(this.barDockControl1);
			this.tlwSqlList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlwSqlList.DockedSize = new System.Drawing.Size(617, 623);
			this.tlwSqlList.DockManager = this.dockManager1;
			this.tlwSqlList.Key = "tlwSqlList";
			this.tlwSqlList.Location = new System.Drawing.Point(0, 20);
			this.tlwSqlList.Name = "tlwSqlList";
			this.tlwSqlList.Size = new System.Drawing.Size(617, 603);
			this.tlwSqlList.TabIndex = 11;
			this.tlwSqlList.Text = "SQL List";
			// 
			// grdSQLList
			// 
			this.grdSQLList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdSQLList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdSQLList.Location = new System.Drawing.Point(0, 31);
			this.grdSQLList.MainView = this.grdViewSQLList;
			this.grdSQLList.Name = "grdSQLList";
			this.grdSQLList.Size = new System.Drawing.Size(617, 572);
			this.grdSQLList.TabIndex = 53;
			this.grdSQLList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewSQLList});
			// 
			// grdViewSQLList
			// 
			this.grdViewSQLList.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdViewSQLList.Appearance.Row.Options.UseFont = true;
			this.grdViewSQLList.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
			this.grdViewSQLList.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.grdcolSQL,
            this.grdcolSQLClassification,
            this.grdcolHasConversion,
            this.grdcolHasTempTable,
            this.grdcolLine,
            this.grdcolCost,
            this.grdcolColumnNumber});
			this.grdViewSQLList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.grdViewSQLList.GridControl = this.grdSQLList;
			this.grdViewSQLList.GroupCount = 1;
			this.grdViewSQLList.Name = "grdViewSQLList";
			this.grdViewSQLList.OptionsBehavior.AutoExpandAllGroups = true;
			this.grdViewSQLList.OptionsBehavior.AutoSelectAllInEditor = false;
			this.grdViewSQLList.OptionsBehavior.Editable = false;
			this.grdViewSQLList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grdViewSQLList.OptionsSelection.MultiSelect = true;
			this.grdViewSQLList.OptionsView.ShowBands = false;
			this.grdViewSQLList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolSQLClassification, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.grdViewSQLList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewSQLList_FocusedRowChanged);
			this.grdViewSQLList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdViewSQLList_SelectionChanged);
			this.grdViewSQLList.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewSQLList_CustomDrawGroupRow);
			this.grdViewSQLList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grdViewSQLList_RowClick);
			this.grdViewSQLList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewSQLList_CustomDrawCell);
			this.grdViewSQLList.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdViewSQLList_CustomColumnSort);
			this.grdViewSQLList.ShownEditor += new System.EventHandler(this.grdViewSQLList_ShownEditor);
			this.grdViewSQLList.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdViewSQLList_ShowGridMenu);
			this.grdViewSQLList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewSQLList_MouseDown);
			this.grdViewSQLList.EndGrouping += new System.EventHandler(this.grdViewSQLList_EndGrouping);
			// 
			// gridBand1
			// 
			this.gridBand1.Caption = "gridBand1";
			this.gridBand1.Columns.Add(this.grdcolSQL);
			this.gridBand1.Columns.Add(this.grdcolSQLClassification);
			this.gridBand1.Columns.Add(this.grdcolHasConversion);
			this.gridBand1.Columns.Add(this.grdcolHasTempTable);
			this.gridBand1.Columns.Add(this.grdcolCost);
			this.gridBand1.Columns.Add(this.grdcolColumnNumber);
			this.gridBand1.Columns.Add(this.grdcolLine);
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Width = 384;
			// 
			// grdcolSQL
			// 
			this.grdcolSQL.AppearanceCell.Options.UseTextOptions = true;
			this.grdcolSQL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.grdcolSQL.Caption = "SQL Name";
			this.grdcolSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.grdcolSQL.FieldName = "colSQLID";
			this.grdcolSQL.Name = "grdcolSQL";
			this.grdcolSQL.OptionsColumn.AllowEdit = false;
			this.grdcolSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.grdcolSQL.OptionsColumn.ReadOnly = true;
			this.grdcolSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.grdcolSQL.Visible = true;
			this.grdcolSQL.Width = 71;
			// 
			// grdcolSQLClassification
			// 
			this.grdcolSQLClassification.Caption = "SQL Classification";
			this.grdcolSQLClassification.FieldName = "colSQLClassification";
			this.grdcolSQLClassification.Name = "grdcolSQLClassification";
			this.grdcolSQLClassification.OptionsColumn.AllowEdit = false;
			this.grdcolSQLClassification.OptionsColumn.ReadOnly = true;
			this.grdcolSQLClassification.Visible = true;
			this.grdcolSQLClassification.Width = 119;
			// 
			// grdcolHasConversion
			// 
			this.grdcolHasConversion.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdcolHasConversion.AppearanceCell.Options.UseFont = true;
			this.grdcolHasConversion.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdcolHasConversion.AppearanceHeader.Options.UseFont = true;
			this.grdcolHasConversion.Caption = "Conversion";
			this.grdcolHasConversion.FieldName = "colHasConversion";
			this.grdcolHasConversion.Name = "grdcolHasConversion";
			this.grdcolHasConversion.OptionsColumn.AllowEdit = false;
			this.grdcolHasConversion.OptionsColumn.ReadOnly = true;
			this.grdcolHasConversion.Visible = true;
			this.grdcolHasConversion.Width = 76;
			// 
			// grdcolHasTempTable
			// 
			this.grdcolHasTempTable.Caption = "TempTable";
			this.grdcolHasTempTable.FieldName = "colHasTempTable";
			this.grdcolHasTempTable.Name = "grdcolHasTempTable";
			this.grdcolHasTempTable.OptionsColumn.AllowEdit = false;
			this.grdcolHasTempTable.OptionsColumn.ReadOnly = true;
			this.grdcolHasTempTable.Visible = true;
			this.grdcolHasTempTable.Width = 74;
			// 
			// grdcolCost
			// 
			this.grdcolCost.Caption = "Cost";
			this.grdcolCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdcolCost.FieldName = "colCost";
			this.grdcolCost.Name = "grdcolCost";
			this.grdcolCost.OptionsColumn.AllowEdit = false;
			this.grdcolCost.Visible = true;
			this.grdcolCost.Width = 44;
			// 
			// grdcolColumnNumber
			// 
			this.grdcolColumnNumber.Caption = "Column Number";
			this.grdcolColumnNumber.FieldName = "colColumn";
			this.grdcolColumnNumber.Name = "grdcolColumnNumber";
			this.grdcolColumnNumber.OptionsColumn.AllowEdit = false;
			this.grdcolColumnNumber.OptionsColumn.ReadOnly = true;
			this.grdcolColumnNumber.Width = 97;
			// 
			// grdcolLine
			// 
			this.grdcolLine.Caption = "Line";
			this.grdcolLine.FieldName = "colLine";
			this.grdcolLine.Name = "grdcolLine";
			this.grdcolLine.OptionsColumn.AllowEdit = false;
			this.grdcolLine.OptionsColumn.ReadOnly = true;
			this.grdcolLine.RowIndex = 1;
			this.grdcolLine.Width = 41;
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
			// barDockControl7
			// 
			this.barDockControl7.CausesValidation = false;
			this.barDockControl7.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControl7.Location = new System.Drawing.Point(0, 31);
			this.barDockControl7.Size = new System.Drawing.Size(0, 572);
			// 
			// barDockControl8
			// 
			this.barDockControl8.CausesValidation = false;
			this.barDockControl8.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControl8.Location = new System.Drawing.Point(617, 31);
			this.barDockControl8.Size = new System.Drawing.Size(0, 572);
			// 
			// barDockControl6
			// 
			this.barDockControl6.CausesValidation = false;
			this.barDockControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControl6.Location = new System.Drawing.Point(0, 603);
			this.barDockControl6.Size = new System.Drawing.Size(617, 0);
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControl1.Location = new System.Drawing.Point(0, 0);
			this.barDockControl1.Size = new System.Drawing.Size(617, 31);
			// 
			// toolWindowContainer1
			// 
			this.toolWindowContainer1.Controls.Add(this.tlwSqlList);
			this.toolWindowContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolWindowContainer1.DockManager = this.dockManager1;
			this.toolWindowContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolWindowContainer1.Name = "toolWindowContainer1";
			this.toolWindowContainer1.Size = new System.Drawing.Size(617, 623);
			this.toolWindowContainer1.TabIndex = 0;
			// 
			// tlwSql
			// 
			this.tlwSql.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.tlwSql.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.tlwSql.Controls.Add(this.sqlViewer);
			this.tlwSql.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlwSql.DockedSize = new System.Drawing.Size(257, 307);
			this.tlwSql.DockManager = this.dockManager1;
			this.tlwSql.Key = "tlwSql";
			this.tlwSql.Location = new System.Drawing.Point(0, 20);
			this.tlwSql.Name = "tlwSql";
			this.tlwSql.Size = new System.Drawing.Size(257, 287);
			this.tlwSql.TabIndex = 58;
			this.tlwSql.Text = "SQL Text";
			// 
			// sqlViewer
			// 
			this.sqlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sqlViewer.Location = new System.Drawing.Point(0, 0);
			this.sqlViewer.Name = "sqlViewer";
			this.sqlViewer.Size = new System.Drawing.Size(257, 287);
			this.sqlViewer.SQLText = "";
			this.sqlViewer.TabIndex = 2;
			this.sqlViewer.SendSQLToPlanControl += new DevExpress.XtraBars.ItemClickEventHandler(this.sqlViewer_SendSQLToPlanControl);
			this.sqlViewer.SendToOptimizeSQL += new DevExpress.XtraBars.ItemClickEventHandler(this.sqlViewer_SendToOptimizeSQL);
			// 
			// tlwPlan
			// 
			this.tlwPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.tlwPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.tlwPlan.Controls.Add(this.ucExplainPlan1);
			this.tlwPlan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlwPlan.DockedSize = new System.Drawing.Size(257, 312);
			this.tlwPlan.DockManager = this.dockManager1;
			this.tlwPlan.Key = "tlwPlan";
			this.tlwPlan.Location = new System.Drawing.Point(0, 0);
			this.tlwPlan.Name = "tlwPlan";
			this.tlwPlan.Size = new System.Drawing.Size(257, 268);
			this.tlwPlan.TabIndex = 55;
			this.tlwPlan.Text = "Execution Plan";
			this.tlwPlan.TitleBarText = "Execution Plan";
			// 
			// ucExplainPlan1
			// 
			this.ucExplainPlan1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
			this.ucExplainPlan1.Appearance.Options.UseBackColor = true;
			this.ucExplainPlan1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucExplainPlan1.Location = new System.Drawing.Point(0, 0);
			this.ucExplainPlan1.Name = "ucExplainPlan1";
			this.ucExplainPlan1.Size = new System.Drawing.Size(257, 268);
			this.ucExplainPlan1.TabIndex = 0;
			// 
			// toolWindowContainer3
			// 
			this.toolWindowContainer3.DockManager = this.dockManager1;
			this.toolWindowContainer3.Location = new System.Drawing.Point(4, 311);
			this.toolWindowContainer3.Name = "toolWindowContainer3";
			this.toolWindowContainer3.Size = new System.Drawing.Size(257, 312);
			this.toolWindowContainer3.TabIndex = 2;
			this.toolWindowContainer3.Controls.Add(this.tlwSQLInfo);
			this.toolWindowContainer3.Controls.Add(this.tlwPlan);
			// 
			// tlwSQLInfo
			// 
			this.tlwSQLInfo.Controls.Add(this.htmlSQLInformation);
			this.tlwSQLInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlwSQLInfo.DockedSize = new System.Drawing.Size(257, 312);
			this.tlwSQLInfo.DockManager = this.dockManager1;
			this.tlwSQLInfo.Key = "tlwSQLInfo";
			this.tlwSQLInfo.Location = new System.Drawing.Point(0, 0);
			this.tlwSQLInfo.Name = "tlwSQLInfo";
			this.tlwSQLInfo.Size = new System.Drawing.Size(257, 268);
			this.tlwSQLInfo.TabIndex = 2;
			this.tlwSQLInfo.Text = "SQL Information";
			// 
			// htmlSQLInformation
			// 
			this.htmlSQLInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlSQLInformation.Location = new System.Drawing.Point(0, 0);
			this.htmlSQLInformation.Name = "htmlSQLInformation";
			this.htmlSQLInformation.Size = new System.Drawing.Size(257, 268);
			this.htmlSQLInformation.TabIndex = 1;
			// 
			// toolWindowContainer2
			// 
			this.toolWindowContainer2.Controls.Add(this.tlwSql);
			this.toolWindowContainer2.DockManager = this.dockManager1;
			this.toolWindowContainer2.Location = new System.Drawing.Point(4, 0);
			this.toolWindowContainer2.Name = "toolWindowContainer2";
			this.toolWindowContainer2.Size = new System.Drawing.Size(257, 307);
			this.toolWindowContainer2.TabIndex = 3;
			// 
			// dockContainerContainer1
			// 
			this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
			this.dockContainerContainer1.Controls.Add(this.toolWindowContainer3);
			this.dockContainerContainer1.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockContainerContainer1.DockManager = this.dockManager1;
			this.dockContainerContainer1.Location = new System.Drawing.Point(617, 0);
			this.dockContainerContainer1.Name = "dockContainerContainer1";
			this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.dockContainerContainer1.SelectedToolWindow = null;
			this.dockContainerContainer1.Size = new System.Drawing.Size(261, 623);
			this.dockContainerContainer1.TabIndex = 1;
			// 
			// barManagerSQLList
			// 
			this.barManagerSQLList.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barSqlList});
			this.barManagerSQLList.DockControls.Add(this.barDockControl1);
			this.barManagerSQLList.DockControls.Add(this.barDockControl6);
			this.barManagerSQLList.DockControls.Add(this.barDockControl7);
			this.barManagerSQLList.DockControls.Add(this.barDockControl8);
			this.barManagerSQLList.Form = this.tlwSqlList;
			this.barManagerSQLList.Images = this.iglActions;
			this.barManagerSQLList.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnReportSelected,
            this.chkSQLListClassification,
            this.chkSQLListPosition});
			this.barManagerSQLList.MaxItemId = 27;
			this.barManagerSQLList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar_Working});
			// 
			// barSqlList
			// 
			this.barSqlList.BarName = "Sql List Toolbar";
			this.barSqlList.DockCol = 0;
			this.barSqlList.DockRow = 0;
			this.barSqlList.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barSqlList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReportSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkSQLListClassification, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkSQLListPosition)});
			this.barSqlList.OptionsBar.DisableClose = true;
			this.barSqlList.OptionsBar.DrawSizeGrip = true;
			this.barSqlList.Text = "Sql List Toolbar";
			// 
			// btnReportSelected
			// 
			this.btnReportSelected.Caption = "Generate Selected SQL Report";
			this.btnReportSelected.Hint = "Report selected SQLs";
			this.btnReportSelected.Id = 9;
			this.btnReportSelected.ImageIndex = 0;
			this.btnReportSelected.Name = "btnReportSelected";
			this.btnReportSelected.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnReportSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportSelected_ItemClick);
			// 
			// chkSQLListClassification
			// 
			this.chkSQLListClassification.Caption = "Group by Classification";
			this.chkSQLListClassification.Description = "Group by Classification";
			this.chkSQLListClassification.Hint = "SQL grouped by classification";
			this.chkSQLListClassification.Id = 24;
			this.chkSQLListClassification.ImageIndex = 6;
			this.chkSQLListClassification.Name = "chkSQLListClassification";
			this.chkSQLListClassification.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.chkSQLListClassification.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.chkSQLListClassification_ItemClick);
			// 
			// chkSQLListPosition
			// 
			this.chkSQLListPosition.Caption = "List Numerically";
			this.chkSQLListPosition.Description = "List Numerically";
			this.chkSQLListPosition.Hint = "SQL listed numerically";
			this.chkSQLListPosition.Id = 25;
			this.chkSQLListPosition.ImageIndex = 5;
			this.chkSQLListPosition.Name = "chkSQLListPosition";
			this.chkSQLListPosition.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.chkSQLListPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.chkSQLListPosition_ItemClick);
			// 
			// iglActions
			// 
			this.iglActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglActions.ImageStream")));
			this.iglActions.TransparentColor = System.Drawing.Color.Fuchsia;
			this.iglActions.Images.SetKeyName(0, "");
			this.iglActions.Images.SetKeyName(1, "");
			this.iglActions.Images.SetKeyName(2, "qso_report_curent.png");
			this.iglActions.Images.SetKeyName(3, "qso_report_selected.png");
			this.iglActions.Images.SetKeyName(4, "qso_report_all.png");
			this.iglActions.Images.SetKeyName(5, "ungroup.png");
			this.iglActions.Images.SetKeyName(6, "group_by.png");
			// 
			// repositoryItemProgressBar_Working
			// 
			this.repositoryItemProgressBar_Working.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.repositoryItemProgressBar_Working.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.repositoryItemProgressBar_Working.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.repositoryItemProgressBar_Working.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.repositoryItemProgressBar_Working.Name = "repositoryItemProgressBar_Working";
			this.repositoryItemProgressBar_Working.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			// 
			// pumSqlReport
			// 
			this.pumSqlReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReportSelected, true)});
			this.pumSqlReport.Manager = this.barManagerSQLList;
			this.pumSqlReport.Name = "pumSqlReport";
			// 
			// pumSqlGrid
			// 
			this.pumSqlGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReportSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkSQLListClassification, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkSQLListPosition)});
			this.pumSqlGrid.Manager = this.barManagerSQLList;
			this.pumSqlGrid.Name = "pumSqlGrid";
			// 
			// iglSQLList
			// 
			this.iglSQLList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSQLList.ImageStream")));
			this.iglSQLList.TransparentColor = System.Drawing.Color.Transparent;
			this.iglSQLList.Images.SetKeyName(0, "qso_SQLClassificationSimple.png");
			this.iglSQLList.Images.SetKeyName(1, "qso_SQLClassificationComplex.png");
			this.iglSQLList.Images.SetKeyName(2, "qso_SQLClassificationInvalid.png");
			this.iglSQLList.Images.SetKeyName(3, "qso_SQLClassificationProblematic.png");
			this.iglSQLList.Images.SetKeyName(4, "Temp Table.png");
			this.iglSQLList.Images.SetKeyName(5, "qso_conversion.png");
			// 
			// timerWorking
			// 
			this.timerWorking.Tick += new System.EventHandler(this.timerWorking_Tick);
			// 
			// ucScanSQLMidUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolWindowContainer1);
			this.Controls.Add(this.dockContainerContainer1);
			this.Name = "ucScanSQLMidUI";
			this.Size = new System.Drawing.Size(878, 623);
			this.Load += new System.EventHandler(this.ucScanSQLMidUI_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.tlwSqlList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdSQLList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewSQLList)).EndInit();
			this.toolWindowContainer1.ResumeLayout(false);
			this.tlwSql.ResumeLayout(false);
			this.tlwPlan.ResumeLayout(false);
			this.tlwSQLInfo.ResumeLayout(false);
			this.toolWindowContainer2.ResumeLayout(false);
			this.dockContainerContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManagerSQLList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Working)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumSqlReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumSqlGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSqlList;
		private Quest.Tuning.Common.DevExpressGridControl grdSQLList;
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
		private DevExpress.XtraBars.BarDockControl barDockControl7;
		private DevExpress.XtraBars.BarDockControl barDockControl8;
		private DevExpress.XtraBars.BarDockControl barDockControl6;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarManager barManagerSQLList;
		private DevExpress.XtraBars.PopupMenu pumSqlGrid;
		private DevExpress.XtraBars.Bar barSqlList;
		private System.Windows.Forms.ImageList iglActions;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Working;
		private System.Windows.Forms.ImageList iglSQLList;
		private DevExpress.XtraBars.BarButtonItem btnReportSelected;
		private DevExpress.XtraBars.PopupMenu pumSqlReport;
		private System.Windows.Forms.Timer timerWorking;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLInfo;
		private Quest.Tuning.SQLSvr.Common.ucHtmlSQLInfo htmlSQLInformation;
		private DevExpress.XtraBars.BarCheckItem chkSQLListClassification;
		private DevExpress.XtraBars.BarCheckItem chkSQLListPosition;
		private Quest.Tuning.Common.DevExpressAdvBandedGridView grdViewSQLList;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolSQL;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolSQLClassification;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolHasConversion;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolHasTempTable;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolLine;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolCost;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolColumnNumber;
		private ucSQLViewer sqlViewer;
		private System.Windows.Forms.HelpProvider hlpScanSQLMidUI;
	}
}
