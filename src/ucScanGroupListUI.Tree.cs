/*
 * Runs the navigation tree of the scanner screen, where a scanner root holds groups, groups hold
 * jobs, jobs hold SQL statements, and a create-group link node sits alongside them. Mouse, focus
 * and expand events on trlNav decide which node counts as selected, show the popup menus, and pass
 * the chosen node to LoadInfoToUserControl or, through Action_OnTree, fetch children the first
 * time a node is expanded. The handlers share state: FValidNodeChangeEvent says whether a focus
 * change is a real selection, FLastSelectedNode is where focus goes back to, and
 * FHasLoadJobInfoToUI/FHasLoadSQLInfoToUI stop the same node from being loaded twice. The file
 * also builds tooltips, handles renaming a group in place, switches the middle page when the nav
 * bar group changes, and feeds the status bar interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.StringFormatter;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.BackGroundTask;
using Quest.Tuning.Common.Business.SupportWin32;

using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;

using Quest.Tuning.SQLSvr.Common.Localization.Resources.cnScanner;
using Quest.Tuning.SQLSvr.Common.Localization.Resources.cnSummary;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils;

namespace Quest.Tuning.SQLSvr.Scanner
{
	public partial class ucScanGroupListUI : BaseUserControlMidLvl, ScannerBaseUserControl.ISQLScannerStatusBarShowable
	{
		#region Setup UI for navigator Tree
		private void ucScanGroupListUI_Load(object sender, EventArgs e)
		{
			// The Windows Forms designer also raises Load, so leaving here keeps tree setup and
			// help binding out of design time.
			if(this.DesignMode)
				return;
			
			InitNavTree();
			iniHelp();
		}
		
		#region Events for Tree

		/// <summary>
		/// For a group, a job-less clone is passed to DeleteGroupProcess in a one-element list. For
		/// a job, a job-less clone of its parent group carries only that job into
		/// Job_DeleteScanJob.
		/// </summary>
		private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			NodeTypes n = GetNodeType(trlNav.FocusedNode);
			if ( n == NodeTypes.ScanGroup)
			{
				Group FocusedGroup = this.GetGroupByTreeNode(trlNav.FocusedNode);
				if (FocusedGroup != null)
				{
					List<Group> list = new List<Group>() { (Group)FocusedGroup.CloneWithoutJobs() };
					this.DeleteGroupProcess(list);
				}
			}
			else if ( n == NodeTypes.ScanJob)
			{
				Group _group=  (Group)this.GetGroupByTreeNode(trlNav.FocusedNode.ParentNode).CloneWithoutJobs();
				ScanJob _job = this.GetJobByTreeNode(trlNav.FocusedNode );
				if (_job == null)
					return;

				// Set before the delete so that any focus change the delete causes is handled by
				// trlNav_FocusedNodeChanged as a real selection.
				FValidNodeChangeEvent = true;
				_group.ScanJobs.Add(_job);
				object obj = Action_OnTree(TAction.Job_DeleteScanJob, _group);
				// A null result from Action_OnTree is treated as failure, and focus goes back to
				// the last selected node.
				if(obj == null)
					BackToLastFocuseNode();
			}
			// Runs for every node type, even when nothing was deleted, so the group summary is
			// refreshed from FGroups each time.
			this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.UpdateGroupSummaryUI,TScanMidUIs.GroupSummary), this.FGroups);
		}
		
		private void trlNav_HiddenEditor(object sender, EventArgs e)
		{
			// FEditor is the TextEdit captured by repositoryItemTextEdit_GroupName_Enter, which is
			// the editor that has just closed.
			ModifyGroupName(FEditor,null);
		}
		
		/// <summary>
		/// Only group nodes get the group-name text editor; trlNav_ShowingEditor blocks editing on
		/// create-group, job and SQL nodes.
		/// </summary>
		private void trlNav_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			NodeTypes node = GetNodeType(e.Node);
			switch (node)
			{
				case NodeTypes.ScanGroup:
					e.RepositoryItem = repositoryItemTextEdit_GroupName;
					break;
			};
		}
		
		/// <summary>
		/// A right click focuses the node under the cursor and sets up popGroupMenu for its type. A
		/// left click on the create-group link opens popNewTaskMenu.
		/// </summary>
		private void trlNav_MouseUp(object sender, MouseEventArgs e)
		{
			TreeListHitInfo hitInfo = trlNav.CalcHitInfo(new Point(e.X, e.Y));
			TreeListNode focusedNode = hitInfo.Node;
			NodeTypes node = NodeTypes.Unknown;
			
			if (e.Button == MouseButtons.Right)
			{
				if (focusedNode != null)
				{
					// Cleared so that trlNav_FocusedNodeChanged neither records this node as the
					// last selection nor loads it; popGroupMenu_CloseUp then restores focus unless
					// a menu command set the flag again.
					FValidNodeChangeEvent = false;
					trlNav.FocusedNode = focusedNode;
					trlNav.Focus();
					FSelectedAddJobNode = trlNav.FocusedNode;
					node = GetNodeType(focusedNode);
					switch (node)
					{
						case NodeTypes.Unknown:
							break;
							
						case NodeTypes.ScanCreateGroup:
							// trlNav_BeforeFocusNode refuses focus to create-group nodes, so the
							// assignment above leaves the earlier node focused. This test
							// therefore looks at that earlier node, which is also what
							// FSelectedAddJobNode holds.
							if(GetNodeType(trlNav.FocusedNode) == NodeTypes.Scanner)
							{
								this.btnAddJob.Caption = rcScanner.TreeNavigatorAddJob;
							}
							else
							{
								this.btnAddJob.Caption = rcScanner.AddJobTitle;
							}
							this.btnAddJob.Enabled	 = true;
							this.barBtnDelete.Enabled = false;
							this.barBtnRenameGroup.Enabled = false;
							this.popGroupMenu.ShowPopup(new Point(Control.MousePosition.X, Control.MousePosition.Y));
						break;
						
						// Delete and rename are both enabled only for groups; a job can be deleted
						// but not renamed, and all other types allow only adding jobs.
						case NodeTypes.ScanGroup:
						
							this.btnAddJob.Caption = rcScanner.AddJobTitle;
							this.btnAddJob.Enabled	 = true;
							this.barBtnDelete.Enabled = true;
							this.barBtnRenameGroup.Enabled = true;
							this.popGroupMenu.ShowPopup(new Point(Control.MousePosition.X, Control.MousePosition.Y));							
						break;
						
						case NodeTypes.Scanner:
							this.btnAddJob.Caption = rcScanner.AddJobTitle;
							this.btnAddJob.Enabled	 = true;
							this.barBtnDelete.Enabled = false;
							this.barBtnRenameGroup.Enabled = false;
							this.popGroupMenu.ShowPopup(new Point(Control.MousePosition.X, Control.MousePosition.Y));
						break;
						
						case NodeTypes.ScanJob:
							
							this.btnAddJob.Caption = rcScanner.AddJobTitle;
							this.btnAddJob.Enabled	 = true;
							this.barBtnDelete.Enabled = true;
							this.barBtnRenameGroup.Enabled = false;
							this.popGroupMenu.ShowPopup(new Point(Control.MousePosition.X, Control.MousePosition.Y));
						break;
						
						case NodeTypes.ScanSQL:
							this.btnAddJob.Caption = rcScanner.AddJobTitle;
							this.btnAddJob.Enabled	 = true;
							this.barBtnDelete.Enabled = false;
							this.barBtnRenameGroup.Enabled = false;
							this.popGroupMenu.ShowPopup(new Point(Control.MousePosition.X, Control.MousePosition.Y));
						break;
					}
				}
			}
			
			// Only the create-group link does anything on a left mouse-up; loading on a left click
			// is handled in trlNav_MouseClick.
			if (e.Button == MouseButtons.Left && focusedNode !=null)
			{
				node = GetNodeType(focusedNode);
				FSelectedAddJobNode = trlNav.FocusedNode;
				
				switch (node)
				{
					case NodeTypes.ScanCreateGroup:
						this.popNewTaskMenu.ShowPopup(new Point(Control.MousePosition.X, Control.MousePosition.Y));
						break;
				}
				
			}
		}

		private void trlNav_MouseDown(object sender, MouseEventArgs e)
		{
		}
		
		private void trlNav_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			switch (GetNodeType(e.OldNode))
			{
				case NodeTypes.ScanCreateGroup:
					break;

				case NodeTypes.Scanner:
					break;

				case NodeTypes.ScanGroup:
					break;

				case NodeTypes.ScanJob:
					break;
					
				case NodeTypes.ScanSQL:
					break;

				case NodeTypes.Unknown:
					break;
			}
			
			// The create-group entry acts as a link, not a selectable row, so the existing
			// selection stays.
			if(GetNodeType(e.Node) == NodeTypes.ScanCreateGroup){
				e.CanFocus = false;
			}			
		}
		
		private void trlNav_MouseClick(object sender, MouseEventArgs e)
		{
			bool IamClickCommand = true;
			TreeListHitInfo hitInfo = this.trlNav.CalcHitInfo(new Point(e.X, e.Y));
			TreeListNode focusedNode = hitInfo.Node;
			TreeListNode r = this.trlNav.FocusedNode;
			HitInfoType hitType = hitInfo.HitInfoType;

			// Resets the flag that a right click may have cleared, so later focus changes count as
			// real selections again.
			FValidNodeChangeEvent = true;
			

			if (hitType == DevExpress.XtraTreeList.HitInfoType.Cell|| hitType== DevExpress.XtraTreeList.HitInfoType.Column)
			{
				if (e.Button == MouseButtons.Left)
				{
					// If the focused node differs from the clicked node, for example because focus
					// was refused on the create-group link, focus is restored and the click does
					// not load anything.
					if (r != focusedNode)
					{
						BackToLastFocuseNode();
						IamClickCommand =false;
					}
					else if (this.FLastSelectedNode != focusedNode)
					{
						this.FLastSelectedNode = focusedNode;
						this.FHasLoadJobInfoToUI = false;
						this.FHasLoadSQLInfoToUI = false;
					}
				}
			}
			else
			{
				// Any hit other than a cell or a column header restores the last selected node.
				BackToLastFocuseNode();
			}
			if(focusedNode != null)
			{
				NodeTypes t = GetNodeType(focusedNode);
				switch (t)
				{
					case NodeTypes.ScanCreateGroup:
					case NodeTypes.Unknown:
						break;

					case NodeTypes.Scanner:
					case NodeTypes.ScanGroup:
					case NodeTypes.ScanJob:
						// Skipped when FHasLoadJobInfoToUI is set, which prevents a reload of a
						// node whose info was already loaded for this selection.
						if (e.Button == MouseButtons.Left && IamClickCommand && !FHasLoadJobInfoToUI)
						{
							LoadInfoToUserControl(focusedNode);
						};
					break;
					
					case NodeTypes.ScanSQL:
						// SQL nodes check their own flag, FHasLoadSQLInfoToUI, instead of the job
						// flag.
						if (e.Button == MouseButtons.Left)
						{
							if(IamClickCommand && !FHasLoadSQLInfoToUI)
								LoadInfoToUserControl(focusedNode);
						}
					break;
				}
			}
		}
		
		private void trlNav_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// With no host control there is nothing to notify, so the event is ignored.
			if (this.BaseUserControlObj == null) return;
			// Only real selections update FLastSelectedNode and clear the loaded flags;
			// right-click focusing leaves both as they were.
			if ( FValidNodeChangeEvent == true)
			{
				this.FLastSelectedNode = e.Node;
				this.FHasLoadJobInfoToUI = false;
				this.FHasLoadSQLInfoToUI = false;
			}
			
			Group _group = null;
			ScanJob _job = null;					
			// Moving from a job to a SQL node that is not one of its children aborts the SQL-list
			// fetch for the job being left.
			if(this.GetNodeType(e.OldNode) == NodeTypes.ScanJob
			   && this.GetNodeType(e.Node) == NodeTypes.ScanSQL
			   && e.Node.ParentNode != e.OldNode)
			{
				Group tempGroup = GetGroupByTreeNode(e.OldNode.ParentNode);
				if(tempGroup != null)
				{
					// A new Group holding only the ID and that single job is built and passed to
					// the abort command.
					_group		= new Group();
					_group.GroupID 	= tempGroup.GroupID;
					_job	=GetJobByTreeNode(e.OldNode);
					_group.ScanJobs.Add(_job);
					 base.BaseUserControlObj.ExecuteInUIToUserControl(
					 	new TCommandWithCallerID(TScannerMidUIActions.AbortGetSQLListForScanningJobs,TScanMidUIs.SQLList),
					 	_group);
				}
				else
				{
					TBaseLogMessage.SendLog(LogCategory.Scanner, "GroupListUI do trlNav_FocusedNodeChanged(TScannerMidUIActions.AbortGetSQLListForScanningJobs) then the group is null");
				}
			}
				
			// Info is loaded only for real selections, never for a focus change made by a right
			// click.
			switch (GetNodeType(e.Node))
			{
				case NodeTypes.Unknown:
				case NodeTypes.ScanCreateGroup:
					break;
				
				case NodeTypes.Scanner:
				case NodeTypes.ScanGroup:
				case NodeTypes.ScanJob:
					if(FValidNodeChangeEvent)
						LoadInfoToUserControl(e.Node);
					break;
							
				case NodeTypes.ScanSQL:
					if(FValidNodeChangeEvent)
						LoadInfoToUserControl(e.Node);
					break;
			}
		}
		
		private void trlNav_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if(e.Node==null)
				return;
			
			switch (GetNodeType(e.Node))
			{
				case NodeTypes.ScanCreateGroup:
					// Drawn blue and underlined so the create-group node looks like a hyperlink;
					// trlNav_MouseMove adds the hand cursor.
					e.Appearance.ForeColor = Color.Blue;
					e.Appearance.Font = new Font(trlNav.Appearance.Row.Font, FontStyle.Underline);
					break;
			}
		}

		/// <summary>
		/// Children are loaded on demand. The scanner root fetches the group list only while
		/// FGroups is null; group and job nodes fetch only on their first expand.
		/// </summary>
		private void trlNav_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			NodeTypes t = GetNodeType(e.Node);
			
			switch (t)
			{
				case NodeTypes.Scanner:
					if (FGroups == null)
					{
						GetGroupList();
					}
					break;

				case NodeTypes.ScanGroup:
					
					if(this.IsNodeFirstExpand(e.Node))
					{
						Action_OnTree(TAction.Job_GetScanJobList, GetGroupByTreeNode(e.Node).CloneWithoutJobs());
					}
					break;

				case NodeTypes.ScanJob:
					
					if(this.IsNodeFirstExpand(e.Node))
					{
						// The request carries a job-less group clone holding an SQL-less job
						// clone, so the fetch gets the identifiers without child collections.
						Group tmpG	= (Group)this.GetGroupByTreeNode(e.Node.ParentNode).CloneWithoutJobs();
						ScanJob tmpJ 	= this.GetJobByTreeNode(e.Node);
						tmpG.ScanJobs.Add(tmpJ.CloneWithoutSqls());
						Action_OnTree(TAction.SQL_GetSQLList, tmpG);
					}
					break;
			}
		}
		
		#endregion

		private void trlNav_KeyDown(object sender, KeyEventArgs e)
		{
			// While popGroupMenu is shown, keys whose value lies between C_SQLProfiler_Abort and
			// C_PAJob_Working (inclusive) are marked handled so the tree does not act on them.
			if (e.KeyValue <= C_PAJob_Working && e.KeyValue >= C_SQLProfiler_Abort && this.popGroupMenu.Visible)
			{
				e.Handled=true;
			}
		}

		private void trlNav_MouseMove(object sender, MouseEventArgs e)
		{			
			Point mousePoint = new Point(e.X, e.Y);
			TreeListHitInfo hitInfo = this.trlNav.CalcHitInfo(mousePoint);
			TreeListNode focusedNode = hitInfo.Node;
			
			
			if (GetNodeType(focusedNode) == NodeTypes.ScanCreateGroup)
			{
				// Shows the hand cursor only over the create-group link, matching its hyperlink
				// look.
				Cursor.Current = Cursors.Hand;
			}
		}

		private void trlNav_ShowingEditor(object sender, CancelEventArgs e)
		{
			TreeList tr = sender as TreeList;

			switch (GetNodeType(tr.FocusedNode))
			{
				case NodeTypes.ScanCreateGroup:
				case NodeTypes.ScanJob:
				case NodeTypes.ScanSQL:
					// Editing is cancelled on create-group, job and SQL nodes; groups get their
					// editor from trlNav_CustomNodeCellEdit.
					e.Cancel = true;
					break;
			}
		}
		
		#region Menu Event
		/// <summary>
		/// Each popup-menu item calls AddJobs with its own job type, the same way the nav bar links
		/// below do.
		/// </summary>
		private void btnDatabaseObjects_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.AddJobs(TAddJobsType.DatabaseObjects);
		}
		private void btnSQLProfiler_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.AddJobs(TAddJobsType.SQLProfiler);
		}
		private void btnSourceCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.AddJobs(TAddJobsType.SourceCode);
		}
		private void btnRepository_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.AddJobs(TAddJobsType.QuestPARepository);
		}

		private void btnAllTypes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.AddJobs(TAddJobsType.AllJobs);
		}
		#endregion
		
		#region Events for groupName Editor
		private void repositoryItemTextEdit_GroupName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				// Escape clears FAllowModifyGroupName; repositoryItemTextEdit_GroupName_Enter sets
				// it again when editing starts.
				FAllowModifyGroupName = false;
			}
		}

		/// <summary>
		/// Tooltips appear only over cells. Job nodes show a path formatted for the job type, SQL
		/// nodes show the node text marked for conversion and temp-table use, and other nodes show
		/// their plain text.
		/// </summary>
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl is TreeList)
			{
				TreeList tree = e.SelectedControl as TreeList;

				TreeListHitInfo hitInfo = tree.CalcHitInfo(e.ControlMousePosition);
				TreeListNode focusedNode = hitInfo.Node;

				string tooltip = string.Empty;

				if (hitInfo.HitInfoType == HitInfoType.Cell)
				{
					NodeTypes t = GetNodeType(focusedNode);
					ScanJob job = default(ScanJob);
					
					switch (t)
					{
						case NodeTypes.ScanJob:
							job = GetJobByTreeNode(focusedNode);
							// Source code files and PA workload-repository jobs use the file path
							// format; database objects and profiler jobs use the object path format.
							switch (job.JobType)
							{
								case TCommonScanJobType.ScanJobType_DatabaseObject:
									tooltip = string.Format(rcScanner.GroupList_ObjectPathFormat,job.Location , job.Name);
								break;
								case TCommonScanJobType.ScanJobType_QuestPARepository:
									switch(job.JobSubType)
									{
										// Only the workload-repository subtype gets a path; other
										// repository subtypes leave the tooltip empty.
										case TCommonScanJobSubType.ScanJobSubType_WorkloadRepository:
											tooltip = string.Format(rcScanner.GroupList_FilePathFormat,job.Location , job.Name);
										break;
									}
									break;
									case TCommonScanJobType.ScanJobType_SQLProfiler:
									tooltip = string.Format(rcScanner.GroupList_ObjectPathFormat,job.Location , job.Name);
									break;
									case TCommonScanJobType.ScanJobType_File:
									tooltip = string.Format(rcScanner.GroupList_FilePathFormat,job.Location , job.Name);
									break;
							}
							break;
						
						case NodeTypes.ScanSQL:
							TSQL sql = GetSQLByTreeNode(focusedNode);
							// The two flags give four cases. For example, HasConversion true and
							// HasTempTable false wraps the node text in the HasConversion format.
							if (!sql.HasConversion && !sql.HasTempTable)
							{
								tooltip = GetTextByTreeNode(focusedNode);
							}
							else if (sql.HasConversion && !sql.HasTempTable)
							{
								tooltip = string.Format(rcScanner.HasConversion, GetTextByTreeNode(focusedNode));
							}
							else if (!sql.HasConversion && sql.HasTempTable)
							{
								tooltip = string.Format(rcScanner.HasTempTable, GetTextByTreeNode(focusedNode));
							}
							else
							{
								tooltip = string.Format(rcScanner.HasConversionAndTempTable, GetTextByTreeNode(focusedNode));
							}
							break;
						
						default:
							tooltip = GetTextByTreeNode(focusedNode);
							break;
					}
					// The tooltip is attached even when the text is empty, and is keyed to the
					// node and column under the cursor.
					object info = new TreeListCellToolTipInfo(focusedNode, hitInfo.Column, null);
					e.Info = new ToolTipControlInfo(info, tooltip);
				}
			}
		}
		
		private void repositoryItemTextEdit_GroupName_Enter(object sender, EventArgs e)
		{
			// The editor is kept so that trlNav_HiddenEditor can pass its text to ModifyGroupName.
			FEditor = (TextEdit)sender;
			FAllowModifyGroupName = true;
		}
		#endregion
		
		#region Event for popGroupMenu
		private void popGroupMenu_CloseUp(object sender, EventArgs e)
		{
			// A false flag means focus was moved by a right click and no menu command took over,
			// so the previous selection is restored.
			if (FValidNodeChangeEvent == false){
				BackToLastFocuseNode();
			}
		}
		#endregion
		#region Event for Nav
		private void hplAllJobs_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			this.AddJobs(TAddJobsType.AllJobs);
		}

		private void hplDatabaseObjects_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			this.AddJobs(TAddJobsType.DatabaseObjects);
		}

		private void hplSQLProfiler_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			this.AddJobs(TAddJobsType.SQLProfiler);
		}

		private void hplSourceCode_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			this.AddJobs(TAddJobsType.SourceCode);
		}

		private void hplPAJob_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			this.AddJobs(TAddJobsType.QuestPARepository);
		}

		private void navScannerCtrl_GroupExpanded(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
		{
		}

		/// <summary>
		/// The welcome group shows the guideline page and resets the status. The task group brings
		/// forward the middle page that matches the focused node's type.
		/// </summary>
		private void navScannerCtrl_ActiveGroupChanged(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
		{
			TreeListNode node = this.trlNav.FocusedNode;
			
			if (e.Group == this.grpWelcome)
			{
				this.SetStatusText(NodeTypes.Unknown);
				this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.GuidelinePage), null);
				return;
			}
			else if (e.Group == grpTask)
			{
				switch (GetNodeType(node))
				{
					case NodeTypes.Scanner:
						this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.GroupSummary), null);
						this.SetStatusText(NodeTypes.Scanner);
						break;

					case NodeTypes.ScanGroup:
						this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.JobList), null);
						this.SetStatusText(NodeTypes.ScanGroup);
						break;

					case NodeTypes.ScanJob:
						this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.SQLList), null);
						GetJobByTreeNode(this.trlNav.FocusedNode);
						this.SetStatusText(NodeTypes.ScanJob);
						break;
						
					case NodeTypes.ScanSQL:
						this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.SQLText), null);
						this.SetStatusText(NodeTypes.ScanSQL);
						break;
				}
			}
		}
		#endregion
		#endregion
		#region Help
		private void iniHelp()
		{
			// Binds the help file, with one topic for the whole control and another for the tree.
			this.hlpGroupMagage.HelpNamespace = Quest.Tuning.SQLSvr.Common.TSqlsvrCommon.GetSqlHelpFile();
			Quest.Tuning.SQLSvr.Common.THelpFile.AssignHelpTopic(this.hlpGroupMagage,this,Quest.Tuning.SQLSvr.Common.HelpTopics.FileShareHomePage);
			Quest.Tuning.SQLSvr.Common.THelpFile.AssignHelpTopic(this.hlpGroupMagage,trlNav,Quest.Tuning.SQLSvr.Common.HelpTopics.Scanner_CompilerPackages);
		}
		#endregion
		
		#region Docking Methods
		#region ISQLScannerStatusBarShowable
		/// <summary>
		/// For the group summary, job list and SQL list pages this is the child count of the
		/// focused node, and 0 if no node is focused. For example, a focused group with three job
		/// nodes on the job list page gives 3; any other page gives 0.
		/// </summary>
		public  int GridRowCount{			
			get { 
				switch ( (this.BaseUserControlObj as ScannerBaseUserControl).CurrentSelectedUI)
				{
					case TScanMidUIs.GroupSummary:
						return null == this.trlNav.FocusedNode ? 0: this.trlNav.FocusedNode.Nodes.Count;
					case TScanMidUIs.JobList:
						return null == this.trlNav.FocusedNode ? 0: this.trlNav.FocusedNode.Nodes.Count;
					case TScanMidUIs.SQLList:
						return null == this.trlNav.FocusedNode ? 0: this.trlNav.FocusedNode.Nodes.Count;

					default:
						return 0;
				}				
			}
		}
		
		/// <summary>
		/// Holds the focused group's ID only when a group node is focused; otherwise the list is
		/// empty.
		/// </summary>
		public List<string> KeyOfUpperLevelForConcurrentCounting{
			get{
				TreeListNode node = this.trlNav.FocusedNode;
				Group group = null;
				if (GetNodeType(node) == NodeTypes.ScanGroup)
				{
					group = GetGroupByTreeNode(node);
				}
				List<string> keys = new List<string>(0);
				if (group != null)
				{
					keys.Add(group.GroupID);
				}
				return keys;
			}
		}
	
		/// <summary>
		/// Maps the node type to the middle page; unknown or other types fall back to the guideline
		/// page. CurrentSelectedUI is set before the status bar refresh, and GridRowCount switches
		/// on it.
		/// </summary>
		public void SetStatusText(ucScanGroupListUI.NodeTypes aNodeType)
		{
			switch (aNodeType)
			{
				case NodeTypes.Scanner:
					(this.BaseUserControlObj as ScannerBaseUserControl).CurrentSelectedUI = TScanMidUIs.GroupSummary;
					break;
				case NodeTypes.ScanGroup:
					(this.BaseUserControlObj as ScannerBaseUserControl).CurrentSelectedUI = TScanMidUIs.JobList;
					break;
				case NodeTypes.ScanJob:
					(this.BaseUserControlObj as ScannerBaseUserControl).CurrentSelectedUI = TScanMidUIs.SQLList;
					break;

				case NodeTypes.ScanSQL:
					(this.BaseUserControlObj as ScannerBaseUserControl).CurrentSelectedUI = TScanMidUIs.SQLText;
					break;

				default:
					(this.BaseUserControlObj as ScannerBaseUserControl).CurrentSelectedUI = TScanMidUIs.GuidelinePage;
					break;
			}

			(this.BaseUserControlObj as ScannerBaseUserControl).RefreshStatusBar();
		}
		#endregion
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on the explicit dispose path; the base class
			// is always called.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
