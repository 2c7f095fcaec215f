using System;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ScannerBaseUserControl
    {
        /// <summary>
        /// The workspace's start: creates the controller with this control as its UI callback, links
        /// the panels' requests to it, registers the five panels and tells them the UI is loaded.
        /// The child panels' Load events ran before this one (the guide page registered itself).
        /// </summary>
        private void ScannerBaseUserControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            FScannerController = TScannerController.getScannerController(new TExecuteInUI(this.ExecuteInUI));
            ExecuteInController = FScannerController.ExecuteInController;
            ExecuteInController_Dispatcher = FScannerController.ExecuteInController_Dispatcher;
            AddUserControlToBase(TScanMidUIs.GroupList, ucGroupList);
            AddUserControlToBase(TScanMidUIs.GroupSummary, ucGroupSummary);
            AddUserControlToBase(TScanMidUIs.JobList, ucScannerJobList);
            AddUserControlToBase(TScanMidUIs.SQLList, ucScannerSQLListUI);
            AddUserControlToBase(TScanMidUIs.SQLText, ucScannerSQLTextUI);
            Action_Broadcast(TScannerMidUIActions.BaseUILoaded, null);
        }
    }
}
