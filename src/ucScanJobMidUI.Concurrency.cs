/*
 * Checks whether a job action on the scanner's job list may go ahead: IsActionAllowed turns each
 * selected key into a concurrency record tagged with the action's processing kind and sends the
 * whole batch to BaseUserControlObj.ConcurrentManipulation in one call. That method decides the
 * outcome and may rewrite the batch list, which the caller gets back through the ref parameter.
 * When a rule blocks a user-started action, a warning box is shown. Background checks such as
 * progress-bar and toolbar checks are refused without a warning. The remaining helpers switch the
 * working timer and progress flag, rebuild the chart and card view, copy a job without its SQL,
 * look up localized text, set the select-all count and test a connection profile.
 */
namespace Quest.Tuning.SQLSvr.Scanner {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using System.Resources;
    
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraReports;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Handler;
    using DevExpress.XtraGrid.Action;
    using DevExpress.XtraGrid.Registrator;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraNavBar.ViewInfo;
    using DevExpress.XtraCharts;
    using DevExpress.XtraVerticalGrid.Rows;
    
    using ActiproSoftware.Docking.WinForms;
    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Business;
    using Quest.Tuning.SQLSvr.Common;
    using Quest.Tuning.SQLSvr.Business.Common;
    using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
    using Quest.Tuning.Preferences;
    using Quest.Tuning.Common.Business.Concurrent;
    using Quest.Tuning.MessageBox;

    public partial class ucScanJobMidUI : BaseUserControlMidLvl {
        /// <summary>
        /// Keys holds one inner list per object; each inner list is passed as the key of one
        /// concurrency record. aSearchingObjList is an output: it is replaced at once, so whatever
        /// the caller passed in is discarded. The result is whatever ConcurrentManipulation returns
        /// for the built batch, isNoAction for an empty key list, or Available for an action the
        /// switch does not list.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList) {
            aSearchingObjList = new System.Collections.Generic.List<TConcurrentSearchingObj>();
            TConcurrentObj lConcurrentObj;
            TConcurrentSearchingObj lNewSearchingObj;
            // Starts as Available so that an action without a case falls through the switch and
            // returns Available with an empty batch, without calling ConcurrentManipulation.
            ConcurrentSearchingRtn lResult = ConcurrentSearchingRtn.Available;

