using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class ucScanGroupListUI
    {
        // The status column: AddNode writes a fourth value that SetValue(C_NodeStatus, ...) updates.
        private TreeListColumn trvcolStatus;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.navScannerCtrl = new NavBarControl();
            this.grpWelcome = new NavBarGroup();
            this.grpTask = new NavBarGroup();
            this.navBarGroupControlContainer2 = new NavBarGroupControlContainer();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.labelControl1 = new LabelControl();
            this.hplAddAllJob = new HyperLinkEdit();
            this.hplDBObjectJob = new HyperLinkEdit();
            this.hyperLinkEdit3 = new HyperLinkEdit();
            this.hyperLinkEdit4 = new HyperLinkEdit();
            this.hyperLinkEdit5 = new HyperLinkEdit();
            this.labelControl2 = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.navBarGroupControlContainer1 = new NavBarGroupControlContainer();
            this.trlNav = new DevExpressTreeList();
            this.trvcolText = new TreeListColumn();
            this.trvcolType = new TreeListColumn();
            this.trvcolData = new TreeListColumn();
            this.trvcolStatus = new TreeListColumn();
            this.repositoryItemTextEdit_GroupName = new RepositoryItemTextEdit();
            this.iglTreeList = new ImageList(this.components);
            this.iglJobType = new ImageList(this.components);
            this.testImg = new ImageList(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.btnAddJob = new BarSubItem();
            this.btnDatabaseObjects = new BarButtonItem();
            this.btnSourceCode = new BarButtonItem();
            this.btnSQLProfiler = new BarButtonItem();
            this.btnRepository = new BarButtonItem();
            this.btnAllTypes = new BarButtonItem();
            this.barBtnRenameGroup = new BarButtonItem();
            this.barBtnDelete = new BarButtonItem();
            this.popGroupMenu = new PopupMenu(this.components);
            this.popNewTaskMenu = new PopupMenu(this.components);
            this.hlpGroupMagage = new HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.navScannerCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trlNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_GroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.navScannerCtrl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpWelcome, grpTask: the welcome links, then the explorer tree
            // 
            this.grpWelcome.Caption = "Welcome";
            this.grpWelcome.ControlContainer = this.navBarGroupControlContainer2;
            this.grpWelcome.Expanded = true;
            this.grpWelcome.Name = "grpWelcome";
            this.grpTask.Caption = "Scanner Tasks";
            this.grpTask.ControlContainer = this.navBarGroupControlContainer1;
            this.grpTask.Expanded = true;
            this.grpTask.Name = "grpTask";
            // 
            // navScannerCtrl
            // 
            this.navScannerCtrl.Controls.Add(this.navBarGroupControlContainer2);
            this.navScannerCtrl.Controls.Add(this.navBarGroupControlContainer1);
            this.navScannerCtrl.Dock = DockStyle.Fill;
            this.navScannerCtrl.Groups.AddRange(new NavBarGroup[] { this.grpWelcome, this.grpTask });
            this.navScannerCtrl.ActiveGroup = this.grpWelcome;
            this.navScannerCtrl.Location = new Point(0, 0);
            this.navScannerCtrl.Name = "navScannerCtrl";
            this.navScannerCtrl.Size = new Size(200, 603);
            this.navScannerCtrl.TabIndex = 0;
            this.navScannerCtrl.ActiveGroupChanged += new NavBarGroupEventHandler(this.navScannerCtrl_ActiveGroupChanged);
            this.navScannerCtrl.GroupExpanded += new NavBarGroupEventHandler(this.navScannerCtrl_GroupExpanded);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.groupControl1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new Size(200, 250);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Create a scanner group";
            // 
            // layoutControl1: a label, the five links, a label
            // 
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.hplAddAllJob);
            this.layoutControl1.Controls.Add(this.hplDBObjectJob);
            this.layoutControl1.Controls.Add(this.hyperLinkEdit3);
            this.layoutControl1.Controls.Add(this.hyperLinkEdit4);
            this.layoutControl1.Controls.Add(this.hyperLinkEdit5);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Add scan jobs to a new group:";
            this.hplAddAllJob.EditValue = "All job types";
            this.hplAddAllJob.Name = "hplAddAllJob";
            this.hplAddAllJob.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAddAllJob.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAllJobs_OpenLink);
            this.hplDBObjectJob.EditValue = "Database objects";
            this.hplDBObjectJob.Name = "hplDBObjectJob";
            this.hplDBObjectJob.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplDBObjectJob.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplDatabaseObjects_OpenLink);
            this.hyperLinkEdit3.EditValue = "SQL Profiler traces";
            this.hyperLinkEdit3.Name = "hyperLinkEdit3";
            this.hyperLinkEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit3.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplSQLProfiler_OpenLink);
            this.hyperLinkEdit4.EditValue = "Source code";
            this.hyperLinkEdit4.Name = "hyperLinkEdit4";
            this.hyperLinkEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit4.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplSourceCode_OpenLink);
            this.hyperLinkEdit5.EditValue = "PA repository";
            this.hyperLinkEdit5.Name = "hyperLinkEdit5";
            this.hyperLinkEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit5.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplPAJob_OpenLink);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "New groups show under Tasks.";
            // 
            // layoutControlGroup1 and its items (one row of 24 pixels each)
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.emptySpaceItem1 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Location = new Point(4, 4);
            this.layoutControlGroup1.Size = new Size(186, 200);
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(186, 24);
            this.layoutControlItem2.Control = this.hplAddAllJob;
            this.layoutControlItem2.Location = new Point(8, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(178, 24);
            this.layoutControlItem3.Control = this.hplDBObjectJob;
            this.layoutControlItem3.Location = new Point(8, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(178, 24);
            this.layoutControlItem4.Control = this.hyperLinkEdit3;
            this.layoutControlItem4.Location = new Point(8, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(178, 24);
            this.layoutControlItem5.Control = this.hyperLinkEdit4;
            this.layoutControlItem5.Location = new Point(8, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(178, 24);
            this.layoutControlItem6.Control = this.hyperLinkEdit5;
            this.layoutControlItem6.Location = new Point(8, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(178, 24);
            this.layoutControlItem7.Control = this.labelControl2;
            this.layoutControlItem7.Location = new Point(0, 152);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(186, 24);
            this.emptySpaceItem1.Location = new Point(0, 176);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(186, 24);
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.trlNav);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new Size(200, 500);
            // 
            // trlNav: the explorer tree; only the text column shows
            // 
            this.trlNav.Columns.AddRange(new TreeListColumn[] { this.trvcolText, this.trvcolType, this.trvcolData, this.trvcolStatus });
            this.trlNav.Dock = DockStyle.Fill;
            this.trlNav.Name = "trlNav";
            this.trlNav.OptionsBehavior.Editable = false;
            this.trlNav.OptionsView.ShowColumns = false;
            this.trlNav.OptionsView.ShowHorzLines = false;
            this.trlNav.OptionsView.ShowIndicator = false;
            this.trlNav.OptionsView.ShowVertLines = false;
            this.trlNav.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemTextEdit_GroupName });
            this.trlNav.SelectImageList = this.iglTreeList;
            this.trlNav.ToolTipController = this.toolTipController;
            this.trlNav.TabIndex = 0;
            this.trlNav.HiddenEditor += new System.EventHandler(this.trlNav_HiddenEditor);
            this.trlNav.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.trlNav_CustomNodeCellEdit);
            this.trlNav.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.trlNav_ShowingEditor);
            this.trlNav.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.trlNav_BeforeFocusNode);
            this.trlNav.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trlNav_FocusedNodeChanged);
            this.trlNav.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.trlNav_BeforeExpand);
            this.trlNav.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trlNav_CustomDrawNodeCell);
            this.trlNav.MouseUp += new MouseEventHandler(this.trlNav_MouseUp);
            this.trlNav.MouseDown += new MouseEventHandler(this.trlNav_MouseDown);
            this.trlNav.MouseClick += new MouseEventHandler(this.trlNav_MouseClick);
            this.trlNav.MouseMove += new MouseEventHandler(this.trlNav_MouseMove);
            this.trlNav.KeyDown += new KeyEventHandler(this.trlNav_KeyDown);
            this.trvcolText.Caption = "Scanner";
            this.trvcolText.FieldName = "Text";
            this.trvcolText.Name = "trvcolText";
            this.trvcolText.OptionsColumn.AllowEdit = false;
            this.trvcolText.VisibleIndex = 0;
            this.trvcolType.FieldName = "Type";
            this.trvcolType.Name = "trvcolType";
            this.trvcolData.FieldName = "Data";
            this.trvcolData.Name = "trvcolData";
            this.trvcolStatus.FieldName = "Status";
            this.trvcolStatus.Name = "trvcolStatus";
            // 
            // repositoryItemTextEdit_GroupName: the in-place editor of a group's name
            // 
            this.repositoryItemTextEdit_GroupName.Name = "repositoryItemTextEdit_GroupName";
            this.repositoryItemTextEdit_GroupName.KeyDown += new KeyEventHandler(this.repositoryItemTextEdit_GroupName_KeyDown);
            this.repositoryItemTextEdit_GroupName.Enter += new System.EventHandler(this.repositoryItemTextEdit_GroupName_Enter);
            // 
            // image lists and the tool tips of the tree
            // 
            this.iglTreeList.ColorDepth = ColorDepth.Depth32Bit;
            this.iglTreeList.ImageSize = new Size(16, 16);
            this.iglTreeList.TransparentColor = Color.Transparent;
            this.iglJobType.ColorDepth = ColorDepth.Depth32Bit;
            this.iglJobType.ImageSize = new Size(16, 16);
            this.iglJobType.TransparentColor = Color.Transparent;
            this.testImg.ColorDepth = ColorDepth.Depth32Bit;
            this.testImg.ImageSize = new Size(16, 16);
            this.testImg.TransparentColor = Color.Transparent;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // barManager1: the items of the two popup menus
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.iglJobType;
            this.barManager1.Items.AddRange(new BarItem[] { this.btnAddJob, this.btnDatabaseObjects, this.btnSourceCode, this.btnSQLProfiler, this.btnRepository, this.btnAllTypes, this.barBtnRenameGroup, this.barBtnDelete });
            this.barManager1.MaxItemId = 8;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Size = new Size(200, 0);
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Size = new Size(200, 0);
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Size = new Size(0, 603);
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Size = new Size(0, 603);
            this.btnAddJob.Caption = "Add Jobs";
            this.btnAddJob.Id = 0;
            this.btnAddJob.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.btnDatabaseObjects), new LinkPersistInfo(this.btnSourceCode), new LinkPersistInfo(this.btnSQLProfiler), new LinkPersistInfo(this.btnRepository), new LinkPersistInfo(this.btnAllTypes, true) });
            this.btnAddJob.Name = "btnAddJob";
            this.btnDatabaseObjects.Caption = "Database Objects";
            this.btnDatabaseObjects.Id = 1;
            this.btnDatabaseObjects.Name = "btnDatabaseObjects";
            this.btnDatabaseObjects.ItemClick += new ItemClickEventHandler(this.btnDatabaseObjects_ItemClick);
            this.btnSourceCode.Caption = "Source Code";
            this.btnSourceCode.Id = 2;
            this.btnSourceCode.Name = "btnSourceCode";
            this.btnSourceCode.ItemClick += new ItemClickEventHandler(this.btnSourceCode_ItemClick);
            this.btnSQLProfiler.Caption = "SQL Profiler";
            this.btnSQLProfiler.Id = 3;
            this.btnSQLProfiler.Name = "btnSQLProfiler";
            this.btnSQLProfiler.ItemClick += new ItemClickEventHandler(this.btnSQLProfiler_ItemClick);
            this.btnRepository.Caption = "Repository";
            this.btnRepository.Id = 4;
            this.btnRepository.Name = "btnRepository";
            this.btnRepository.ItemClick += new ItemClickEventHandler(this.btnRepository_ItemClick);
            this.btnAllTypes.Caption = "All Types";
            this.btnAllTypes.Id = 5;
            this.btnAllTypes.Name = "btnAllTypes";
            this.btnAllTypes.ItemClick += new ItemClickEventHandler(this.btnAllTypes_ItemClick);
            this.barBtnRenameGroup.Caption = "Rename";
            this.barBtnRenameGroup.Id = 6;
            this.barBtnRenameGroup.Name = "barBtnRenameGroup";
            this.barBtnRenameGroup.ItemClick += new ItemClickEventHandler(this.barBtnRenameGroup_ItemClick);
            this.barBtnDelete.Caption = "Delete";
            this.barBtnDelete.Id = 7;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new ItemClickEventHandler(this.barBtnDelete_ItemClick);
            // 
            // popGroupMenu (the tree's context menu), popNewTaskMenu (the add-job types)
            // 
            this.popGroupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.btnAddJob), new LinkPersistInfo(this.barBtnRenameGroup, true), new LinkPersistInfo(this.barBtnDelete) });
            this.popGroupMenu.Manager = this.barManager1;
            this.popGroupMenu.Name = "popGroupMenu";
            this.popGroupMenu.CloseUp += new System.EventHandler(this.popGroupMenu_CloseUp);
            this.popNewTaskMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.btnDatabaseObjects), new LinkPersistInfo(this.btnSourceCode), new LinkPersistInfo(this.btnSQLProfiler), new LinkPersistInfo(this.btnRepository), new LinkPersistInfo(this.btnAllTypes, true) });
            this.popNewTaskMenu.Manager = this.barManager1;
            this.popNewTaskMenu.Name = "popNewTaskMenu";
            // 
            // ucScanGroupListUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.navScannerCtrl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucScanGroupListUI";
            this.Size = new Size(200, 603);
            this.Load += new System.EventHandler(this.ucScanGroupListUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navScannerCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trlNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_GroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.navScannerCtrl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
