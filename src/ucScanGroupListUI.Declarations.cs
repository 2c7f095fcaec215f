/*
 * Declares the types this tree-list control shares across its partial files: node kinds, a fixed
 * layout value, action names backed by short, and delegate signatures that take tree nodes,
 * groups, jobs or plain objects.
 */
using System;
using System.Xml.Xsl;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList.ViewInfo;

using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.SQLSvr.Business.Common.ExternalInterface;

using static Quest.Tuning.SQLSvr.Scanner.ScannerBaseUserControl;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupListUI : BaseUserControlMidLvl, ISQLScannerStatusBarShowable
    {
        /// <summary>
        /// Values are numbered implicitly from zero, so ScanCreateGroup is 0 and Unknown is 5.
        /// </summary>
        public enum NodeTypes { ScanCreateGroup, Scanner, ScanGroup, ScanJob, ScanSQL, Unknown }

        /// <summary>
        /// Static and readonly, so every instance sees the same Scanner layout and no code can
        /// reassign it after type initialization.
        /// </summary>
        static readonly TSqlsvrCommon.Layouts FCurrentModule = TSqlsvrCommon.Layouts.Scanner;

        #region Action Enum & constant
        // action name constant
        private enum TAction : short
        {
            /// <summary>
            /// Members number implicitly from zero in declaration order: Grp entries are 0–4, Job
            /// entries 5–11 and SQL entries 12–14; inserting a member shifts every later value.
            /// </summary>
            Grp_DeleteGroup,
            Grp_AddGroup,
            Grp_GetGroupList,
            Grp_ModifyGroup,
            Grp_GenerateGroupSummaryReport,

            Job_AddScanJob,
            Job_DeleteScanJob,
            Job_ModifyScanJob,
            Job_GetScanJobList,
            /// <summary>
            /// Distinct from Grp_GenerateGroupSummaryReport (4); this one is 9.
            /// </summary>
            Job_GenerateGroupSummaryReport,
            Job_GenerateJobReport,
            Job_Abort,

            SQL_GetSQLList,
            SQL_Request,
            SQL_GenerateSQLReport
        }
        #endregion

        #region Delegates

        private delegate void LoadingGroupList();
        private delegate void LoadGroupListComplete();

        private delegate void ClearNodeChildren(TreeListNode aNode);
        private delegate void DeleteNodeHandler(TreeListNode aNode, Object aObject, NodeTypes aType);
        private delegate void GroupUpdateHandler(Group aGroup);
        private delegate void LoadingSQLList(TreeListNode aNode);
        private delegate void ProcessNodeHandler(object obj, NodeTypes aType);
        private delegate void SetNodeText(TreeListNode aNode, string aText);
        /// <summary>
        /// Unlike the other node delegates, this one returns the TreeListNode it produces.
        /// </summary>
        private delegate TreeListNode AddNodeHandler(string aText, TreeListNode aParentNode, NodeTypes aType, Object aData, int aImageIndex);
        private delegate void HandleReturnModifyScanJob(object aObject);

        /// <summary>
        /// Takes and returns object, so callers must cast the result.
        /// </summary>
        private delegate object delegate_UpdateData(object aObj);
        private delegate void delegate_ModifyNodeHandler(TreeListNode aNode, Object aObject, NodeTypes aType);

        private delegate void delegate_UpdateProc(object aObj);

        private delegate void delegate_AddSQLNode(Group aGroup);

        private delegate void delegate_UpdateJobIcon(ScanJob aJob, TreeListNode aNode);
        private delegate void delegate_SetFoucsNode(Group aGroup);
        #endregion

    }
}
