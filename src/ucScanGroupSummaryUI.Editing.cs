/*
 * Handles editing and interaction for the group summary grid and the job-type charts beside it.
 * Edits to a group's comment or name are sent as a Group object with the ModifyOneGroup command
 * through BaseUserControlObj.ExecuteInUIToUserControl, and the returned group is written back to
 * the grid. A name that duplicates another group's name sets FIsHaveError, FGroupId and
 * FOldGroupName; the key-down, row-leave and column-change handlers then keep the user on that
 * cell until the name is resolved. The job-type chart has a summary series and a drill-down
 * series, and FIsSummaryOfJobType and SeletctedPoint record which one is shown and which summary
 * point was chosen. Other handlers set hover cursors and borders, draw a scanning label on charts
 * while a group is working, and refresh the status bar when the selection count changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Common;


namespace Quest.Tuning.SQLSvr.Scanner
{
	public partial class ucScanGroupSummaryUI : BaseUserControlMidLvl
	{
        /// <summary>
        /// Commits the comment typed in the memo popup to the focused group. A non-null group
        /// returned by the controller is applied through UpdateUserCommentAndGroupName. A null
        /// return or an exception sets AcceptValue to false, so the cell keeps its old text.
        /// </summary>
        private void repositoryItemMemoExEdit_UserComment_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            object RuturnObj = null;
            string groupId;
            Group group;

            // Any close mode other than Normal, such as a cancel, discards the edited text.
            if (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Normal)
            {
                e.AcceptValue = false;
                return;
            }

            if (ExecuteInController == null)
                return;

            if (grdViewGroupSummary.GetFocusedRowCellValue(grdcolGroupId) == null)
                return;

            groupId = grdViewGroupSummary.GetFocusedRowCellValue(grdcolGroupId).ToString();

            group = getGroupByGroupId(groupId);

            // A null editor value is stored as an empty description rather than as null.
            group.Description = (e.Value == null ? "" : e.Value.ToString());
            
            try
            {
                if (group != null)
                {
                    RuturnObj = BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyOneGroup, TScanMidUIs.GroupList), group);

                    if (RuturnObj != null)
                        UpdateUserCommentAndGroupName((Group)RuturnObj);
                    else
                        e.AcceptValue = false;
                }

                // Invoke needs a window handle, so the action refresh is skipped when the handle
                // has not been created yet.
                if (IsHandleCreated)
                    Invoke(new delegate_GeneralProc(UpdateActions));
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                e.AcceptValue = false;
                return;
            }
        }

        /// <summary>
        /// Runs when the in-place group name editor loses focus. It first clears the duplicate-name
        /// error state. If the new name clashes with another group, it warns the user, keeps focus
        /// on the name cell and records the error state for the Esc and row-leave handlers.
        /// Otherwise it sends the renamed group with ModifyOneGroup and writes either the returned
        /// name or the old name back into the cell.
        /// </summary>
        private void repositoryItemTextEdit_GroupName_Leave(object sender, EventArgs e)
        {
            object RuturnObj = null;

            FIsHaveError = false;

            FGroupId = "";
            FOldGroupName = "";

            if (ExecuteInController != null)
            {
                if (grdViewGroupSummary.GetFocusedRowCellValue(grdcolGroupId) != null)
                {
                    string groupId = grdViewGroupSummary.GetFocusedRowCellValue(grdcolGroupId).ToString();

                    Group group = getGroupByGroupId(groupId);

                    DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;

                    // The name is captured before the edit is applied, so it can be written back
                    // when the controller returns null.
                    FOldGroupName = group.GroupName;

                    if (IsSameGroupNameExisted(textEdit.Text, group))
                    {
                        ShowMessage.Warning(rcScanner.GroupNameIsExists, MessageBoxButtons.OK);
                        // Sorting is turned off so the invalid row cannot move away from the
                        // focused cell. Only the success path below turns sorting back on, so it
                        // stays off while the error stands.
                        grdViewGroupSummary.OptionsCustomization.AllowSort = false;
                        grdViewGroupSummary.FocusedColumn = grdcolGroupName;
                        grdViewGroupSummary.SelectCell(grdViewGroupSummary.FocusedRowHandle, grdViewGroupSummary.FocusedColumn);
                        grdViewGroupSummary.Focus();

                        FIsHaveError = true;
                        FGroupId = groupId;
                        FOldGroupName = group.GroupName;

                        // Returning here skips the AllowFocus reset at the end, so the name column
                        // stays editable while the user corrects the name.
                        return;
                    }
                    
                    group.GroupName = textEdit.Text;

                    if (group != null)
                         RuturnObj = BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyOneGroup, TScanMidUIs.GroupList), group);

                    if (RuturnObj != null)
                    {
                        UpdateUserCommentAndGroupName((Group)RuturnObj);
                        grdViewGroupSummary.SetFocusedRowCellValue(grdcolGroupName, ((Group)RuturnObj).GroupName);
                    }
                    else
                        grdViewGroupSummary.SetFocusedRowCellValue(grdcolGroupName, FOldGroupName);

                    grdViewGroupSummary.OptionsCustomization.AllowSort = true;
                }
            }
            // Name cells can be focused only after barRename enables it. Turning focus off again
            // here means an ordinary click does not open the editor.
            grdcolGroupName.OptionsColumn.AllowFocus = false;
        }

        /// <summary>
        /// When every row is selected, the delete runs with FullGrid scope, and otherwise with
        /// Selected scope. For example, 5 of 5 rows selected gives FullGrid and 2 of 5 gives
        /// Selected. Both job-type series and the chart data are rebuilt afterwards.
        /// </summary>
        private void btnDeleteGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (grdViewGroupSummary.GetSelectedRows().Length == grdViewGroupSummary.RowCount)
                Action_OnGrid(TScannerUIActions.ScanGroup_Delete, TSqlsvrCommon.TActionScope.FullGrid);
            else
                Action_OnGrid(TScannerUIActions.ScanGroup_Delete, TSqlsvrCommon.TActionScope.Selected);
            
            initSerSummaryOfJobType();
            BindDataForChart();
        }

        private void barRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When WarningSingleOnly returns true, the rename is abandoned before any editor is
            // opened.
            if (TSqlsvrCommon.WarningSingleOnly(grdViewGroupSummary, rcScanner.TScanGroup_Rename))
                return;

            // The name column must be focusable before it can take focus and show its editor. The
            // Leave handler later turns this off again.
            grdcolGroupName.OptionsColumn.AllowFocus = true;
            grdViewGroupSummary.FocusedColumn = grdcolGroupName;
            grdViewGroupSummary.SelectCell(grdViewGroupSummary.FocusedRowHandle, grdViewGroupSummary.FocusedColumn);
            grdViewGroupSummary.ShowEditor();
        }

        private void btnSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Row handles 0 to RowCount-1 cover every visible data row.
            for (int i = 0; i < grdViewGroupSummary.RowCount; i++)
                grdViewGroupSummary.SelectRow(i);
        }

        private void btnUnSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            grdViewGroupSummary.ClearSelection();
        }

        /// <summary>
        /// Key values 37 to 40 are the arrow keys. They are marked handled while the grid popup
        /// menu is visible, so they move within the menu and not the grid focus. Key value 27 is
        /// Esc.
        /// </summary>
        private void grdViewGroupSummary_KeyDown(object sender, KeyEventArgs e)
        {
            //Up,Down,Left,Right
            if ((e.KeyValue >= 37) && (e.KeyValue <= 40))
            {
                if (popGroupGridMenu.Visible)
                    e.Handled = true;
            }
            else if (e.KeyValue == 27)  //Esc
            {
                //if error, directly go to GroupName cell, reset group name from back grounf before press Esc.
                if (FIsHaveError && (!String.IsNullOrEmpty(FGroupId)))
                {
                    grdViewGroupSummary.FocusedColumn = grdcolGroupName;
                    // Puts the name recorded when the duplicate was found back into the cell.
                    grdViewGroupSummary.SetFocusedRowCellValue(grdcolGroupName, FOldGroupName);
                }
            }
        }

        /// <summary>
        /// While the duplicate-name error state is set, moving to another row is refused and the
        /// name is checked again through checkGroupName.
        /// </summary>
        private void grdViewGroupSummary_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            if (FIsHaveError && (!String.IsNullOrEmpty(FGroupId)))
            {
                checkGroupName();
                e.Allow = false;
            }
        }

        private void grdViewGroupSummary_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            checkGroupName();
        }

        #region chtJobofType Event
        /// <summary>
        /// Builds point labels from the ToolTipInfoForJobOfTypeChart format. On the summary series,
        /// each value is shown with its share of the group's total jobs, so 25 of 200 jobs gives
        /// 12.50%. On the drill-down series, the share is taken against the chosen summary point,
        /// so 10 against a point of 40 gives 25.00%. The no-data series keeps its default label.
        /// </summary>
        private void chtJobofType_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            Group group = CurrentGroupRow;
            double totalJobCount = 0;

            // A total of -1, or no current group, leaves the divisor at 0.
            if ((group != null) && (group.TotalNumberOfJobs != -1))
                totalJobCount = Convert.ToDouble(group.TotalNumberOfJobs);

            if (e.Series != SerJobTypeNoData)
            {
                if (e.Series == SerSummaryOfJobType)
                {
                    e.LabelText = string.Format(rcScanner.ToolTipInfoForJobOfTypeChart, e.SeriesPoint.Values[0], string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / totalJobCount));

                }
                else
                {
                    if (SeletctedPoint != null)
                        e.LabelText = string.Format(rcScanner.ToolTipInfoForJobOfTypeChart, e.SeriesPoint.Values[0], string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / SeletctedPoint.Values[0]));
                }
            }
        }
        #endregion

        #region grid check edit box event handle
        /// <summary>
        /// Only check-box editors are wired up. The handler is removed before it is added, so
        /// showing the same editor again does not attach it twice.
        /// </summary>
        private void grdViewGroupSummary_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit activeEditor = (sender as DevExpress.XtraGrid.Views.Grid.GridView).ActiveEditor;

            if (activeEditor == null || activeEditor.GetType() != typeof(DevExpress.XtraEditors.CheckEdit))
                return;

            // Handle the activeEditor's MouseUp event:
            activeEditor.MouseUp -= new MouseEventHandler(ActiveEditor_MouseUp);
            activeEditor.MouseUp += new MouseEventHandler(ActiveEditor_MouseUp); 
        }
        private void ActiveEditor_MouseUp(object sender, MouseEventArgs e)
        { 
            // Obtain the currently active in-place editor: 
            DevExpress.XtraEditors.CheckEdit Editor = (DevExpress.XtraEditors.CheckEdit)sender; 

            // Calculate its check box bounds: 
            CheckEditViewInfo View = (CheckEditViewInfo)Editor.GetViewInfo();
            // Mouse positions are relative to the editor, so the editor's own bounds start at
            // (0,0) and the glyph rectangle is compared in the same coordinates.
            Rectangle CheckBounds = View.CheckInfo.GlyphRect;
            Rectangle EditorBounds = new Rectangle(new Point(0,0), Editor.Size);

            // Toggle the check state when the editor is clicked outside its check box: 
            if((!CheckBounds.Contains(e.Location))&& (EditorBounds.Contains(e.Location)))
                Editor.Checked = !Editor.Checked;
        }

        #endregion

        /// <summary>
        /// Shows a hand cursor over points of the summary series that can be drilled into. The
        /// point at index 3, which btnPA pairs with "PA Repository", keeps the default cursor,
        /// matching ObjectSelected, which does not drill into that argument.
        /// </summary>
        private void chtJobofType_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            if (e != null && e.HitInfo.InSeries && e.Object == SerSummaryOfJobType)
            {

                if ((SeriesPoint)e.AdditionalObject == SerSummaryOfJobType.Points[3])
                    Cursor = Cursors.Default;
                else
                    Cursor = Cursors.Hand;
            }
            else
                Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clicking a summary-series point outside the legend stores it in SeletctedPoint, which
        /// the label drawing uses as the divisor, and then switches the chart to the drill-down
        /// series for that point's argument.
        /// </summary>
        private void chtJobofType_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            if (e.Object is Series && e.Object == SerSummaryOfJobType && (!e.HitInfo.InLegend))
            {
                SeletctedPoint = e.AdditionalObject as SeriesPoint;

                // SeletctedPoint has already been replaced when this return is taken, even though
                // the view does not change.
                if (SeletctedPoint.Argument.Equals("PA Repository"))
                    return;

                FIsSummaryOfJobType = false;

                initSerSubOfJobType(SeletctedPoint.Argument);
            }
        }

        private void hyBackToJobType_Click(object sender, EventArgs e)
        {
            FIsSummaryOfJobType = true;
            initSerSummaryOfJobType();
        }

        /// <summary>
        /// Sends only the ID, name and ModifyDT in a new Group, so the receiver gets a copy and not
        /// the grid's row object. barJobsReview sends the same command.
        /// </summary>
        private void barFirstJobReviewed_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Group group = CurrentGroupRow;

            if (group != null)
            {
                Group TmpGroup = new Group();
                TmpGroup.GroupID = group.GroupID;
                TmpGroup.GroupName = group.GroupName;
                TmpGroup.ModifyDT = group.ModifyDT;

                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.DobuleClickGroup, TScanMidUIs.GroupList), TmpGroup);
            }
        }

        private void barShowExplain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Group group = CurrentGroupRow;

            if (group == null)
                return; 

            TScanStatus status = group.GroupStatus;

            // Shows the explanation text for the group's status in the current UI culture.
            memGroupExplain.Text = TUserAction_LangTran.Text(status, System.Threading.Thread.CurrentThread.CurrentUICulture, true);

            // Clears the selection so the popup opens with no text highlighted.
            memGroupExplain.SelectionLength = 0;
            memGroupExplain.DeselectAll();

            pccGropuExplain.Show(UserActionPoint);
        }

        private void barJobsReview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Group group = CurrentGroupRow;

            if (group != null)
            {
                Group TmpGroup = new Group();
                TmpGroup.GroupID = group.GroupID;
                TmpGroup.GroupName = group.GroupName;
                TmpGroup.ModifyDT = group.ModifyDT;

                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.DobuleClickGroup, TScanMidUIs.GroupList), TmpGroup);
            }
        }

        private void grdViewGroupSummary_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(e.X, e.Y);

            // Over the status text and icon columns, a hand cursor marks the four statuses listed
            // below, and every other status gets the default cursor.
            if (hitInfo.Column == grdcolStatus || hitInfo.Column == grdcolStatusIcon)
            {
                Group group = this.grdViewGroupSummary.GetRow(hitInfo.RowHandle) as Group;

                if (group == null)
                    return;

                TScanStatus groupstatus = group.GroupStatus;

                switch (groupstatus)
                {
                    case TScanStatus.Grp_WorkingNeedReviewJob:
                    case TScanStatus.Grp_NotCompleted:
                    case TScanStatus.Grp_WaitForUserErrorAborted:
                    case TScanStatus.Grp_CompletedNoValidSQLFound:
                        Cursor = Cursors.Hand;
                        break;
                    default:
                        Cursor = Cursors.Default;
                        break;
                }
            }
            else
                Cursor = Cursors.Default;
        }

        /// <summary>
        /// The go-to buttons do the same as clicking a summary point. Indexes 0 to 3 are paired
        /// with "Database Object", "SQL Profiler", "Source Code" and "PA Repository", so the order
        /// of the summary series points must match these indexes.
        /// </summary>
        private void btnGotoDatabase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FIsSummaryOfJobType = false;

            SeletctedPoint = SerSummaryOfJobType.Points[0];

            initSerSubOfJobType("Database Object");
        }

        private void btnGotoSQLProfiler_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FIsSummaryOfJobType = false;

            SeletctedPoint = SerSummaryOfJobType.Points[1];

            initSerSubOfJobType("SQL Profiler");
        }

        private void btnGotoSourceCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FIsSummaryOfJobType = false;

            SeletctedPoint = SerSummaryOfJobType.Points[2];

            initSerSubOfJobType("Source Code");
        }

        private void btnPA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FIsSummaryOfJobType = false;

            SeletctedPoint = SerSummaryOfJobType.Points[3];

            initSerSubOfJobType("PA Repository");
        }



        private void hySubView_Click(object sender, EventArgs e)
        {
            // Opens the job-type action menu at the screen position of the mouse.
            popJobTypeAction.ShowPopup(Control.MousePosition);
        }

        private void hySubView_MouseMove(object sender, MouseEventArgs e)
        {
            // The raised Office2003 border marks the hover state, and MouseLeave sets it back to
            // UltraFlat.
            hySubView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
        }

        private void hySubView_MouseLeave(object sender, EventArgs e)
        {
            hySubView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
        }

        private void hyBackToJobType_MouseMove(object sender, MouseEventArgs e)
        {
            hyBackToJobType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
        }

        private void hyBackToJobType_MouseLeave(object sender, EventArgs e)
        {
            hyBackToJobType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
        }

        private void tlwSQLStatistics_Resize(object sender, EventArgs e)
        {
            // Places the scanning label at the chart's centre, moved 30 pixels left. A 400 by 300
            // chart gives (170, 150).
            ScanningLabelPointforSQL = new Point(chtSQL.Bounds.Width / 2 - 30, chtSQL.Bounds.Height / 2);
        }

        private void tlwJobStatics_Resize(object sender, EventArgs e)
        {
            ScanningLabelPointforJobStatus = new Point(chtJobStatus.Bounds.Width / 2 - 30, chtJobStatus.Bounds.Height / 2);
        }

        /// <summary>
        /// While the current group's status is Grp_Working or Grp_WorkingNeedReviewJob, DrawString
        /// paints the scanning label onto the chart during each paint. The SQL chart does the same
        /// with its own label point.
        /// </summary>
        private void chtJobStatus_Paint(object sender, PaintEventArgs e)
        {
            Group group = CurrentGroupRow;

            if (group != null)
            {
                TScanStatus groupstatus = group.GroupStatus;

                if ((groupstatus == TScanStatus.Grp_Working) || (groupstatus == TScanStatus.Grp_WorkingNeedReviewJob))
                    Invoke(new delegate_UpdateChartLable(DrawString), new object[] { e.Graphics, ScanningLabelPointforJobStatus });
            }
        }

        private void chtSQL_Paint(object sender, PaintEventArgs e)
        {
            Group group = CurrentGroupRow;

            if (group != null)
            {
                TScanStatus groupstatus = group.GroupStatus;

                if ((groupstatus == TScanStatus.Grp_Working) || (groupstatus == TScanStatus.Grp_WorkingNeedReviewJob))
                    Invoke(new delegate_UpdateChartLable(DrawString), new object[] { e.Graphics, ScanningLabelPointforSQL });
            }
        }
        #region Event Handle

        /// <summary>
        /// The column-popup event is shared across grids, so the item's Tag is compared with this
        /// grid control and items belonging to other grids are ignored. A checked item switches the
        /// column headers to multiple-row layout, and an unchecked item switches them to
        /// single-row.
        /// </summary>
        private void TCommonPopupActions_OnColumnPopupforMultipleRow(object sender, EventArgs e)
        {
            if ((sender as DXMenuCheckItem).Tag != grdViewGroupSummary.GridControl)
                return;

            if ((sender as DXMenuCheckItem).Checked)
                Invoke(new TCommonPopupActions.delegate_ModifyRowCountforColumnHeader(TCommonPopupActions.GridView.MultipleRow), grdViewGroupSummary);
            else
                Invoke(new TCommonPopupActions.delegate_ModifyRowCountforColumnHeader(TCommonPopupActions.GridView.SingleRow), grdViewGroupSummary);
        }
        #endregion

        /// <summary>
        /// SetSelectedScannerGroup returns the number of selected groups. The status bar is
        /// refreshed only when that number changes, so going from 3 selected to a different set of
        /// 3 does not refresh it.
        /// </summary>
        private void grdViewGroupSummary_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int RecordCnt;

            RecordCnt = SetSelectedScannerGroup();

            if (FSelectedScannerGroupCount != RecordCnt)
            {
                FSelectedScannerGroupCount = RecordCnt;
                if (this.BaseUserControlObj != null)
                    ((ScannerBaseUserControl)this.BaseUserControlObj).RefreshStatusBar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

    }
}