            // An empty key list stops here, before any record is built or any check is made, so
            // the caller receives isNoAction and an empty list.
            if (Keys.Count <= 0) {
                lResult = ConcurrentSearchingRtn.isNoAction;
                return lResult;
            }
            // Each case pairs the action with a TJobProcessing kind and a ConcurrentAction (Add,
            // Update or Execute), builds one searching object per key and submits them together.
            // For example, DeleteJob with two keys yields two Job_Deleting records, both marked
            // Update, checked in a single call.
            switch (aActionWantToPerform) {
            #region AddJob
            case TAction.AddJob:
                for (int m = 0; m < Keys.Count; m++) {
                    // This constructor form takes an explicit null third argument, which the abort
                    // and scan cases leave out.
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_AddingJobs, null);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Add);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region AbortJob
            case TAction.AbortJob:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_AbortingJob);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Add);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult =  BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion
            
            #region AbortSQL
            case TAction.AbortSQL:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.SQL_AbortingSQL);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Add);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult =  BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region DeleteJob
            case TAction.DeleteJob:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_Deleting);
                    // Deleting registers its records as Update rather than Add, unlike the adding,
                    // aborting and scanning cases.
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Update);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region DeleteAllJob
            case TAction.DeleteAllJob:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_DeletingAll);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Update);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region ScanJob
            case TAction.ScanJob:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_WaitingForScan);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj,  ConcurrentAction.Add);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region SetDatabase
            case TAction.SetDatabase:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_SettingParsingDatabase);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region SetSchema
            case TAction.SetSchema:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_SettingParsingUser);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion
            
            #region SetConnection
            case TAction.SetConnection:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_SettingConnection);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion
            
            #region ChangeJobUserComment
            case TAction.ChangeJobUserComment:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_ChangingUserComment);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region ChangeElimSQL
            case TAction.ChangeElimSQL:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_SettingElimateDubleSQL);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region  ReturnJob
            case TAction.ReturnJob:
                for (int m = 0; m < Keys.Count; m++) {
                    // Returning a job is the only case that passes a scan status, Job_Blank, along
                    // with the processing kind.
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_ReturnJobRequest, TScanStatus.Job_Blank);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj,  ConcurrentAction.Update);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region GenerateScannedSQLReport
            case TAction.GenerateScannedSQLReport:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_GeneratingJobReport);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Update);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region GenerateGroupSummaryReport
            case TAction.GenerateGroupSummaryReport:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_GeneratingSummaryReport);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Update);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion

            #region CreateBMF
            case TAction.CreateBMF:
                // lResult is still its starting value here, because the switch is the first thing
                // to assign it after the empty-key check.
                if (lResult == ConcurrentSearchingRtn.Available) {
                    for (int m = 0; m < Keys.Count; m++) {
                        lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_CreatingBMF);
                        lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                        aSearchingObjList.Add(lNewSearchingObj);
                    }
                    lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                }
                break;
            #endregion

            #region Working related
            // Only the first key is used for the progress-bar check, so any extra keys in the list
            // are ignored and the batch holds exactly one record.
            case TAction.Job_CheckProgressBar:
                lConcurrentObj = new TConcurrentObj(Keys[0], TJobProcessing.Job_CheckJobProgressBarForJob);
                lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                aSearchingObjList.Add(lNewSearchingObj);
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            case TAction.CheckEnable_JobToolBarButton:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_CheckEnable_JobToolBarButtons);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion
            #region SmartDBA
            case TAction.TempTable_Add:
                for (int m = 0; m < Keys.Count; m++) {
                    // Like AddJob, this passes an explicit null as the third constructor argument.
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.TempTable_Add, null);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Add);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            case TAction.TempTable_List:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.TempTable_List);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Execute);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;
            #endregion
            #region SendJobToUIA
            case TAction.SendJobToUIA:
                for (int m = 0; m < Keys.Count; m++) {
                    lConcurrentObj = new TConcurrentObj(Keys[m], TJobProcessing.Job_SendToUIA);
                    lNewSearchingObj = new TConcurrentSearchingObj(lConcurrentObj, ConcurrentAction.Add);
                    aSearchingObjList.Add(lNewSearchingObj);
                }
                lResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                break;

            #endregion
            
            // Unlisted actions leave the batch empty and the result as Available.
            default:
                break;
            }

            // Only HitActionRule produces a message. Any other result goes back to the caller
            // without user feedback, and the caller must act on it.
            if (lResult == ConcurrentSearchingRtn.HitActionRule) {
                // The two job checks and the two temp-table actions are excluded, so a blocked
                // check of that kind comes back silently. Every other blocked action shows the
                // localized warning.
                if (!((aActionWantToPerform == TAction.Job_CheckProgressBar) || 
                    (aActionWantToPerform == TAction.CheckEnable_JobToolBarButton) || 
                    (aActionWantToPerform == TAction.TempTable_Add) ||
                    (aActionWantToPerform == TAction.TempTable_List)))
                {
                    // The warning has only an OK button. The returned result is HitActionRule
                    // whether or not the user closes the box.
                    Quest.Tuning.MessageBox.ShowMessage.Warning(rcScanner.CheckConcurrentError_Content, rcScanner.CheckConcurrentError_Head, MessageBoxButtons.OK);
                }                
            }
            return lResult;
        }

        /// <summary>
        /// Starts the working timer and raises the progress-bar visibility flag. It does not change
        /// the status text, which DeactivateWorkingBar clears.
        /// </summary>
        private void ActivateWorkingBar() {
            timerWorking.Enabled = true;
            FProgressBarVisable = true;
        }

        /// <summary>
        /// This undoes ActivateWorkingBar and also clears FStatusText to String.Empty, so the
        /// status line has no leftover text once the work ends.
        /// </summary>
        private void DeactivateWorkingBar() {
            timerWorking.Enabled = false;
            FProgressBarVisable = false;
            FStatusText = String.Empty;
        }

        /// <summary>
        /// Rebuilds the job-level chart first and then the card view, both from the control's
        /// current data.
        /// </summary>
        private void UpdateInfoWindow() {
            BindDataforJobLeveChart();
            BindDataToCardView();
        }

        /// <summary>
        /// FCurrentJobList is indexed by the job ID's decimal string, so job 42 is looked up under
        /// the key "42".
        /// </summary>
        private ScanJob GetCopyOfScanJob(int aJobID) {
            ScanJob lJob = null;
            // CloneWithoutSqls returns a copy of the job without its SQL collection, so the caller
            // works on a separate object from the list entry.
            lJob = FCurrentJobList[aJobID.ToString()].CloneWithoutSqls();
            return lJob;
        }

        /// <summary>
        /// Looks up a resource entry by name for the current thread's UI culture.
        /// </summary>
        private string LangTran(string aStr) {
            string lResult = rcScanner.ResourceManager.GetString(aStr, Thread.CurrentThread.CurrentUICulture);
            // GetString returns null for a name with no entry. That case becomes String.Empty so
            // callers never receive null.
            if (lResult != null) {
                return lResult;
            }
            return String.Empty;
        }
        /// <summary>
        /// The selection count is set directly from the list size rather than counted row by row.
        /// With five jobs listed, selecting all sets it to 5, and clearing sets it to 0.
        /// </summary>
        private void Action_SetSelectedForAllJobs(bool aSelected) {
            if (aSelected) {
                FSelectedJobCount = FCurrentJobList.Count;
            } else {
                FSelectedJobCount = 0;
            }
            // The grid is refreshed after the count changes so its rows show the new selection
            // state.
            grdViewScanJob.RefreshData();
            // Invoke needs a window handle, so before the control's handle exists the action
            // states are not updated here. When the handle does exist, Invoke runs UpdateActions
            // on the control's UI thread and waits for it to finish.
            if (this.IsHandleCreated) {
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }
        /// <summary>
        /// Passes the profile name straight to TConnectionManager.CheckConnProfile and returns its
        /// answer without further handling.
        /// </summary>
        private bool CheckConnection(string aConnectionProfile) {
            return TConnectionManager.CheckConnProfile(aConnectionProfile);
        }
    }
}
