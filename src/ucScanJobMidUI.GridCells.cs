/*
 * Event handlers for the scan job grid, plus the report and popup-menu handlers of this control.
 * The CustomDrawCell handler decides every cell's text and colour from the ScanJob bound to the
 * row. It draws a progress bar for busy jobs and an icon for each job type, blanks counts that
 * should not show, and restores the default colour on selected rows. Other handlers choose the
 * in-place editor for each row, group the Status column by status value, and translate group-row
 * captions. Focus changes and cell edits rebind the chart, card view and actions, using Invoke for
 * the work that must run on the control's thread.
 */
using System;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using Quest.Tuning.SQLSvr.Scanner.Properties;
using System.Threading;
using System.Drawing;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Scan SQL user control for middle level
    /// Every function related with scan job operation will be put here
    /// </summary>
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        #region control event Handlers
        /// <summary>
        /// btnReport Item Click method will open report screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReport_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// btnGroupSummaryReport_ItemClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupSummaryReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When WarningSingleOnly returns true the handler stops here, so no dialog opens and
            // no report is made.
            if (TSqlsvrCommon.WarningSingleOnly(grdViewScanJob, rcScanner.TScanJob_ProcessJob))
                return;

            frmScannedGroupReportOption frm = new frmScannedGroupReportOption();
            // The group summary report action runs only when the options dialog closes with OK;
            // Cancel or closing the window does nothing.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                TAction action = TAction.GenerateGroupSummaryReport;
                // Scope One limits the report action to a single job, which matches the check at
                // the top of this handler.
                Action_OnGrid(action, TSqlsvrCommon.TActionScope.One);
            }
        }

        /// <summary>
        /// grdViewScanJob_FocusedRowChanged will call when focus change on different scan job
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScanJob_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The chart is rebound at once, on the thread that raised the event. The card view and
            // the action states are rebound through Invoke, which runs them on the control's
            // thread and waits for them to finish.
            BindDataforJobLeveChart();
            // Control.Invoke throws when the control has no window handle, so before the handle
            // exists only the chart is refreshed.
            if (IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(BindDataToCardView));
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }

        private void RefreshCardView()
        {
        }

        #region grdViewScanJob_PopupMenuShowing and GridMenuPopupActions_OnColumnPopupforMultipleRow
        /// <summary>
        /// grdViewScanJob_PopupMenuShowing will call when right click on one need show pop up menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScanJob_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
           // The grid is focused first, so the menu opens over the active grid and acts on its
           // current focused row.
           this.grdViewScanJob.Focus();
           // The shared helper builds and shows pumScanJobsGrid at the current mouse position,
           // using the sender and event args of this view.
           TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.pumScanJobsGrid, Control.MousePosition, false, false);
        }

        /// <summary>
        /// TCommonPopupActions_OnColumnPopupforMultipleRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TCommonPopupActions_OnColumnPopupforMultipleRow(object sender, EventArgs e)
        {
            // The handler is shared with other grids, so only menu items whose Tag is this grid's
            // GridControl are handled here. A checked item switches the column headers to several
            // text rows; an unchecked one switches them back to one row.
            if ((sender as DXMenuCheckItem).Tag == grdViewScanJob.GridControl)
            {
                if ((sender as DXMenuCheckItem).Checked)
                    this.Invoke(new TCommonPopupActions.delegate_ModifyRowCountforColumnHeader(TCommonPopupActions.GridView.MultipleRow), new System.Object[] { grdViewScanJob });
                else
                    this.Invoke(new TCommonPopupActions.delegate_ModifyRowCountforColumnHeader(TCommonPopupActions.GridView.SingleRow), new System.Object[] { grdViewScanJob });
            }
        }
        #endregion

        #region grdViewScanJob_CustomDrawCell and GetFormartNumber
        /// <summary>
        /// grdViewScanJob_CustomDrawCell will call when your draw each cell on each column.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScanJob_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Group rows and other handles that are not data rows are left to the grid's default
            // drawing.
            if (!grdViewScanJob.IsValidRowHandle(e.RowHandle))
                return;

            if (e.Column == null)
                return;
            ScanJob sValue = grdViewScanJob.GetRow(e.RowHandle) as ScanJob;
            if (sValue == null)
                return;
            // The fore colour is saved before any change so selected rows can get it back later.
            // Otherwise the red, blue, black or gray chosen below would hide the selection colour.
            Color cDefaultLocationCellForeColor = e.Appearance.ForeColor;

            int iProblemSQLCount = 0;
            int iComplexSQLCount = 0;
            int iSimpleSQLCount = 0;
            int iInvalidSQLCount= 0;

            iProblemSQLCount = sValue.ProblemSqlNum;
            iComplexSQLCount = sValue.ComplexSqlNum;
            iSimpleSQLCount = sValue.SimpleSqlNum;
            iInvalidSQLCount = sValue.InvalidSqlNum;

            // A job with no problem, complex or simple SQL is grayed out, unless it is blank or
            // not assigned. Invalid SQL is not counted, so counts of 0/0/0 with 4 invalid still
            // gray the row. Column branches below may set the colour again.
            if((iProblemSQLCount + iComplexSQLCount + iSimpleSQLCount < 1) && sValue.Status != TScanStatus.Job_NOTAssigned && sValue.Status != TScanStatus.Job_Blank)
            {
                e.Appearance.ForeColor = SystemColors.GrayText;
            }
            #region Adverisement mode(Grid column Status)
            if (e.Column == grdcolStatus)
            {
                TScanStatus sStatusValue = sValue.Status;
                if (sStatusValue == TScanStatus.Job_Completed)
                {
                    // A completed job that found no SQL, or found only invalid SQL, becomes
                    // CompletedNoValidSQLFound. Example: 0 problem, 0 complex, 0 simple and 3
                    // invalid gives a total of 3, equal to the invalid count, so the status
                    // changes. The change is written to the ScanJob itself, so later draws,
                    // grouping and editor choice all see the new status.
                    if (iProblemSQLCount + iComplexSQLCount + iSimpleSQLCount + iInvalidSQLCount == 0 || iInvalidSQLCount == iProblemSQLCount + iComplexSQLCount + iSimpleSQLCount + iInvalidSQLCount)

                    {
                        sValue.Status = TScanStatus.Job_CompletedNoValidSQLFound;
                        sStatusValue = TScanStatus.Job_CompletedNoValidSQLFound;
                    }
                }
                Rectangle rText = e.Bounds;
                rText.X = rText.X + 18;
                rText.Width = rText.Width - 18;
                /*Display job peogress bar*/
                if (sStatusValue == TScanStatus.Job_ScanningSQL
                    || sStatusValue == TScanStatus.Job_AnalyzingSQL
                    || sStatusValue == TScanStatus.Job_Preparing
                    )
                {
                    // Progress is raised to at least 1, so a job that has just started still shows
                    // a sliver of bar.
                    int iProgress = sValue.Progress;
                    if (iProgress < 1)
                        iProgress = 1;
                    Rectangle rProgress = e.Bounds;
                    // The bar width is the cell width scaled by the percentage and rounded up.
                    // Example: a 120-pixel cell at 37% gives 44.4, which draws a 45-pixel bar.
                    double dbZoomInValue = (((double)rProgress.Width) * iProgress)/ 100d;
                    rProgress.Width = Convert.ToInt32(Math.Ceiling(dbZoomInValue));
                    Brush bProgress = new System.Drawing.Drawing2D.LinearGradientBrush(rProgress, Color.AliceBlue, Color.DodgerBlue, 45f);
                    Brush bFocusedProgress = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.WhiteSmoke, Color.Gray, 45f);
                    // The focused row gets a gray gradient instead of the blue one, so the bar
                    // stays visible against the focus highlight.
                    e.Graphics.FillRectangle((e.RowHandle != grdViewScanJob.FocusedRowHandle) ? bProgress : bFocusedProgress, rProgress);
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    // The text is centred and reads as the translated status, a space, then the
                    // percentage, for example the scanning text followed by " 37%".
                    e.DisplayText = TScanStatus_LangTran.Text(sStatusValue, Thread.CurrentThread.CurrentUICulture) + ' ' + iProgress.ToString() + "%";

                }
                else if (sStatusValue == TScanStatus.Job_Terminating) 
                {
                    Rectangle rTerminatingText = e.Bounds;
                    rTerminatingText.X = rTerminatingText.X + 18;
                    rTerminatingText.Width = rTerminatingText.Width - 18;
                    int iProgress = sValue.Progress;
                    // Only 1 to 14 is kept, matching the 14-pixel frame drawn below. Any other
                    // value starts the bar over at 1 pixel.
                    if (iProgress < 1 || iProgress > 14)
                        iProgress = 1;

                    Brush bProgress = new System.Drawing.Drawing2D.LinearGradientBrush(rTerminatingText, Color.DarkOrange, Color.DarkOrange, 45f);
                    Rectangle rProgress = e.Bounds;
                    // The filled bar sits 1 pixel inside the frame, starting at X+2 and Y+7, and
                    // is 4 pixels tall. A progress value of 9 draws a 9-pixel bar inside the
                    // orange outline.
                    rProgress.X = rProgress.X + 2;
                    rProgress.Width = iProgress;
                    rProgress.Y = rProgress.Y + 7;
                    rProgress.Height = 4;

                    Rectangle rTerminating = e.Bounds;
                    rTerminating.X = rTerminating.X + 1;
                    rTerminating.Width = 14;
                    rTerminating.Y = rTerminating.Y + 6;
                    rTerminating.Height = 4;

                    using (Pen pen = new Pen(Color.DarkOrange))
                    {
                        e.Graphics.DrawRectangle(pen, rTerminating);
                    }
                    e.Graphics.FillRectangle(bProgress, rProgress);
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    e.DisplayText = TScanStatus_LangTran.Text(sStatusValue, Thread.CurrentThread.CurrentUICulture);

                }
                else
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    // These are the statuses that draw no bar; for them only the colour and the
                    // translated text change.
                    switch (sStatusValue)
                    {
                        case TScanStatus.Job_Blank:
                        case TScanStatus.Job_NOTAssigned:
                            
                            // Blank and not-assigned jobs are orange on the focused row and blue
                            // on every other row, so they stand out from real jobs.
                            if(grdViewScanJob.FocusedRowHandle == e.RowHandle)
                                e.Appearance.ForeColor = Color.Orange;
                            else
                             e.Appearance.ForeColor = Color.Blue;
                            break;
                        case TScanStatus.Job_FileNotFound:
                        case TScanStatus.Job_ObjectNotFound:
                        case TScanStatus.Job_Preparing:
                        case TScanStatus.Job_Error:                    
                            e.Appearance.ForeColor = Color.Red;
                            break;
                        default:
                            // Every other status is black, which overrides the gray set earlier.
                            // Selected rows get the saved default colour so their selection stays
                            // readable.
                            if (grdViewScanJob.IsRowSelected(e.RowHandle))
                                e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/
                            else
                                e.Appearance.ForeColor = Color.Black;
                            break;
                    }
                    e.DisplayText = TScanStatus_LangTran.Text(sStatusValue, Thread.CurrentThread.CurrentUICulture);
                }
            }
            #endregion Adverisement mode(Grid column Status)
            #region Adverisement mode(Grid column JobType)
            else if (e.Column == grdcolJobType)
            {
                Rectangle r = e.Bounds;
                string roleName = string.Empty;
                // Each job type draws its own icon from iglJobType, numbered 0 to 3, at the
                // top-left corner of the cell. A job with no type returns early and the grid draws
                // the cell as usual.
                switch (sValue.JobType)
                {
                    case TCommonScanJobType.ScanJobType_NOTAssigned:
                        return;
                    case TCommonScanJobType.ScanJobType_File:
                        {

                            e.Graphics.DrawImageUnscaled(this.iglJobType.Images[0], e.Bounds.Location);
                            roleName = TScanJobSubType_LangTran.Text(sValue.JobSubType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                    case TCommonScanJobType.ScanJobType_DatabaseObject:
                        {
                            e.Graphics.DrawImageUnscaled(this.iglJobType.Images[1], e.Bounds.Location);
                            roleName = TScanJobSubType_LangTran.Text(sValue.JobSubType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                    case TCommonScanJobType.ScanJobType_SQLProfiler:
                        {
                            e.Graphics.DrawImageUnscaled(this.iglJobType.Images[2], e.Bounds.Location);
                            roleName = TScanJobSubType_LangTran.Text(sValue.JobSubType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                    case TCommonScanJobType.ScanJobType_QuestPARepository:
                        {
                            e.Graphics.DrawImageUnscaled(this.iglJobType.Images[3], e.Bounds.Location);
                            // Repository jobs are labelled with the translated job type, while the
                            // other types show their translated sub-type.
                            roleName = TScanJobType_LangTran.Text(sValue.JobType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                }
                // The default text is cleared so the grid does not paint the cell value on top of
                // the icon. The label is then drawn 18 pixels to the right, clear of the icon, and
                // centred vertically.
                e.DisplayText = "";
                r = e.Bounds;
                r.X = r.X + 18;
                r.Width = r.Width - 18;
                StringFormat displayFormat = new StringFormat();
                displayFormat.LineAlignment = StringAlignment.Center;
                if (this.grdViewScanJob.IsRowSelected(e.RowHandle))
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;
                e.Appearance.DrawString(e.Cache, roleName, r, displayFormat);
            } 
            #endregion Advericement mode(Grid column JobType)
            #region Adverisement mode(Grid column Location)
            else if (e.Column == grdcolLocation)
            {
                e.DisplayText = sValue.Location;
                if (grdViewScanJob.IsRowSelected(e.RowHandle))
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/
            }
            #endregion Adverisement mode(Grid column Location)
            #region Adverisement mode(Grid column User)
            else if (e.Column == grdcolUser)
            {
                // An empty schema cell shows the translated default-schema text in a dimmed colour
                // instead of a blank.
                if (e.CellValue == null || (e.CellValue.ToString() == String.Empty))
                {
               
                        e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
                        e.DisplayText = LangTran("DefaultSchema");

                    
                }
                else
                {
                    if (grdViewScanJob.IsRowSelected(e.RowHandle))
                        e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/
                    e.DisplayText = sValue.ParsingSchema;
                }
            }
            #endregion Adverisement mode(Grid column User)
            #region Adverisement mode(Grid column Database)
            else if (e.Column == grdcolDatabase)
            {
                // When no parsing database is set, the database is read from the connection
                // profile. The dimmed default-database text appears only if that also comes back
                // empty.
                if (e.CellValue == null || (e.CellValue.ToString() == String.Empty))
                {
                    string sDatabase = TDBAccessHelper.ExtractTheConnectToDatabase(sValue.ConnectionProfile);
                    if (!string.IsNullOrEmpty(sDatabase))
                    {
                        if (grdViewScanJob.IsRowSelected(e.RowHandle))
                            e.Appearance.ForeColor = cDefaultLocationCellForeColor;
                        e.DisplayText = sDatabase;
                    }
                    else
                    {
                       
                            e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
                            e.DisplayText = LangTran("DefaultDatabase");
                        
                    }
                }
                else
                {
                    if (grdViewScanJob.IsRowSelected(e.RowHandle))
                        e.Appearance.ForeColor = cDefaultLocationCellForeColor;
                    e.DisplayText = sValue.ParsingDatabase;
                }
            }
            #endregion Adverisement mode(Grid column Database)
            #region Adverisement mode(Grid column TempTable)
            else if (e.Column == grdcolTemptable)
            {
                // Jobs without temp tables keep the default drawing. Jobs with them show a dimmed
                // translated label, and that cell also gets a popup editor in CustomRowCellEdit.
                bool bTempTable = sValue.HasTempTable;
                if (!bTempTable)
                    return;

                e.DisplayText = LangTran("HasTempTableList");
                e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
                if (grdViewScanJob.IsRowSelected(e.RowHandle))
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/
            }
            #endregion Adverisement mode(Grid column TempTable)
            #region Various SQL counting column display presentation
            else if (e.Column == grdcolProblem_sql)
            {
                // Each count column follows the same rules. A negative count is blank. A zero is
                // blank only for statuses that CanDisplayClassificationNumber rejects, and
                // otherwise the cell value is shown as the grid formats it. A positive count is
                // drawn with group separators.
                if (iProblemSQLCount < 0)
                    e.DisplayText = String.Empty;
                else if (iProblemSQLCount == 0)
                {
                    if (!CanDisplayClassificationNumber(sValue.Status))
                        e.DisplayText = String.Empty;
                }
                else
                {
                    e.DisplayText = GetFormartNumber(iProblemSQLCount);
                    // Problem SQL counts above zero are always red, even on selected rows, because
                    // this branch does not restore the saved colour.
                    e.Appearance.ForeColor = Color.Red;
                }
            }
            else if (e.Column == grdcolComplex_sql)
            {
                if (iComplexSQLCount < 0)
                    e.DisplayText = String.Empty;
                else if (iComplexSQLCount == 0)
                {
                    if (!CanDisplayClassificationNumber(sValue.Status))
                        e.DisplayText = String.Empty;
                }
                else
                {
                    e.DisplayText = GetFormartNumber(iComplexSQLCount);
                }
                // Complex and simple counts take back the default colour on selected rows, which
                // removes the gray set earlier for empty jobs.
                if (grdViewScanJob.IsRowSelected(e.RowHandle))/*this statement good reset the ForeColor*/
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;
            }
            else if (e.Column == grdcolSimple_sql)
            {
                if (iSimpleSQLCount < 0)
                    e.DisplayText = String.Empty;
                else if (iSimpleSQLCount == 0)
                {
                    if (!CanDisplayClassificationNumber(sValue.Status))
                        e.DisplayText = String.Empty;
                }
                else
                {
                    e.DisplayText = GetFormartNumber(iSimpleSQLCount);
                }
                if (grdViewScanJob.IsRowSelected(e.RowHandle))/*this statement good reset the ForeColor*/
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;
            }
            else if (e.Column == grdcolInvalid_sql)
            {                
                if (iInvalidSQLCount < 0)
                    e.DisplayText = String.Empty;
                else if (iInvalidSQLCount == 0)
                {                    
                    if (!CanDisplayClassificationNumber(sValue.Status))
                        e.DisplayText = String.Empty;
                }
                else
                {
                    e.DisplayText = GetFormartNumber(iInvalidSQLCount);
                    // Invalid SQL counts above zero are blue on every row, selected or not.
                    e.Appearance.ForeColor = Color.Blue;/*This is font color of invalid SQL*/
                }
            }
            #endregion Grid column counting SQL
            #region other columns
            else if (e.Column == grdcolStart_time)
            {
                DateTime dtStartTime = sValue.StartScanTime;
                // A start time whose date equals DateTime.MinValue's date counts as never started,
                // and the cell is left blank.
                if (dtStartTime.Date == DateTime.MinValue.Date)
                {
                    e.DisplayText = String.Empty;
                
                }
                else
                {
                    e.DisplayText = dtStartTime.ToString();
                }
                if (grdViewScanJob.IsRowSelected(e.RowHandle))
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/

            }
            else if (e.Column == grdcolFile_size)
            {
                double fileSize = 0;
                // JobSize is shown in kilobytes, rounded up. Example: 1536 bytes gives 1.5, which
                // displays as "2". A size of zero or less leaves the cell blank.
                fileSize = Convert.ToDouble(sValue.JobSize) / 1024;
                if (fileSize <= 0)
                    e.DisplayText = String.Empty;
                else
                    e.DisplayText = Math.Ceiling(fileSize).ToString("N0");
                if (grdViewScanJob.IsRowSelected(e.RowHandle))
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/

            }
            else if (e.Column == grdcolDuration)
            {
                TimeSpan ts = sValue.DurationScanTime;
                // A zero duration is blank. Any other duration uses TimeSpan's default format, for
                // example "00:01:05".
                if (ts == new TimeSpan(0, 0, 0))
                    e.DisplayText = String.Empty;
                else
                    e.DisplayText = ts.ToString();

            }
            else if (e.Column == grdcolConnectionProfile)
            {
                // The connection column shows the profile's display form instead of the bound cell
                // value.
                e.DisplayText = sValue.ConnectionProfileDisplay;
            }
            else
            {
                // Any column not handled above only takes back the default colour on selected
                // rows.
                if (grdViewScanJob.IsRowSelected(e.RowHandle))
                    e.Appearance.ForeColor = cDefaultLocationCellForeColor;/*It's Change back.*/
            } 
            #endregion
        }

        /// <summary>
        /// Returns false for blank, file-not-found, object-not-found and preparing jobs, and true
        /// for every other status. The count columns use it to show a zero only for jobs that have
        /// produced results.
        /// </summary>
        private bool CanDisplayClassificationNumber(TScanStatus aStatus)
        {
            bool Result;
            switch(aStatus)
            {
                case TScanStatus.Job_Blank:
                case TScanStatus.Job_FileNotFound:
                case TScanStatus.Job_ObjectNotFound:
                case TScanStatus.Job_Preparing:
                    Result = false;
                    break;
                default:
                    Result = true;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// GetFormartNumber
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static string GetFormartNumber(double aValue)
        {
            // N0 rounds to a whole number and adds the current culture's group separator. For
            // example, 12345 becomes "12,345" under an English culture. Int counts are widened to
            // double by the call.
            return aValue.ToString("N0");
        }
        #endregion Custom draw cell

        #region - Custom Row Cell Edit - 
        /// <summary>
        /// grdViewScanJob_CustomRowCellEdit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScanJob_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (!grdViewScanJob.IsValidRowHandle(e.RowHandle))
                return;

            ScanJob sValue = grdViewScanJob.GetRow(e.RowHandle) as ScanJob;

            if (sValue != null)
            {
                // Busy statuses (scanning, analyzing, finalizing, terminating, preparing) set no
                // repository item for the Status cell. That leaves the custom-drawn progress bar
                // with no editor over it. Other statuses keep whatever item the grid chose.
                if (e.Column == grdcolStatus)
                {
                    switch (sValue.Status)
                    {
                        case TScanStatus.Job_ScanningSQL:
                        case TScanStatus.Job_AnalyzingSQL:
                        case TScanStatus.Job_FinalizingScanResult:
                        case TScanStatus.Job_Terminating:
                        case TScanStatus.Job_Preparing:
                            e.RepositoryItem = null;
                            break;
                        default:
                            break;
                    }
                }
                else if (e.Column == grdcolTemptable)//Here need overwrite the RepositoryItem only it need it.
                {
                    // The temp table popup editor is given only to jobs that have temp tables;
                    // other rows keep the column's editor.
                    if (sValue.HasTempTable)
                        e.RepositoryItem = FPopupContainerTempTable;
                }
                else if (e.Column == grdcolObjectName)
                {
                    if (sValue.JobType == TCommonScanJobType.ScanJobType_QuestPARepository)
                    {
                        // Repository jobs get the information popup for their object name.
                        // ShowButtonMode belongs to the column, so once it is set to ShowAlways it
                        // applies to every row of that column.
                        e.RepositoryItem = FpopupContainerPAInformation;
                        e.Column.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                    }
                }
            }
        }

        #endregion
        #region grdViewScanJob_CellValueChanging and RefreshCardView
        /// <summary>
        /// grdViewScanJob_CellValueChanging will call when scan job cell value have been changed by user.Here need update the relative card view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScanJob_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Edits on rows with handles that are not valid, such as group rows, do not refresh
            // the info window.
            if (!grdViewScanJob.IsValidRowHandle(e.RowHandle))
                return;
            // Invoke blocks until the chart and the card view have been rebound (a change that
            // clears the job's results empties both), and it needs the control handle to exist.
            this.Invoke(new delegate_GeneralProc(UpdateInfoWindow));
        }
        #endregion grdViewScanJob_CellValueChanging and RefreshCardView
        #region Grid group
        private void grdViewScanJob_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            // Both rows must pass the handle check, otherwise the grid groups them in its default
            // way.
            if (!grdViewScanJob.IsValidRowHandle(e.ListSourceRowIndex1) || !grdViewScanJob.IsValidRowHandle(e.ListSourceRowIndex2))
                return;

            if (e.Column == grdcolStatus)
            {
                // Status groups compare the enum values, not the translated text. Rows with the
                // same status therefore share a group (Result 0) whatever language is shown, and
                // the groups follow enum order.
                e.Handled = true;
                ScanJob ScanJob1 = e.RowObject1 as ScanJob;
                ScanJob ScanJob2 = e.RowObject2 as ScanJob;

                TScanStatus status1 = ScanJob1.Status;
                TScanStatus status2 = ScanJob2.Status;

                e.Result = status1.CompareTo(status2);
            }
        }

        private void grdViewScanJob_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Only group rows are handled; other row infos keep their default drawing.
            GridGroupRowInfo rowInfo = e.Info as GridGroupRowInfo;
            if (rowInfo == null) return;
            string value = "";
            //Show translation text on column status group row cell text
            ScanJob aValue = grdViewScanJob.GetRow(grdViewScanJob.GetDataRowHandleByGroupRowHandle(e.RowHandle)) as ScanJob;
            if (rowInfo.Column == grdcolStatus)
            {
                TScanStatus sStatusValue = aValue.Status;
                value = TScanStatus_LangTran.Text(sStatusValue, Thread.CurrentThread.CurrentUICulture);
            }
            else if (rowInfo.Column == grdcolElidupSql)
            {
                // The grouped value is shown as "False" for "0" and "True" for "1"; any other
                // value gives an empty caption value.
                if (rowInfo.EditValue.ToString() == "0")
                    value = "False";
                else if (rowInfo.EditValue.ToString() == "1")
                    value = "True";
                else
                    value = string.Empty;
            }
            else if (rowInfo.Column == grdcolJobType)
            {
                TCommonScanJobType iJobType = aValue.JobType;
                TCommonScanJobSubType iJobSubType = aValue.JobSubType;
                switch (iJobType)
                {
                    case TCommonScanJobType.ScanJobType_NOTAssigned:
                        {
                            value = string.Empty;
                            // A group of not-assigned jobs returns before GroupText is set, so the
                            // grid keeps its own caption for it.
                            return;
                        }
                    case TCommonScanJobType.ScanJobType_File:
                        {
                            value = TScanJobSubType_LangTran.Text(iJobSubType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                    case TCommonScanJobType.ScanJobType_DatabaseObject:
                        {
                            value = TScanJobSubType_LangTran.Text(iJobSubType, Thread.CurrentThread.CurrentUICulture);

                            break;
                        }
                    case TCommonScanJobType.ScanJobType_SQLProfiler:
                        {
                            value = TScanJobSubType_LangTran.Text(iJobSubType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                    case TCommonScanJobType.ScanJobType_QuestPARepository:
                        {
                            // As in the cell drawing, repository jobs use the translated job type
                            // and the other types use their sub-type.
                            value = TScanJobType_LangTran.Text(iJobType, Thread.CurrentThread.CurrentUICulture);
                            break;
                        }
                }
            }
            else if (rowInfo.Column == grdcolFile_size)
            {
                // The size group shows the job's display form of its size, not the raw byte count
                // held in the group value.
                value = aValue.JobSizeForDisplay;
            }
            else
            {
                // Every other column shows the group value as a string. Convert.ToString turns a
                // null value into an empty string rather than throwing.
                value = Convert.ToString(rowInfo.EditValue);
            }
            // GroupPanelText is a format string; the column caption fills its first placeholder
            // and the chosen value fills its second.
            rowInfo.GroupText = String.Format(rcScanner.GroupPanelText, rowInfo.Column.Caption, value);
        }

        #endregion Grid group

        private void grdViewScanJob_RowCountChanged(object sender, EventArgs e)
        {
        }

        #endregion control event Handlers
    }
}
