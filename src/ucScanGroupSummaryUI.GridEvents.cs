/*
 * Drives the group summary grid and its two charts in the scanner UI. It takes action messages
 * from the controller and from other mid-level controls, and moves most of the UI work onto the
 * control's thread with Invoke. Most of those actions end by re-running UpdateActions; others add
 * or refresh groups, load, save or reset layouts, or redraw the charts. The grid handlers paint
 * cells, group rows, status icons, tooltips and popup menus from the Group object behind each row.
 * MouseDown records FIsHitRow and UserActionPoint, and the double-click handler only acts when
 * FIsHitRow was set. Focusing a row rebuilds the chart data, and the chart draw handlers then
 * compute percentages from the focused group's totals, reading a count of -1 as zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common.ToolArgs.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.ToolArgs.Analysis;
using Quest.Tuning.Common.Preferences;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Deploy;
using Quest.Tuning.SQLSvr.Common.Business.Analysis;
using Quest.Tuning.SQLSvr.Common.Business;
using Quest.Tuning.SQLSvr.Common.Business.Analyzer;
using Quest.Tuning.SQLSvr.Common.Business.Common.Rules;
using Quest.Tuning.SQLSvr.Common.Business.DBProperty;
using Quest.Tuning.SQLSvr.Common.Business.DBProperty.Index;
using Quest.Tuning.SQLSvr.Common.Business.Rules;
using Quest.Tuning.SQLSvr.Common.Business.Rules.Upgrade;
using Quest.Tuning.SQLSvr.Common.Design;
using Quest.Tuning.SQLSvr.Common.Business.Schema;
using Quest.Tuning.SQLSvr.Common.Business.DBProperty.Metadata;
using Quest.Tuning.SQLSvr.Common.Business.Dependency;
using Quest.Tuning.SQLSvr.Scanner.UCBaseLogon.uc_Summary;
using Quest.Tuning.SQLSvr.Scanner.UCBaseLogon.uc_Summary.Help;
using Quest.Tuning.SQLSvr.Scanner.UCBaseLogon.ScannerGroupSummary;

using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Quest.Tuning.SQLSvr.Common;
namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupSummaryUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// Dispatches on the runtime type of aAction, either TScannerControllerActions or
        /// TScannerMidUIActions; any other type, or an enum value with no case, does nothing. The
        /// result is always null because rv is never assigned. Control.Invoke runs the delegate on
        /// the UI thread and waits for it, and it needs a window handle, so many cases test
        /// IsHandleCreated before calling it.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            // Every call is logged with the action's name before dispatching, including actions
            // that no case handles.
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ExecuteInUI - ucScanGroupSummaryUI : Action[" + aAction + "]");
            object rv = null;

            if (aAction is TScannerControllerActions)
            {
                TScannerControllerActions actionMsg = (TScannerControllerActions)aAction;
                switch (actionMsg)
                {
                    //Scan => Group item
                    case TScannerControllerActions.ScanGroups_Update:
                        // bObject must be a Groups instance here; the cast throws on any other
                        // type before ScanGroups_Add runs on the UI thread.
                        Invoke(new delegate_UpdateItem(ScanGroups_Add), (Groups)bObject);
                        break;

                    //Scan => Group Item
                    case TScannerControllerActions.ScanGroups_WaitToUpdate:
                        // Only the action refresh depends on the handle; ReturnGroupsWaitToUpdate
                        // runs on the calling thread either way.
                        if (IsHandleCreated)
                        {
                            Invoke(new delegate_GeneralProc(UpdateActions));
                        }
                        ReturnGroupsWaitToUpdate();
                        break;

                    // These three report states share one path: the status bar text is rebuilt
                    // when a group is supplied, then the available actions are refreshed.
                    case TScannerControllerActions.Report_GroupSummary_WaitToGenerate:
                    case TScannerControllerActions.Report_GroupSummary_Update:
                    case TScannerControllerActions.Report_GroupSummary_CannotGenerate:
                        if (bObject != null)
                        {
                            // The group's name is put into the StatusBar_ReportingText format, and
                            // the result is stored in FReporting for later display.
                            FReporting = String.Format(rcScanner.StatusBar_ReportingText, Group.Parse(bObject).GroupName);
                        }

                        // FReporting has already been updated by this point, so only the UI
                        // refresh is skipped when no handle exists yet.
                        if (!IsHandleCreated)
                        {
                            break;
                        }

                        Invoke(new delegate_GeneralProc(UpdateActions));
                        break;

                    case TScannerControllerActions.Report_GroupSummary_Complete:
                        if (IsHandleCreated)
                        {
                            Invoke(new delegate_GeneralProc(UpdateActions));
                        }
                        // The report is built on the UI thread after the action refresh, with
                        // bObject passed through unchanged.
                        this.Invoke(new delegate_GenerateGroupSummaryReport(GenarateGroupSummaryReport), bObject);

                        break;

                    case TScannerControllerActions.ScanGroups_CompleteUpdate:
                       
                        if (IsHandleCreated)
                        {
                            Invoke(new delegate_GeneralProc(UpdateActions));
                        }

                        break;
                        
                    case TScannerControllerActions.ScanGroups_CannotbeRetrieved:

                        if (!IsHandleCreated)
                        {
                            break;
                        }

                        Invoke(new delegate_GeneralProc(UpdateActions));
                        break;

                    case TScannerControllerActions.UpdateGroupSummaryStatus:
                        // bObject must be a single Group; UpdateGroupStatus receives it on the UI
                        // thread.
                        Invoke(new delegate_UpdateGroup(UpdateGroupStatus), (Group)bObject);
                        break;

                    //CheckProgressBar
                    case TScannerControllerActions.CheckProgressBar:
                        if (!IsHandleCreated)
                        {
                            break;
                        }

                        Invoke(new delegate_GeneralProc(UpdateActions));
                        break;
                        
                    case TScannerControllerActions.CloseAll_Request:
                       // The grid layout is saved on the calling thread when all windows are asked
                       // to close.
                       SaveLayout();
                        break;
                }
            }
            //Scan Group UI Action
            else if (aAction is TScannerMidUIActions)
            {
                TScannerMidUIActions scanMidUIaction = (TScannerMidUIActions)aAction;
                switch (scanMidUIaction)
                {
                   
                    case TScannerMidUIActions.BringMidUIToFront:
                        BringToFront();
                        break;

                    case TScannerMidUIActions.UpdateGroupSummaryUI:
                        if (!IsHandleCreated)
                        {
                            break;
                        }

                        // The delegate type picks the UpdateGroupSummaryUI overload:
                        // delegate_UpdateGroups takes the whole Groups collection, and the
                        // CreateNewGroup case below uses delegate_UpdateGroup for one Group.
                        Invoke(new delegate_UpdateGroups(UpdateGroupSummaryUI), (Groups)bObject);
                        break;

                    case TScannerMidUIActions.CreateNewGroup:
                        if (!IsHandleCreated)
                        {
                            break;
                        }

                        Invoke(new delegate_UpdateGroup(UpdateGroupSummaryUI), (Group)bObject);
                        break;
                        
                    // BaseUILoaded and LoadLayouts both restore the saved layout through the same
                    // call.
                    case TScannerMidUIActions.BaseUILoaded:
                        LoadLayout();
                        break;
                    case TScannerMidUIActions.LoadLayouts:
                        LoadLayout();
                        break;
                    // Broadcast after the scanner preferences are saved: the charts are drawn again.
                    case TScannerMidUIActions.UpdateChartData:
                        if (IsHandleCreated)
                            Invoke(new delegate_GeneralProc(BindDataForChart));
                        break;
                    case TScannerMidUIActions.RestoreLayouts:
                        // Puts the layout back to its defaults instead of the saved one.
                        ResetDefaultLayout();
                        break;
                        case TScannerMidUIActions.ModifyGroupStatusForWaitUpdate:
                        // bObject is passed through uncast, so updateGroupStatusByWaitForUpdate
                        // decides how to read it.
                        Invoke(new delegate_UpdateItem(updateGroupStatusByWaitForUpdate), bObject);
                        break;

                }
            }

            return rv;
        }

        /// <summary>
        /// Both charts start with their first series hidden and the no-data titles shown, until a
        /// focused row triggers BindDataForChart. The help setup runs last.
        /// </summary>
        private void ucScanGroupSummaryUI_Load(object sender, EventArgs e)
        {

            this.chtJobStatus.Series[0].Visible = false;
            this.chtJobStatus.Titles[0].Text = rcScanner.GroupSummaryChartForJobTitle_NoData;

            this.chtSQL.Series[0].Visible = false;
            this.chtSQL.Titles[0].Text = rcScanner.GroupSummaryChartForSQLTitle_NoData;

            
            this.iniHelp();

        }

        /// <summary>
        /// Acts only when the preceding MouseDown landed inside a row (FIsHitRow) and a data row
        /// has focus; group rows have negative handles, so they are excluded.
        /// </summary>
        private void grdViewGroupSummary_DoubleClick(object sender, EventArgs e)
        {
            if (FIsHitRow == true)
            {
                Group rCurrentGroup = CurrentGroupRow;
                if (rCurrentGroup != null && grdViewGroupSummary.FocusedRowHandle >= 0)
                {
                    // A new Group carrying only the ID, name and modify time is built and sent to
                    // the group list, instead of the grid's own row object.
                    Group rTGroup = new Group();
                    rTGroup.GroupID = rCurrentGroup.GroupID;
                    rTGroup.GroupName = rCurrentGroup.GroupName;
                    rTGroup.ModifyDT = rCurrentGroup.ModifyDT;

                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.DobuleClickGroup, TScanMidUIs.GroupList), rTGroup);
                }
            }
        }

        // Customize the group displayed text
        private void grdViewGroupSummary_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Only group rows come with GridGroupRowInfo; other rows leave the handler unchanged.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info =
                e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info == null)
                return;

            string rStrDisplayText = "";
            // For the status column the header shows the translated status of a data row in that
            // group instead of the raw value. Every row in a status group has the same status, so
            // any one of them gives the right text.
            if (info.Column == grdcolStatus)
            {
                // The grid's handle mapping turns the negative group-row handle into a data row
                // handle inside that group.
                Group rTGroup = grdViewGroupSummary.GetRow(grdViewGroupSummary.GetDataRowHandleByGroupRowHandle(e.RowHandle)) as Group;

                if (rTGroup != null)
                {
                    TScanStatus rJobStatus = rTGroup.GroupStatus;
                    rStrDisplayText = TScanStatus_LangTran.Text(rJobStatus, System.Threading.Thread.CurrentThread.CurrentUICulture);
                }
                else
                {
                    rStrDisplayText = info.EditValue.ToString();
                }
            }
            else
            {
                rStrDisplayText = info.EditValue.ToString();

            }
            // Caption and value are combined through the GroupPanelText format, so a status group
            // shows the column caption and the translated status text.
            info.GroupText = String.Format(rcScanner.GroupPanelText, info.Column.Caption, rStrDisplayText);
        }



        //Tooltip: get tooltip text
        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Supplies a tooltip only when the mouse is over the grid control, on a data cell (not
            // a header or group row), in the status icon column.
            DevExpress.Utils.ToolTipControlInfo info = null;

            if (e.SelectedControl != grdGroupSummary)
            {
                return;
            }
            // GetViewAt can return a detail view or nothing, so only a GridView is accepted.
            DevExpress.XtraGrid.Views.Grid.GridView view = this.grdGroupSummary.GetViewAt(e.ControlMousePosition) as
                DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
            {
                return;
            }

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
            if (hi.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
            {
                return;
            }

            if (hi.Column != grdcolStatusIcon)
            {
                return;
            }
            Group rTGroup = view.GetRow(hi.RowHandle) as Group;

            TScanStatus rReviewStatus = rTGroup.GroupStatus;
            // The tip text is the status translated with the thread's CurrentCulture.
            string rStrReviewStatusTip = TScanStatus_LangTran.Text(rReviewStatus, System.Threading.Thread.CurrentThread.CurrentCulture);

            if (rTGroup != null)
            {
                // The tooltip info is keyed by the row's Group object, so the tip stays tied to
                // that row while the mouse moves within it.
                info = new DevExpress.Utils.ToolTipControlInfo(rTGroup, rStrReviewStatusTip);
            }
            if (info != null)
            {

                e.Info = info;
            }
        }

        /// <summary>
        /// Fills the unbound status icon column. The row's status is mapped to an image, and the
        /// image is converted to a GIF byte array, which is the value the column receives.
        /// </summary>
        private void grdViewGroupSummary_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            Group rTGroup = grdViewGroupSummary.GetRow(e.RowHandle) as Group;
            if (rTGroup == null)
            {
                return;
            }

            TScanStatus rJobStatus = rTGroup.GroupStatus;


            Image rIcon = null;
            // The two working states share one icon, the two completed states share another, and
            // the two states that need user review share a third. Any other status leaves e.Value
            // unset, so the cell stays empty.
            switch (rJobStatus)
            {
                case TScanStatus.Grp_Working:
                case TScanStatus.Grp_WorkingNeedReviewJob:
                    rIcon = rcScanner.qso_working;
                    break;

                case TScanStatus.Grp_CompletedNoValidSQLFound:
                case TScanStatus.Grp_CompletedAll:
                    rIcon = rcScanner.qso_completed;
                    break;

                case TScanStatus.Grp_NotCompleted:
                case TScanStatus.Grp_WaitForUserErrorAborted:
                    rIcon = rcScanner.qso_review;
                    break;

            }
            if (rIcon != null)
            {

                e.Value = DevExpress.XtraEditors.Controls.ByteImageConverter.ToByteArray(rIcon, System.Drawing.Imaging.ImageFormat.Gif);
            }
        }

        /// <summary>
        /// A left click records where the user clicked and, on a status cell, opens a
        /// status-specific action popup. A right click inside a row opens the grid's own context
        /// menu instead.
        /// </summary>
        private void grdViewGroupSummary_MouseDown(object sender, MouseEventArgs e)
        {

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grdViewGroupSummary.CalcHitInfo(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                // This offset point is the default anchor; the status-column branch below replaces
                // it with a point computed from the cell's bounds.
                UserActionPoint = new System.Drawing.Point(e.X + 40, e.Y + 60);

                if (info.InRow == true)
                {
                    // The double-click handler reads this flag, so a double click outside any row
                    // is ignored.
                    FIsHitRow = true;
                }
                else
                {
                    FIsHitRow = false;
                }



                if (info.Column == grdcolStatus || info.Column == grdcolStatusIcon)
                {
                    // The popup is rebuilt on every click, so both the links and the item list are
                    // cleared before the new items are added.
                    popUserAction.ClearLinks();
                    popUserAction.ItemLinks.Clear();


                    Group rTGroup = grdViewGroupSummary.GetRow(info.RowHandle) as Group;
                    if (rTGroup == null)
                    {
                        return;
                    }

                    //if grid horizontal scrollbar position exist
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo rGridViewInfo = grdViewGroupSummary.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
                    Rectangle rGridcellLocation = new Rectangle(0, 0, 0, 0);
                    if (rGridViewInfo != null)
                    {
                    
                        rGridcellLocation = rGridViewInfo.GetGridCellInfo(info).Bounds;
                        if (rGridcellLocation.X < 0)
                        {
                            UserActionPoint = new System.Drawing.Point(0, rGridcellLocation.Bottom + grdViewGroupSummary.GridControl.Top);
                        }
                        else
                        {
                            UserActionPoint = new System.Drawing.Point(rGridcellLocation.X, rGridcellLocation.Bottom + grdViewGroupSummary.GridControl.Top);
                        
                        }
                    }
                    TScanStatus rGroupStatus = rTGroup.GroupStatus;
                    // The caption of the main action item comes from the group's status; the
                    // explain item's caption comes from TScanStatus.None.
                    string rActionStrLang = TUserAction_LangTran.Text(rGroupStatus, System.Threading.Thread.CurrentThread.CurrentUICulture, false);

                    // The three statuses that need review offer the first-job-reviewed item, while
                    // CompletedNoValidSQLFound offers the jobs-review item. All four also get the
                    // explain item. Any other status adds nothing, so no popup appears.
                    switch (rGroupStatus)
                    {
                        case TScanStatus.Grp_WorkingNeedReviewJob:
                            barFirstJobReviewed.Caption = rActionStrLang;
                            barShowExplain.Caption = TUserAction_LangTran.Text(TScanStatus.None, System.Threading.Thread.CurrentThread.CurrentUICulture, false);
                            popUserAction.AddItem(barFirstJobReviewed);
                            popUserAction.AddItem(barShowExplain);
                            break;

                        case TScanStatus.Grp_NotCompleted:
                            barFirstJobReviewed.Caption = rActionStrLang;
                            barShowExplain.Caption = TUserAction_LangTran.Text(TScanStatus.None, System.Threading.Thread.CurrentThread.CurrentUICulture, false);
                            popUserAction.AddItem(barFirstJobReviewed);
                            popUserAction.AddItem(barShowExplain);
                            break;

                        case TScanStatus.Grp_WaitForUserErrorAborted:
                            barFirstJobReviewed.Caption = rActionStrLang;
                            barShowExplain.Caption = TUserAction_LangTran.Text(TScanStatus.None, System.Threading.Thread.CurrentThread.CurrentUICulture, false);
                            popUserAction.AddItem(barFirstJobReviewed);
                            popUserAction.AddItem(barShowExplain);
                            break;

                        case TScanStatus.Grp_CompletedNoValidSQLFound:
                            barJobsReview.Caption = rActionStrLang;
                            barShowExplain.Caption = TUserAction_LangTran.Text(TScanStatus.None, System.Threading.Thread.CurrentThread.CurrentUICulture, false);
                            popUserAction.AddItem(barJobsReview);
                            popUserAction.AddItem(barShowExplain);
                            break;

                    }

                    if (popUserAction.ItemLinks.Count > 0)
                    {
                        // The popup opens at the cursor's screen position, not at UserActionPoint.
                        popUserAction.ShowPopup(Cursor.Position);
                    }


                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (info.InRow == true)
                {

                    // The mouse event is marked handled so the grid does not also process this
                    // right click.
                    DevExpress.Utils.DXMouseEventArgs argument = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                    if (argument != null)
                    {
                        argument.Handled = true;
                    }
                    // The menu argument is null and only the hit info is passed; the shared helper
                    // decides what popGroupGridMenu shows.
                    DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs riteMenu = new DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs(null, info);
                    grdViewGroupSummary_ShowGridMenu(this.grdViewGroupSummary, riteMenu);
                }
            }
        }

        private void grdViewGroupSummary_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // The grid gets focus before the menu opens, so the menu's commands act on the grid.
            grdViewGroupSummary.Focus();
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popGroupGridMenu, MousePosition, false, false);
        }

        private void btnGroupReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The handler stops when WarningSingleOnly returns true for the current selection.
            if (TSqlsvrCommon.WarningSingleOnly(grdViewGroupSummary, rcScanner.TScanGroup_ProcessGroup))
                return;
            Group rReportGroup = null;

            Group rGroup = CurrentGroupRow;
            if (rGroup != null)
            {
                // The options dialog must be confirmed with OK; cancelling leaves everything
                // unchanged.
                frmScannedGroupReportOption rfrmScannedGroupReportOption = new frmScannedGroupReportOption();
                if (rfrmScannedGroupReportOption.ShowDialog() == DialogResult.OK)
                {
                    // The group is looked up again by ID instead of using the row object, so the
                    // request carries the group returned by getGroupByGroupId.
                    rReportGroup = getGroupByGroupId(rGroup.GroupID);
                    List<string> rGroupIDParameters = new List<string>();
                    List<TConcurrentSearchingObj> rDeltaActionSet = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn rRtn = ConcurrentSearchingRtn.Available;


                    // The concurrency check takes a list of ID lists; one group with ID 7 gives
                    // [["7"]].
                    List<List<string>> rEditObjectSet = new List<List<string>>();
                    rGroupIDParameters.Add(rReportGroup.GroupID.ToString());
                    rEditObjectSet.Add(rGroupIDParameters);

                    rRtn = IsActionAllowed(TAction.Grp_GenerateGroupSummaryReport_Request, rEditObjectSet, ref rDeltaActionSet);

                    // The report request is sent only when the action comes back Available; any
                    // other result shows the concurrency warning and nothing is sent.
                    if (rRtn == ConcurrentSearchingRtn.Available)
                    {
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.GenerateGroupSummaryReport_ForGroup, TScanMidUIs.GroupList), rReportGroup);
                    }
                    else
                    {
                        ShowMessage.Warning(rcScanner.CheckConcurrentError_Content, rcScanner.CheckConcurrentError_Head, MessageBoxButtons.OK);
                    }


                }



            }
        }





        private void timerWorking_Tick(object sender, EventArgs e)
        {
            // Sets the working progress bar's style to Broken on each timer tick.
            repositoryItemProgressBar_Working.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
        }

        /// <summary>
        /// Any focus change rebuilds the job-type series and rebinds both charts before the actions
        /// refresh. FIsSummaryOfJobType is set to true only at the end.
        /// </summary>
        private void grdViewGroupSummary_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            initSerSummaryOfJobType();
            BindDataForChart();
            if (IsHandleCreated)
            {
                Invoke(new delegate_GeneralProc(UpdateActions));
            }
            FIsSummaryOfJobType = true;

        }



        private void grdViewGroupSummary_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            // The appearance's colour is captured before any change, so selected status cells can
            // later be set back to it.
            Color DefultForeColor;

            DefultForeColor = e.Appearance.ForeColor;


            // Invalid handles, a missing column and rows that are not a Group are drawn with no
            // changes.
            if (!grdViewGroupSummary.IsValidRowHandle(e.RowHandle))
            {

                return;
            }
            if (e.Column == null)
            {
                return;
            }

            Group rGroup = grdViewGroupSummary.GetRow(e.RowHandle) as Group;
            if (rGroup == null)
            {
                return;
            }

            int rIntP = 0;
            int rIntC = 0;
            int rIntS = 0;
            int rIntI = 0;

            int rIntUJ = 0;
            int rIntF = 0;
            int rIntA = 0;
            int rIntCP = 0;

            // A count of -1 is read as zero, so those cells show 0 and never get the highlight
            // colour.
            if (rGroup.InvalidSQLCount != -1)
            {
                rIntI = Convert.ToInt32(rGroup.InvalidSQLCount);
            }
            if (rGroup.ComplexSQLCount != -1)
            {
                rIntC = Convert.ToInt32(rGroup.ComplexSQLCount);
            }
            if (rGroup.ProblematicSQLCount != -1)
            {
                rIntP = Convert.ToInt32(rGroup.ProblematicSQLCount);
            }
            if (rGroup.SimpleSQLCount != -1)
            {
                rIntS = Convert.ToInt32(rGroup.SimpleSQLCount);
            }
            if (rGroup.JobsNotScanned != -1)
            {
                rIntUJ = Convert.ToInt32(rGroup.JobsNotScanned);
            }
            if (rGroup.JobsAborted != -1)
            {
                rIntA = Convert.ToInt32(rGroup.JobsAborted);
            }
            if (rGroup.JobsWithError != -1)
            {
                rIntF = Convert.ToInt32(rGroup.JobsWithError);
            }
            if (rGroup.JobsCompleted != -1)
            {
                rIntCP = Convert.ToInt32(rGroup.JobsCompleted);
            }
            if (rGroup.JobsFileObjectNotFound != -1)
            {
                int rIntFNF;
                rIntFNF = Convert.ToInt32(rGroup.JobsFileObjectNotFound);
            }



            // A group whose problematic, complex and simple SQL counts add up to 0 or less is
            // drawn grey. Columns below with a positive count override that colour. For example,
            // with no SQL but 3 completed jobs, the row is grey except the completed-jobs cell,
            // which shows 3 in green.
            if ((rIntP + rIntC + rIntS) <= 0)
            {
                e.Appearance.ForeColor = SystemColors.GrayText;
            }
            
            // Each count column shows its number through GetFormartNumber. Non-zero not-scanned,
            // aborted, completed, error, problematic and invalid counts get their own colour.
            // Complex and simple counts keep the default or grey colour.
            if (e.Column == grdcolJobsNotScanned)
            {
                e.DisplayText = GetFormartNumber(rIntUJ);
                if (rIntUJ > 0)
                {
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            else if (e.Column == grdcolJobsAborted)
            {
                e.DisplayText = GetFormartNumber(rIntA);
                if (rIntA > 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
            }
            else if (e.Column == grdcolJobsCompleted)
            {
                e.DisplayText = GetFormartNumber(rIntCP);
                if (rIntCP > 0)
                {
                    e.Appearance.ForeColor = Color.Green;
                }

            }
            else if (e.Column == grdcolJobsWithError)
            {
                e.DisplayText = GetFormartNumber(rIntF);
                if (rIntF > 0)
                {
                    e.Appearance.ForeColor = Color.Red;
                }

            }
            else if (e.Column == grdcolProblematicSQLCount)
            {
                e.DisplayText = GetFormartNumber(rIntP);
                if (rIntP > 0)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
            else if (e.Column == grdcolComplexSQLCount)
            {
                e.DisplayText = GetFormartNumber(rIntC);
            }
            else if (e.Column == grdcolSimpleSQLCount)
            {
                e.DisplayText = GetFormartNumber(rIntS);
            }
            else if (e.Column == grdcolInvalidSQLCount)
            {
                e.DisplayText = GetFormartNumber(rIntI);
                if (rIntI > 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }

            }
            else if (e.Column == grdcolTotalNumberOfJobs)
            {
                // Totals are converted directly without the -1 check, so they are shown as stored.
                e.DisplayText = GetFormartNumber(Convert.ToInt32(rGroup.TotalNumberOfJobs));
            }
            else if (e.Column == grdcolTotalNumberOfSQL)
            {
                e.DisplayText = GetFormartNumber(Convert.ToInt32(rGroup.TotalNumberOfSQL));
            }
            else if (e.Column == grdcolLastScannedDate)
            {
                DateTime rLastScannedDate = rGroup.LastScannedDate;
                // A date whose day part equals DateTime.MinValue is treated as never set and shown
                // as empty text.
                if (rLastScannedDate.Date == DateTime.MinValue)
                {
                    e.DisplayText = string.Empty;
                }
                else
                {
                    e.DisplayText = rLastScannedDate.ToString();
                }

            }
            else if (e.Column == grdcolFirstScannedDate)
            {
                DateTime rFirstScannedDate = rGroup.FirstScannedDate;
                if (rFirstScannedDate.Date == DateTime.MinValue)
                {
                    e.DisplayText = string.Empty;
                }
                else
                {
                    e.DisplayText = rFirstScannedDate.ToString();
                }
            }
            else if (e.Column == grdcolGroupModified)
            {
                DateTime rGroupModified = rGroup.ModifyDT;
                if (rGroupModified.Date == DateTime.MinValue)
                {
                    e.DisplayText = string.Empty;
                }
                else
                {
                    e.DisplayText = rGroupModified.ToString();
                }
            }
            else if (e.Column == grdcolStatus)
            {
                // Statuses that need user review are drawn orange when the row is selected and
                // blue otherwise. Other statuses keep the captured default colour when selected
                // and are black otherwise. The text is always the translated status.
                TScanStatus rJobStatus = rGroup.GroupStatus;
                
                switch (rJobStatus)
                {
                    case TScanStatus.Grp_WorkingNeedReviewJob:
                    case TScanStatus.Grp_NotCompleted:
                    case TScanStatus.Grp_WaitForUserErrorAborted:
                        if (grdViewGroupSummary.IsRowSelected(e.RowHandle))
                        {
                            e.Appearance.ForeColor = System.Drawing.Color.Orange;
                        }
                        else
                        {
                           
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        }
                        break;

                    default:
                        if (grdViewGroupSummary.IsRowSelected(e.RowHandle))
                        {
                            e.Appearance.ForeColor = DefultForeColor;
                        }
                        else
                        {
                            e.Appearance.ForeColor = System.Drawing.Color.Black;
                        }
                        break;
                }

                e.DisplayText = TScanStatus_LangTran.Text(rJobStatus, System.Threading.Thread.CurrentThread.CurrentUICulture);

            }


        }

        #region
        /// <summary>
        /// Runs for each point drawn, so the title is rebuilt every time from the base title plus a
        /// line with the focused group's total job count. The total is 0 when no group has focus or
        /// its count is -1.
        /// </summary>
        private void chtJobStatus_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
        {
            Group rGroup = CurrentGroupRow;
            int rIntTTNOJ = 0;

            if (rGroup != null)
            {
                if (rGroup.TotalNumberOfJobs != -1)
                {
                    rIntTTNOJ = Convert.ToInt32(rGroup.TotalNumberOfJobs);
                }
            }


            chtJobStatus.Titles[0].Text = rcScanner.GroupSummaryChartForJobTitle;
            chtJobStatus.Titles[0].Text += "\n\r" + "\r" + String.Format(rcScanner.GroupSummaryJobsTotal, rIntTTNOJ.ToString());
            if (e.Series != SerJobStatusNoData)
            {
                // Points of the no-data series keep their own label. Other points show their value
                // and its share of the total jobs; for example, 25 of 200 jobs gives 0.125, which
                // the #0.00% format shows as 12.50%.
                e.LabelText = String.Format(rcScanner.ToolTipInfoForJobStatusChart, e.SeriesPoint.Values[0], string.Format("{0:#0.00%}", (e.SeriesPoint.Values[0] / System.Convert.ToDouble(rIntTTNOJ))));
            }

        }

        /// <summary>
        /// Works like the job chart, but uses the group's total SQL count for the title line and
        /// the percentages.
        /// </summary>
        private void chtSQL_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
        {

            Group rGroup = CurrentGroupRow;
            int rIntTTNOJ = 0;

            if (rGroup != null)
            {
                if (rGroup.TotalNumberOfSQL != -1)
                {
                    rIntTTNOJ = Convert.ToInt32(rGroup.TotalNumberOfSQL);
                }
            }


            chtSQL.Titles[0].Text = rcScanner.GroupSummaryChartForSQLTitle;
            chtSQL.Titles[0].Text += "\n\r" + "\r" + String.Format(rcScanner.GroupSummarySQLTotal, rIntTTNOJ.ToString());
            if (e.Series != SerSQLNoData)
            {
                // Values[0] is a double, so dividing it by the int total gives a fractional
                // result; for example, 3 of 12 statements gives 25.00%.
                e.LabelText = String.Format(rcScanner.ToolTipInfoForSQLClassficationChart, e.SeriesPoint.Values[0], string.Format("{0:#0.00%}", (e.SeriesPoint.Values[0] / rIntTTNOJ)));
            }
        }
        #endregion



    }
}
