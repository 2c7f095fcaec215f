/*
 * Maintains a DevExpress tree of scan groups, their scan jobs and their SQL statements beneath one
 * scanner node, and picks the image index each node shows from its job type and scan status. Every
 * node stores four column values (text, node type, data object, status), and the lookup helpers
 * read the type and data back to find the Group, ScanJob or TSQL a node carries. Job nodes are
 * appended through Invoke, so AddNode runs on the thread that owns the control. Focus changes are
 * coordinated through FLastSelectedNode and the FValidNodeChangeEvent and FAllowBackTheFocuseNode
 * flags. AddJobs resolves the target group from FSelectedAddJobNode and hands a job-less clone of
 * it to CreateNewTask.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Preferences;
using static Quest.Tuning.SQLSvr.Scanner.ScannerBaseUserControl;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupListUI : BaseUserControlMidLvl, ISQLScannerStatusBarShowable
    {
        #region const...

        /// <summary>
        /// Image indexes used for group nodes; -1 means no image. imgIdxNoComplete has the same
        /// value as imgIdxError, so groups that are not completed show the same image as an error.
        /// </summary>
        private const int imgIdxNoImage = -1;
        private const int imgIdxError = 6;
        private const int imgIdxComplete = 7;
        private const int imgIdxWorking = 8;
        private const int imgIdxNoComplete = 6;
        private const int imgIdxBlank = 10;

        // 0-3: Node TreeList Column
        private const int C_NodeText = 0;
        /// <summary>
        /// Column positions inside a node's value array; AddNode builds that array as {text, type,
        /// data, status}, so these values must stay in step with that order.
        /// </summary>
        private const int C_NodeType = 1;
        private const int C_NodeData = 2;
        private const int C_NodeStatus = 3;

        // 0-6: ulegScanned Treeview add group, sub-node...
        // 0 is Add new group
        private const int C_AddNew = 0;
        /// <summary>
        /// Each job type has four consecutive images: base (also used for review) at n, complete at
        /// n+1, working at n+2 and abort at n+3. For example, file jobs use 26, 27, 28 and 29, and
        /// database object jobs start at 30.
        /// </summary>
        private const int C_Folder = 1;
        private const int C_File = 26;
        private const int C_File_Review = 26;
        private const int C_File_Complete = 27;
        private const int C_File_Working = 28;
        private const int C_File_Abort = 29;
        private const int C_DatabaseObject = 30;
        private const int C_DatabaseObject_Review = 30;
        private const int C_DatabaseObject_Complete = 31;
        private const int C_DatabaseObject_Working = 32;
        private const int C_DatabaseObject_Abort = 33;
        private const int C_SQLProfiler = 34;
        private const int C_SQLProfiler_Review = 34;
        private const int C_SQLProfiler_Complete = 35;
        private const int C_SQLProfiler_Working = 36;
        private const int C_SQLProfiler_Abort = 37;
        private const int C_PAJob = 38;
        private const int C_PAJob_Review = 38;
        private const int C_PAJob_Complete = 39;
        private const int C_PAJob_Working = 40;
        private const int C_PAJob_Abort = 41;

        // SQLSmall.ico, SQLLarge.ico and SQLProblematicSQL.ico
        private const int C_SimpleSQL = 15;
        /// <summary>
        /// Each block of SQL icon indexes lists simple, complex, problematic and invalid in that
        /// order, so the four variants of a block are consecutive.
        /// </summary>
        private const int C_ComplexSQL = 16;
        private const int C_ProblematicSQL = 17;
        private const int C_InvalidSQL = 18;

        /// <summary>
        /// Variant of the SQL icons for statements that have both a temp table and a conversion.
        /// </summary>
        private const int C_SimpleSQL_HasTempTableAndConversion = 21;
        private const int C_ComplexSQL_HasTempTableAndConversion = 22;
        private const int C_ProblematicSQL_HasTempTableAndConversion = 23;
        private const int C_InvalidSQ_HasTempTableAndConversion = 24;

        /// <summary>
        /// Variant of the SQL icons for statements that have only a temp table.
        /// </summary>
        private const int C_SimpleSQL_HasTempTable = 44;
        private const int C_ComplexSQL_HasTempTable = 45;
        private const int C_ProblematicSQL_HasTempTable = 46;
        private const int C_InvalidSQ_HasTempTable = 47;

        /// <summary>
        /// Variant of the SQL icons for statements that have only a conversion.
        /// </summary>
        private const int C_SimpleSQL_HasConversion = 48;
        private const int C_ComplexSQL_HasConversion = 49;
        private const int C_ProblematicSQL_HasConversion = 50;
        private const int C_InvalidSQ_HasConversion = 51;

        /// <summary>
        /// Two T-SQL comment lines, each starting with "--", joined by a newline so they can be
        /// placed in front of generated SQL text.
        /// </summary>
        private const string C_TrriggetSQLComment = "--A special inserted or deleted trigger table is valid only during the execution of a database trigger and converts to a SQL Server temporary table in order to make SQL statements valid.\n" +
                                                    "--The original trigger table then replaces the temporary table when the plan guide deploys.";

        #endregion

        #region Private variables area...
        
        // Array store in memory the each object immediately...(valid until application exit...)
        private Groups FGroups;

        private bool blnGroupListGetted;

        private frmAddJobWizard frmAddJob;

        private Group FocusNodeGroup;
        
        // reserverd for extend to TextEdit.
        private TextEdit FEditor;

        // node container...
        // The parent tree node of each Scanner List items. 
        private TreeListNode FScannerNode;

        // UI EDIT...
        private bool FHasLoadJobInfoToUI;
        private bool FHasLoadSQLInfoToUI;

        /// <summary>
        /// Node that BackToLastFocuseNode puts the focus back on.
        /// </summary>
        private TreeListNode FLastSelectedNode;
        /// <summary>
        /// Node that AddJobs reads to find the target group. Every branch of DeleteTreeNode resets
        /// it to FScannerNode, and AddJobs falls back to FScannerNode when it is null.
        /// </summary>
        private TreeListNode FSelectedAddJobNode;
        #endregion

        #region "Designer controls"
        private System.ComponentModel.IContainer components;
        private TreeListColumn trvcolText;
        private TreeListColumn trvcolType;
        private ImageList iglTreeList;
        private TreeListColumn trvcolData;
        private PopupMenu popGroupMenu;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barManager1;
        private BarButtonItem barBtnRenameGroup;
        private BarButtonItem barBtnDelete;
        private RepositoryItemTextEdit repositoryItemTextEdit_GroupName;
        private ToolTipController toolTipController;
        private PopupMenu popNewTaskMenu;
        private BarButtonItem btnDatabaseObjects;
        private BarButtonItem btnSourceCode;
        private BarButtonItem btnSQLProfiler;
        private BarButtonItem btnRepository;
        private BarButtonItem btnAllTypes;
        private BarSubItem btnAddJob;
        private ImageList iglJobType;
        private ImageList testImg;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private HyperLinkEdit hyperLinkEdit5;
        private HyperLinkEdit hyperLinkEdit4;
        private HyperLinkEdit hplAddAllJob;
        private LabelControl labelControl1;
        private HyperLinkEdit hplDBObjectJob;
        private HyperLinkEdit hyperLinkEdit3;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LabelControl labelControl2;
        private LayoutControlItem layoutControlItem7;
        private NavBarControl navScannerCtrl;
        private NavBarGroup grpWelcome;
        private NavBarGroupControlContainer navBarGroupControlContainer2;
        private NavBarGroup grpTask;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Tree that every node helper in this class reads and changes.
        /// </summary>
        private DevExpressTreeList trlNav;
        private HelpProvider hlpGroupMagage;
        #endregion

        #region "Private Methods"
        // Return status relevant image index, including group and scan job status;
        private int GetStatusImageIndex(TScanStatus st)
        {
            // Delegates to the group overload, whose result depends only on st, so only Grp_
            // statuses produce an image here.
            return GetStatusImageIndex(st, false);
        }

        // Return status relevant image index where scan job status, and include group and scan job type;
        private int GetStatusImageIndex(TScanStatus st, TCommonScanJobType aType)
        {
            // Starts at -1 so that a job type matching none of the four cases below leaves the
            // node without an image.
            int i = imgIdxNoImage;

            switch (aType)
            {
                // Within each job type, not-assigned, blank, every error status and any unlisted
                // status all show the base image; only working, completed and aborted statuses get
                // their own image. Example: a database object job in Job_ScanningSQL gets
                // C_DatabaseObject_Working = 32.
                case TCommonScanJobType.ScanJobType_File:
                    switch (st)
                    {
                        case TScanStatus.Job_NOTAssigned:
                        case TScanStatus.Job_Blank:
                            i = C_File;
                            break;
                        case TScanStatus.Job_WaitingForScan:
                        case TScanStatus.Job_OpeningFile:
                        case TScanStatus.Job_OpeningDatabaseObject:
                        case TScanStatus.Job_ScanningSQL:
                        case TScanStatus.Job_AnalyzingSQL:
                        case TScanStatus.Job_FinalizingScanResult:
                        case TScanStatus.Job_Preparing:
                        case TScanStatus.Job_Initializing:
                            i = C_File_Working;
                            break;
                        case TScanStatus.Job_Error:
                        case TScanStatus.Job_FileNotFound:
                        case TScanStatus.Job_ObjectNotFound:
                        case TScanStatus.Job_OutofMemory:
                        case TScanStatus.Job_OutofResource:
                        case TScanStatus.Job_Database:
                        case TScanStatus.Job_IOError:
                            i = C_File;
                            break;
                        case TScanStatus.Job_Completed:
                        case TScanStatus.Job_CompletedNoValidSQLFound:
                            i = C_File_Complete;
                            break;
                        // Terminating is grouped with Aborted, so a job that is still stopping
                        // already shows the abort image.
                        case TScanStatus.Job_Terminating:
                        case TScanStatus.Job_Aborted:
                            i = C_File_Abort;
                            break;
                        default:
                            i = C_File;
                            break;
                    }
                    break;

                case TCommonScanJobType.ScanJobType_DatabaseObject:
                    switch (st)
                    {
                        case TScanStatus.Job_NOTAssigned:
                        case TScanStatus.Job_Blank:
                            i = C_DatabaseObject;
                            break;
                        case TScanStatus.Job_WaitingForScan:
                        case TScanStatus.Job_OpeningFile:
                        case TScanStatus.Job_OpeningDatabaseObject:
                        case TScanStatus.Job_ScanningSQL:
                        case TScanStatus.Job_AnalyzingSQL:
                        case TScanStatus.Job_FinalizingScanResult:
                        case TScanStatus.Job_Preparing:
                        case TScanStatus.Job_Initializing:
                            i = C_DatabaseObject_Working;
                            break;
                        case TScanStatus.Job_Error:
                        case TScanStatus.Job_FileNotFound:
                        case TScanStatus.Job_ObjectNotFound:
                        case TScanStatus.Job_OutofMemory:
                        case TScanStatus.Job_OutofResource:
                        case TScanStatus.Job_Database:
                        case TScanStatus.Job_IOError:
                            i = C_DatabaseObject;
                            break;
                        case TScanStatus.Job_Completed:
                        case TScanStatus.Job_CompletedNoValidSQLFound:
                            i = C_DatabaseObject_Complete;
                            break;
                        case TScanStatus.Job_Terminating:
                        case TScanStatus.Job_Aborted:
                            i = C_DatabaseObject_Abort;
                            break;
                        default:
                            i = C_DatabaseObject;
                            break;
                    }
                    break;

                case TCommonScanJobType.ScanJobType_SQLProfiler:
                    switch (st)
                    {
                        case TScanStatus.Job_NOTAssigned:
                        case TScanStatus.Job_Blank:
                            i = C_SQLProfiler;
                            break;
                        case TScanStatus.Job_WaitingForScan:
                        case TScanStatus.Job_OpeningFile:
                        case TScanStatus.Job_OpeningDatabaseObject:
                        case TScanStatus.Job_ScanningSQL:
                        case TScanStatus.Job_AnalyzingSQL:
                        case TScanStatus.Job_FinalizingScanResult:
                        case TScanStatus.Job_Preparing:
                        case TScanStatus.Job_Initializing:
                            i = C_SQLProfiler_Working;
                            break;
                        case TScanStatus.Job_Error:
                        case TScanStatus.Job_FileNotFound:
                        case TScanStatus.Job_ObjectNotFound:
                        case TScanStatus.Job_OutofMemory:
                        case TScanStatus.Job_OutofResource:
                        case TScanStatus.Job_Database:
                        case TScanStatus.Job_IOError:
                            i = C_SQLProfiler;
                            break;
                        case TScanStatus.Job_Completed:
                        case TScanStatus.Job_CompletedNoValidSQLFound:
                            i = C_SQLProfiler_Complete;
                            break;
                        case TScanStatus.Job_Terminating:
                        case TScanStatus.Job_Aborted:
                            i = C_SQLProfiler_Abort;
                            break;
                        default:
                            i = C_SQLProfiler;
                            break;
                    }
                    break;

                // Same mapping as the other types, using the 38 to 41 image block.
                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    switch (st)
                    {
                        case TScanStatus.Job_NOTAssigned:
                        case TScanStatus.Job_Blank:
                            i = C_PAJob;
                            break;
                        case TScanStatus.Job_WaitingForScan:
                        case TScanStatus.Job_OpeningFile:
                        case TScanStatus.Job_OpeningDatabaseObject:
                        case TScanStatus.Job_ScanningSQL:
                        case TScanStatus.Job_AnalyzingSQL:
                        case TScanStatus.Job_FinalizingScanResult:
                        case TScanStatus.Job_Preparing:
                        case TScanStatus.Job_Initializing:
                            i = C_PAJob_Working;
                            break;
                        case TScanStatus.Job_Error:
                        case TScanStatus.Job_FileNotFound:
                        case TScanStatus.Job_ObjectNotFound:
                        case TScanStatus.Job_OutofMemory:
                        case TScanStatus.Job_OutofResource:
                        case TScanStatus.Job_Database:
                        case TScanStatus.Job_IOError:
                            i = C_PAJob;
                            break;
                        case TScanStatus.Job_Completed:
                        case TScanStatus.Job_CompletedNoValidSQLFound:
                            i = C_PAJob_Complete;
                            break;
                        case TScanStatus.Job_Terminating:
                        case TScanStatus.Job_Aborted:
                            i = C_PAJob_Abort;
                            break;
                        default:
                            i = C_PAJob;
                            break;
                    }
                    break;
            }
            return i;
        }

        // Return status relevant image index according to status;
        private int GetStatusImageIndex(TScanStatus st, Boolean forGroupName)
        {
            // Maps only group statuses: working states give 8, completed states give 7, and
            // not-completed or error-aborted states give 6. Any other value, including every Job_
            // status, returns -1.
            int i = imgIdxNoImage;

            switch (st)
            {
                case TScanStatus.Grp_Working:
                case TScanStatus.Grp_WorkingNeedReviewJob:
                    i = imgIdxWorking;
                    break;

                case TScanStatus.Grp_CompletedNoValidSQLFound:
                case TScanStatus.Grp_CompletedAll:
                    i = imgIdxComplete;
                    break;

                case TScanStatus.Grp_NotCompleted:
                case TScanStatus.Grp_WaitForUserErrorAborted:
                    i = imgIdxNoComplete;
                    break;

                default:
                    i = imgIdxNoImage;
                    break;

            }
            return i;
        }

        // Clear tree nodes, except the scanner node.
        private void ClearNavTreeNodes()
        {
            // Walks top-level nodes from the end so that deleting one does not shift the indexes
            // still to be visited. Only the scanner node and its subtree are kept.
            for (int i = this.trlNav.Nodes.Count - 1; i >= 0; i--)
            {
                TreeListNode node = this.trlNav.Nodes[i];
                if (GetNodeType(node) != NodeTypes.Scanner)
                    this.trlNav.DeleteNode(node);
            }
        }

        // Clear all nodes
        private void ClearNode(TreeListNode aNode)
        {
            // Clearing HasChildren as well removes the expand button, and IsNodeFirstExpand then
            // returns false for this node.
            aNode.Nodes.Clear();
            aNode.HasChildren = false;
        }

        private TreeListNode AddNode(string aText, TreeListNode aParentNode, NodeTypes aType,
                                       object aData, int aImageIndex)
        {
            TreeListNode ani;
            // The value array must follow the column constants. The status column starts as the
            // bool false, and ModifiedTreeNode later replaces it with the group's status for group
            // nodes.
            ani = this.trlNav.AppendNode(new object[] { aText, aType, aData, false }, aParentNode);

            ani.ImageIndex = aImageIndex;
            ani.SelectImageIndex = aImageIndex; 

            // Scanner, group and job nodes are marked as having children before any are appended.
            // This shows the expand button and lets IsNodeFirstExpand detect a node whose children
            // have not been loaded yet.
            switch (aType)
            {
                case NodeTypes.Scanner:
                    ani.HasChildren = true;
                    break;
                case NodeTypes.ScanGroup:
                    ani.HasChildren = true;
                    break;
                case NodeTypes.ScanJob:
                    ani.HasChildren = true;
                    break;
                case NodeTypes.ScanCreateGroup:
                    break;
                case NodeTypes.ScanSQL:
                    break;
                case NodeTypes.Unknown:
                    break;
                default:
                    break;
            }

            // refesh status and retrive data status immediately.
            if (!FInitTree)
            {
                // Pumps pending window messages after each append so the tree can repaint while it
                // fills. This is skipped while FInitTree is true.
                Application.DoEvents();
            }

            return ani;
        }

        // Method to modified node: Group
        private void ModifiedTreeNode(TreeListNode aNode, object obj, NodeTypes aType)
        {
            // A null node is ignored. Node types other than ScanGroup fall through without any
            // change.
            if (aNode == null)
                return;

            switch (aType)
            {
                case NodeTypes.ScanCreateGroup:
                    // Never see.
                    break;
                case NodeTypes.Scanner:
                    // Never see.
                    break;
                case NodeTypes.ScanGroup:
                    Group aGroup;
                    string aText;

                    aGroup = (Group)obj;
                    // Updates the node only if it really is a group node for the same GroupID; any
                    // other node is left alone.
                    if (GetNodeType(aNode) == NodeTypes.ScanGroup &&
                       GetGroupByTreeNode(aNode).GroupID == aGroup.GroupID)
                    {
                        // cannot use status to modifed the group node text any more.
                        aText = aGroup.GroupName;

                        aNode.SetValue(C_NodeText, aText);

                        // image index not support for modified any more,
                        // because we use treelist as the event notification mechanism, if we 
                        // modified image index here, we will get into deeply loop when we handle
                        // "focusNodeChanged" data.

                        // only supported node's data for modified.
                        aNode.SetValue(C_NodeStatus, aGroup.GroupStatus);
                    }
                    break;
                default:
                    break;
            }
        }

        // Method to delete node: Group
        private void DeleteTreeNode(TreeListNode aParentNode, object obj, NodeTypes aType)
        {
            Group aGroup;
            TreeListNode aNode;

            switch (aType)
            {
                case NodeTypes.ScanGroup:
                    aGroup = (Group)obj;
                    // Only direct children of aParentNode are searched, and only the first match
                    // is removed. The break right after Remove stops the foreach from continuing
                    // over the collection it has just changed.
                    if (aParentNode != null && aParentNode.HasChildren)
                    {
                        foreach (TreeListNode ani in aParentNode.Nodes)
                        {
                            if ((GetNodeType(ani) == NodeTypes.ScanGroup) &&
                                 (GetGroupByTreeNode(ani).GroupID == aGroup.GroupID))
                            {
                                aParentNode.Nodes.Remove(ani);
                                break;
                            }
                        }
                    }
                    
                    // After any delete, the add-job target goes back to the scanner node, so the
                    // next AddJobs without a new selection works at scanner level.
                    FSelectedAddJobNode = FScannerNode;
                    break;

                case NodeTypes.ScanJob:
                    ScanJob sj = (ScanJob)obj;
                    if (aParentNode != null && aParentNode.HasChildren)
                    {
                        foreach (TreeListNode ani in aParentNode.Nodes)
                        {
                            aNode = ani;

                            // GetJobByTreeNode returns null for children that are not job nodes,
                            // so those are skipped rather than compared.
                            ScanJob sjTest = GetJobByTreeNode(aNode);
                            if (sjTest != null && sjTest.JobID == sj.JobID)
                            {
                                aParentNode.Nodes.Remove(aNode);
                                break;
                            }
                        }
                    }
                    
                    FSelectedAddJobNode = FScannerNode;

                    break;

                default:
                    FSelectedAddJobNode = FScannerNode;
                    break;
            }
        }

        /// <summary>
        /// Acts only when the focused node is the scanner node and has children. Groups are matched
        /// by GroupName rather than GroupID, so the first child whose name is equal gets the focus.
        /// aGroup must be a Group, or the cast throws.
        /// </summary>
        private void ChangeFocusTreeNode(object aGroup)
        {
            // cannot use AddNode when change the orginal item is same at it...
            TreeListNode tni = this.trlNav.FocusedNode;
            if (GetNodeType(tni) == NodeTypes.Scanner && tni.HasChildren)
            {
                foreach (TreeListNode ani in tni.Nodes)
                {
                    if (GetGroupByTreeNode(ani).GroupName == ((Group)aGroup).GroupName)
                    {
                        this.trlNav.FocusedNode = ani;
                        break;
                    }
                }
            }
        }

        private void SetTextForNode(TreeListNode aNode, string aText)
        {
            aNode.SetValue(C_NodeText, aText);
        }

        /// <summary>
        /// Returns true only for a node marked HasChildren that has no child nodes yet. Example: a
        /// group node just created by AddNode gives true; once jobs are appended, or after
        /// ClearNode, it gives false.
        /// </summary>
        private Boolean IsNodeFirstExpand(TreeListNode aNode)
        {
            if (aNode.Nodes.Count > 0)
            {
                return false;
            }
            else
            {
                if (aNode.HasChildren)
                {
                    return true;
                }
            }

            return false;
        }

        // Restore the focus to the last selected node.
        private void BackToLastFocuseNode()
        {
            // When returning is allowed and the focus has moved, FValidNodeChangeEvent is cleared
            // before the focus is changed by code, so anything that checks that flag sees this
            // change as not valid.
            if (FAllowBackTheFocuseNode &&
               (this.trlNav.FocusedNode != FLastSelectedNode))
            {
                FValidNodeChangeEvent = false;
                this.trlNav.SetFocusedNode(FLastSelectedNode);
            }

            // Both flags are reset no matter which branch ran, so any suppression and any one-time
            // refusal to return apply only to this call.
            FValidNodeChangeEvent = true;
            FAllowBackTheFocuseNode = true;
        }

        // Only group nodes are looked up.
        private TreeListNode GetTreeNode(NodeTypes aType, object aObject)
        {
            // Searches only the direct children of FScannerNode. Only ScanGroup is handled, so any
            // other aType returns null, and for groups aObject must implement IGroup. The first
            // node with a matching GroupID is returned.
            TreeListNode aNode = null;

            for (int i = 0; i < FScannerNode.Nodes.Count; i++)
            {
                if (GetNodeType(FScannerNode.Nodes[i]) == aType)
                {
                    switch (aType)
                    {
                        case NodeTypes.ScanGroup:
                            if (GetGroupByTreeNode(FScannerNode.Nodes[i]).GroupID == ((IGroup)aObject).GroupID)
                            {
                               aNode = FScannerNode.Nodes[i];
                            }

                            break;

                        default:
                            break;
                    }

                    if (aNode != null)
                    {
                        break;
                    }
                }
            }

            return aNode;
        }
        #endregion

        #region "UI Event handler"
        /// <summary>
        /// Get TaskNode Type. 
        /// </summary>
        /// <param name="aNode"></param>
        /// <returns></returns>
        private NodeTypes GetNodeType(TreeListNode aNode)
        {
            // Gives Unknown for a null node, and also when the type column holds anything other
            // than a NodeTypes value, such as null.
            NodeTypes aType = NodeTypes.Unknown;

            if (aNode == null)
                return aType;

            object obj = aNode.GetValue(C_NodeType);
            if (obj is NodeTypes)
            {
                aType = (NodeTypes)obj;
            }

            return aType;
        }

        // Add a scan job node under the given group node.
        private TreeListNode AddScanJobTreeNode(ScanJob aScanJob, TreeListNode aParentNode)
        {
            TreeListNode aTN = null;
            int imgIndex;

            // Only the four known job types get a node; for any other type nothing is added and
            // null is returned.
            switch (aScanJob.JobType)
            {
                case TCommonScanJobType.ScanJobType_File:
                case TCommonScanJobType.ScanJobType_DatabaseObject:
                case TCommonScanJobType.ScanJobType_SQLProfiler:
                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    imgIndex = -1;
                    imgIndex = GetStatusImageIndex(aScanJob.Status, aScanJob.JobType);
                    
                    // Control Invoke or TreeList thread dilemma.
                    aTN = (TreeListNode)Invoke(new AddNodeHandler(AddNode),
                                          new object[] { aScanJob.Name, aParentNode, NodeTypes.ScanJob, aScanJob, imgIndex });
                    break;
                default:
                    break;
            }

            return aTN;
        }

        // Common...
        private string GetTextByTreeNode(TreeListNode aNode)
        {
            string str = string.Empty;
            if (aNode == null)
            {
                return str;
            }

            // Concatenating with string.Empty turns a null cell into "" and any other value into
            // its text.
            str = aNode.GetValue(C_NodeText) + string.Empty;
            return str;
        }

        private TreeListNode GetJobNode(Group aGroup)
        {
            TreeListNode tn = null;
            // Looks only for the group's first job, so aGroup.ScanJobs must hold at least one job.
            // It also assumes every child of a matching group node is a job node, since
            // GetJobByTreeNode returns null for other nodes.
            int intId = aGroup.ScanJobs[0].JobID;

            // The break exits only the inner loop, so the scan of group nodes goes on; if more
            // than one group node matched, the last match would win.
            foreach (TreeListNode tnG in FScannerNode.Nodes)
            {
                if (GetNodeType(tnG) == NodeTypes.ScanGroup &&
                  GetGroupByTreeNode(tnG).GroupID == aGroup.GroupID)
                {
                    foreach (TreeListNode tnc in tnG.Nodes)
                    {
                        if (GetJobByTreeNode(tnc).JobID == intId)
                        {
                            tn = tnc;
                            break;
                        }
                    }
                }
            }
            return tn;   
        }

        private TreeListNode GetSQLNode(Group aGroup)
        {
            TreeListNode tn = null;
            // Targets the first SQL of the first job, so both the job list and that job's SQL list
            // must be non-empty.
            int intIdJ = aGroup.ScanJobs[0].JobID;
            int intIdS = aGroup.ScanJobs[0].SQLs[0].SQLID;
            
            foreach (TreeListNode tnG in FScannerNode.Nodes)
            {
                if (GetNodeType(tnG) == NodeTypes.ScanGroup &&
                  GetGroupByTreeNode(tnG).GroupID == aGroup.GroupID)
                {
                    // Walks group, then job, then SQL levels; each level assumes its children hold
                    // the expected node type, because the lookups return null otherwise.
                    foreach (TreeListNode tnJ in tnG.Nodes)
                    {
                        if (GetJobByTreeNode(tnJ).JobID == intIdJ)
                        {
                            foreach (TreeListNode tns in tnJ.Nodes)
                            {
                                if (GetSQLByTreeNode(tns).SQLID == intIdS)
                                {
                                    tn = tns;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return tn;
        }

        private ScanJob GetJobByTreeNode(TreeListNode aNode)
        {
            ScanJob aJob = null;
            if (GetNodeType(aNode) != NodeTypes.ScanJob)
                return null;

            // The as cast returns null when the data column holds something other than a ScanJob.
            aJob = aNode.GetValue(C_NodeData) as ScanJob;
            
            return aJob;
        }

        private TSQL GetSQLByTreeNode(TreeListNode aNode)
        {
            TSQL aSQL = null;
            if (GetNodeType(aNode) != NodeTypes.ScanSQL)
                return null;

            // The as cast returns null when the data column holds something other than a TSQL.
            aSQL = aNode.GetValue(C_NodeData) as TSQL;
            
            return aSQL;
        }

        // Process add job.
        private void AddJobs(TAddJobsType AddJobType)
        {
            // Focus is restored before the target is read, so the group comes from the current
            // FSelectedAddJobNode rather than from any focus change made along the way.
            BackToLastFocuseNode();

            if (FSelectedAddJobNode == null)
                FSelectedAddJobNode = FScannerNode;

            if (FSelectedAddJobNode != null)
            {
                NodeTypes aNT = GetNodeType(FSelectedAddJobNode);
                Group aGr = null;
                // The group is found from the selected node itself, or from its parent or
                // grandparent, depending on its type. Example: for a SQL node, the parent is its
                // job node and the grandparent is the group node. For a scanner node, aGr stays
                // null and CreateNewTask is called with null.
                switch (aNT)
                {
                    case NodeTypes.ScanGroup:
                        // A clone without jobs is passed, so the new task gets the group's
                        // settings but none of its existing jobs.
                        aGr = (Group)GetGroupByTreeNode(FSelectedAddJobNode).CloneWithoutJobs();

                        break;

                    case NodeTypes.ScanJob:
                        aGr = (Group)GetGroupByTreeNode(FSelectedAddJobNode.ParentNode).CloneWithoutJobs();

                        break;

                    case NodeTypes.ScanSQL:
                        aGr = (Group)GetGroupByTreeNode(FSelectedAddJobNode.ParentNode.ParentNode).CloneWithoutJobs();
                        break;
                }

                CreateNewTask(aGr, AddJobType);
            }
        }

        
        private void SetFocusSQLNode(Group aGroup)
        {
            // GetSQLNode returns null when no matching SQL node exists, and that null is passed
            // straight to SetFocusedNode.
            TreeListNode tn = GetSQLNode(aGroup);
            
            this.trlNav.SetFocusedNode(tn);
        }

        #endregion
    }
}
