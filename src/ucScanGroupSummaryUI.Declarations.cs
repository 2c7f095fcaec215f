/*
 * Declares delegate signatures for chart-label, group, group-list, item and report callbacks, plus
 * a private enum naming group actions, for one part of this user control.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using DevExpress.XtraCharts;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.BusinessLogic;

using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;


namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupSummaryUI : Quest.Tuning.Common.BaseUserControlMidLvl
    {
        #region delegates
        delegate void delegate_UpdateChartLable(Graphics aItem, Point alabelLocation);
        delegate void delegate_UpdateGroup(Group aGroup);
        delegate void delegate_UpdateGroups(Groups aGroups);
        delegate void delegate_UpdateItem(object aItem);
        delegate void delegate_GenerateGroupSummaryReport(object aItem);
        
        
        #endregion
        #region enums
        /// <summary>
        /// The values are set explicitly and run downward, so the numbers are in the reverse of the
        /// declared order. Grp_Deleting is 0, which makes it the default value of any unassigned
        /// TAction.
        /// </summary>
        enum TAction
        {
            Grp_GetGroupList = 3,
            Grp_CheckProgressBar = 2,
            Grp_GenerateGroupSummaryReport_Request = 1,
            Grp_Deleting = 0
        }

        #endregion
    }
}
