using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The job list's handlers that its Designer wires, and the helpers its other pieces call: the selection count, the
    /// hint of a job's status, the job detail card (its PA rows, its row chooser, its captions and values), the temp
    /// tables of a job, and sending jobs to index analysis.
    /// </summary>
    public partial class ucScanJobMidUI
    {
        private EditorRow[] PARows
        {
            get { return new[] { vgrdcolPAConnection, vgrdcolPADatabase, vgrdcolPAInstanceName, vgrdcolPAHostName, vgrdcolPAOsUserName,
                vgrdcolPAProgramName, vgrdcolPAExecutionStartTime, vgrdcolPAExecutionEndTime, vgrdcolPARowCount }; }
        }

        private void grdViewScanJob_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int lCount = grdViewScanJob.GetSelectedRows().Count(h => h >= 0);
            if (lCount != FRowSelectedCount)
            {
                FRowSelectedCount = lCount;
                (BaseUserControlObj as ScannerBaseUserControl)?.RefreshStatusBar();
            }
            UpdateActions();
        }

        /// <summary>An edited cell of the focused job shows in its card at once.</summary>
        private void grdViewScanJob_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            grdViewScanJob.RefreshRow(e.RowHandle);
            if (e.RowHandle == grdViewScanJob.FocusedRowHandle)
            {
                BindDataToCardView();
            }
        }

        /// <summary>The status cells of a job hint its status and, for a failed job, its error.</summary>
        private void toolTipControllerGrid_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != grdScanJobs)
            {
                return;
            }
            GridHitInfo lHit = grdViewScanJob.CalcHitInfo(e.ControlMousePosition);
            ScanJob lJob = lHit.InRow && lHit.RowHandle >= 0 ? grdViewScanJob.GetRow(lHit.RowHandle) as ScanJob : null;
            if (lJob != null && (lHit.Column == grdcolStatus || lHit.Column == grdcolStatusIcon))
            {
                string lText = TScanStatus_LangTran.Text(lJob.Status, Thread.CurrentThread.CurrentUICulture);
                if (!string.IsNullOrEmpty(lJob.ErrorMessage))
                {
                    lText += Environment.NewLine + lJob.ErrorMessage;
                }
                e.Info = new ToolTipControlInfo(lJob.JobID + "/" + lHit.Column.Name, lText);
            }
        }

        private void barBtnSentToOptIdx_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.SendJobToUIA, TSqlsvrCommon.TActionScope.SelectedJobs);
        }

        #region Job detail card
        /// <summary>The PA criteria rows show for PA repository jobs only.</summary>
        private void SetVGridRowVisible(bool aVisible)
        {
            foreach (EditorRow lRow in PARows)
            {
                lRow.Visible = aVisible;
            }
        }

        /// <summary>The card's row chooser: a line a detail row (not the PA rows, which follow the job type), checked while shown.</summary>
        private void InitShowCardViewColumnList()
        {
            tblShowCardViewColumnList.Rows.Clear();
            clbShowCardViewColumn.Items.Clear();
            foreach (EditorRow lRow in vgrdControlJobDetail.Rows.OfType<EditorRow>().Where(r => !PARows.Contains(r)))
            {
                tblShowCardViewColumnList.Rows.Add(lRow.Properties.Caption.TrimEnd(':'), lRow.Name);
                clbShowCardViewColumn.Items.Add(lRow.Properties.Caption.TrimEnd(':'), lRow.Visible);
            }
        }

        private void clbShowCradViewColumn_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            string lName = (string)tblShowCardViewColumnList.Rows[e.Index]["colColumnValue"];
            vgrdControlJobDetail.BeginDataUpdate();
            vgrdControlJobDetail.Rows.OfType<EditorRow>().First(r => r.Name == lName).Visible = e.State == CheckState.Checked;
            vgrdControlJobDetail.EndDataUpdate();
        }

        /// <summary>A right click on the card opens its row chooser.</summary>
        private void vgrdControlJobDetail_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            for (int i = 0; i < tblShowCardViewColumnList.Rows.Count; i++)
            {
                string lName = (string)tblShowCardViewColumnList.Rows[i]["colColumnValue"];
                clbShowCardViewColumn.SetItemChecked(i, vgrdControlJobDetail.Rows.OfType<EditorRow>().First(r => r.Name == lName).Visible);
            }
            Control lParent = devExpressPopupContainerControl1.Parent ?? vgrdControlJobDetail;
            devExpressPopupContainerControl1.Show(lParent.PointToClient(vgrdControlJobDetail.PointToScreen(e.Location)));
        }

        /// <summary>The first part of the card is named after what the job scans.</summary>
        private void vgrdControlJobDetail_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            ScanJob lJob = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (e.Row == categoryRow1 && lJob != null)
            {
                e.Caption = lJob.JobType == TCommonScanJobType.ScanJobType_QuestPARepository ? "PA Repository Criteria"
                    : lJob.JobType == TCommonScanJobType.ScanJobType_DatabaseObject ? "Name of Object"
                    : lJob.JobType == TCommonScanJobType.ScanJobType_SQLProfiler ? "Name of Trace" : "Name of File";
            }
        }

        /// <summary>The card shows a job's status and type as words, its temp tables by name, and the PA criteria as the PA lookup does.</summary>
        private void vgrdControlJobDetail_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            ScanJob lJob = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (lJob == null)
            {
                return;
            }
            if (e.Row == vgrdcolStatus)
            {
                e.CellText = TScanStatus_LangTran.Text(lJob.Status, Thread.CurrentThread.CurrentUICulture);
            }
            else if (e.Row == vgrdcolJobType)
            {
                e.CellText = TScanJobType_LangTran.Text(lJob.JobType, Thread.CurrentThread.CurrentUICulture);
            }
            else if (e.Row == vgrdcolTempTable)
            {
                e.CellText = lJob.HasTempTable ? LangTran("HasTempTableList") + " " + TempTableDisplayText : "";
            }
            else if ((e.Row == vgrdcolPAExecutionStartTime || e.Row == vgrdcolPAExecutionEndTime) && e.CellValue is DateTime && (DateTime)e.CellValue == DateTime.MinValue)
            {
                e.CellText = TLangTran.Text(ScannerLangTranNames.PAAnyTime, Thread.CurrentThread.CurrentUICulture);
            }
            else if (e.Row == vgrdcolPARowCount)
            {
                e.CellText = string.IsNullOrEmpty(lJob.TelsanixPARepo_Statistic) ? "<All>"
                    : string.Format("Top {0}, {1}", lJob.TelsanixPARepo_RowCount, TSqlsvrCommon.GetPAStatisticDisplayText(lJob.TelsanixPARepo_Statistic));
            }
        }
        #endregion

        /// <summary>A job's temp tables changed: its row shows whether it has any.</summary>
        private void ReturnUpdateTempTable(int aJobID, List<TTempTable> aTempTables)
        {
            ScanJob lJob = FCurrentJobList.Cast<ScanJob>().FirstOrDefault(j => j.JobID == aJobID);
            if (lJob != null)
            {
                lJob.TempTableList = aTempTables ?? new List<TTempTable>();
                lJob.HasTempTable = lJob.TempTableList.Count > 0;
                grdViewScanJob.RefreshData();
            }
        }

        /// <summary>Ends the job's processings of the kinds listed (their entries in the concurrency table), and what shows them.</summary>
        private void DataSet_RemoveAllJobProgress_JobID(object aJobID, TListOfJobProcessing aJobProcessing)
        {
            List<TConcurrentSearchingObj> lRemove = new List<TConcurrentSearchingObj>();
            foreach (TJobProcessing lProcessing in aJobProcessing)
            {
                lRemove.Add(new TConcurrentSearchingObj(new TConcurrentObj(new List<string>() { FSelectedGroup.GroupID, aJobID.ToString() }, lProcessing, null),
                    ConcurrentAction.removeOneAction));
            }
            BaseUserControlObj.ConcurrentManipulation(ref lRemove);
            UpdateActions();
        }
    }
}
