// XML of a scan group, read by Group(xml)/FillDatafromXML and written by toXML (the engine reads and writes the same):
// <Group>
//   <GroupID><![CDATA[id]]></GroupID>                 the engine's id; "" or absent = a new group (ScanCreateGroup answers with the id)
//   <GroupName><![CDATA[name]]></GroupName>  <Description><![CDATA[text]]></Description>
//   <GroupStatus>GroupNotComplete</GroupStatus>       one of the strings StatusConversion.StringToGroupStatus reads: GroupWorking (a job waits or
//                                                     scans), GroupWorkingNeedToReview (one scans, another failed), GroupWaitForUserErrorAborted (none
//                                                     scans, one failed/aborted/not found), GroupCompleteAll, GroupCompleteNoValidSQL (all completed,
//                                                     no SQL found), GroupNotComplete (else, also no jobs)
//   <ModifyDT>yyyy-MM-dd HH:mm:ss.fff</ModifyDT>      TCommon.DateTimeToStrWithConversion
//   <Detail TotalNumberOfJobs="n" TotalNumberOfSQL="n" SimpleSQLCount="n" ComplexSQLCount="n" ProblematicSQLCount="n" InvalidSQLCount="n"
//           JobsCompleted="n" JobsAborted="n" JobsWithError="n" JobsNotScanned="n" JobsFileObjectNotFound="n"
//           FirstScannedDate="date" LastScannedDate="date">
//     <JobType Type="ScanJobType_File" SubType="ScanJobSubType_Default" Jobs="n" Total="n" Simple="n" Complex="n" Problematic="n" Invalid="n"/>
//   </Detail>
//   <Job ...>...</Job> ...                             ScanJob.toXML without XML declaration (jobs may be absent)
// </Group>
// All text values are CDATA of TXMLOperator.HtmlEncode(value); dates use TCommon.DateTimeToStrWithConversion. <Detail> is written only in a group
// detail/status document (the engine's replies about a group, and ScanGetGroupDetails' <Groups><Group>..</Group>..</Groups>); a payload sent to the
// engine has none. Detail counts: SQL counts sum the jobs' Simple/Complex/Prob/NoPlan(invalid); JobsCompleted = Completed or CompletedNoValidSQLFound,
// JobsAborted = Aborted, JobsFileObjectNotFound = FileNotFound or ObjectNotFound, JobsWithError = Error, UnableToSetSchema, OutofMemory, OutofResource,
// Database, IOError; JobsNotScanned = NOTAssigned, Blank or WaitingForScan; a job that is scanning counts in none of these. First/LastScannedDate = the
// earliest/latest scan start of the group's jobs (attribute absent when none was scanned). One <JobType> per job type and sub-type present, with the
// number of jobs and their SQL counts; the per-type properties (TextFileCount, DBObjectViewCount, TraceTableSQLDetails, TotalNumberofSourceCode*SQL...)
// are derived from these: File+Cobol = Cobol file, other File = text file; SQLProfiler+TraceTable = trace table, other SQLProfiler = trace file;
// QuestPARepository = PA job; DatabaseObject by sub-type (ScalarFunction = Scalar, TableFunction = Table).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// A scan group with its jobs and, from a detail document, its summary counts (-1 = unknown).
    /// </summary>
    public partial class Group : IGroup
    {
        /// <summary>
        /// Attribute names read from a Detail, and also the FCounts keys the count properties below
        /// use; a name left out of this list is never read from a Detail, so its property stays -1.
        /// </summary>
        private static readonly string[] CCountNames = { "TotalNumberOfJobs", "TotalNumberOfSQL", "SimpleSQLCount", "ComplexSQLCount", "ProblematicSQLCount",
            "InvalidSQLCount", "JobsCompleted", "JobsAborted", "JobsWithError", "JobsNotScanned", "JobsFileObjectNotFound" };

        /// <summary>
        /// One &lt;JobType&gt; row of the detail: the jobs of one type and sub-type and their SQL counts.
        /// </summary>
        private class TJobTypeRow
        {
            /// <summary>
            /// Rows are created only in FillDatafromXML, and no member here changes one afterwards;
            /// UpdateGroupAllInfo copies the list but shares the row objects.
            /// </summary>
            public TCommonScanJobType Type;
            public TCommonScanJobSubType SubType;
            /// <summary>
            /// Jobs is a number of jobs and the other five are SQL counts; each missing attribute
            /// was read as 0, and Total is taken as written rather than summed from the other four.
            /// </summary>
            public int Jobs, Total, Simple, Complex, Problematic, Invalid;
        }

        /// <summary>
        /// The group owns this for its whole life: the property has no setter, CloneWithoutJobs and
        /// UpdateGroupAllInfo leave it out, and FillDatafromXML merges into it instead of replacing
        /// it.
        /// </summary>
        private ScanJobs FScanJobs = new ScanJobs();
        /// <summary>
        /// Holds two kinds of keys: the CCountNames read from a Detail, and the per-type overrides
        /// (TextFileCount, CobolFileCount, ...) written only by their setters. A missing key means
        /// -1 for the first kind and "derive from FJobTypes" for the second.
        /// </summary>
        private Dictionary<string, int> FCounts = new Dictionary<string, int>();
        /// <summary>
        /// One entry per JobType of the last Detail read; it is empty until then, so every derived
        /// per-type value is 0 before a Detail arrives.
        /// </summary>
        private List<TJobTypeRow> FJobTypes = new List<TJobTypeRow>();

        public Group()
        {
            // Grp_NotCompleted stays the status until a GroupStatus element is read;
            // DateTime.MinValue marks each date as unset, and toXML writes ModifyDT only when it
            // differs from that.
            GroupStatus = TScanStatus.Grp_NotCompleted;
            ModifyDT = FirstScannedDate = LastScannedDate = DateTime.MinValue;
        }

        public Group(string aXML) : this()
        {
            // this() has already run, so the defaults hold for every value the document leaves
            // out; text that is not XML throws from here, and no Group is created.
            FillDatafromXML(aXML);
        }

        #region Property
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public string Description { get; set; }
        public TScanStatus GroupStatus { get; set; }
        public DateTime ModifyDT { get; set; }
        public DateTime FirstScannedDate { get; set; }
        public DateTime LastScannedDate { get; set; }

        public ScanJobs ScanJobs
        {
            get { return FScanJobs; }
        }

        /// <summary>
        /// Each getter returns -1 until a Detail supplies the attribute, and again after a later
        /// Detail that lacks it, because FillDatafromXML clears FCounts first. The setters write
        /// the keys a Detail writes, so the next Detail replaces them.
        /// </summary>
        public int TotalNumberOfJobs { get { return Count("TotalNumberOfJobs"); } set { FCounts["TotalNumberOfJobs"] = value; } }
        public int TotalNumberOfSQL { get { return Count("TotalNumberOfSQL"); } set { FCounts["TotalNumberOfSQL"] = value; } }
        public int SimpleSQLCount { get { return Count("SimpleSQLCount"); } set { FCounts["SimpleSQLCount"] = value; } }
        public int ComplexSQLCount { get { return Count("ComplexSQLCount"); } set { FCounts["ComplexSQLCount"] = value; } }
        public int ProblematicSQLCount { get { return Count("ProblematicSQLCount"); } set { FCounts["ProblematicSQLCount"] = value; } }
        public int InvalidSQLCount { get { return Count("InvalidSQLCount"); } set { FCounts["InvalidSQLCount"] = value; } }
        public int JobsCompleted { get { return Count("JobsCompleted"); } set { FCounts["JobsCompleted"] = value; } }
        public int JobsAborted { get { return Count("JobsAborted"); } set { FCounts["JobsAborted"] = value; } }
        public int JobsWithError { get { return Count("JobsWithError"); } set { FCounts["JobsWithError"] = value; } }
        public int JobsNotScanned { get { return Count("JobsNotScanned"); } set { FCounts["JobsNotScanned"] = value; } }
        public int JobsFileObjectNotFound { get { return Count("JobsFileObjectNotFound"); } set { FCounts["JobsFileObjectNotFound"] = value; } }
        /// <summary>
        /// Sum of Jobs over all rows, 0 without a Detail, unlike TotalNumberOfJobs, which is the
        /// engine's own attribute and -1 when absent. Example: rows File/Default Jobs=3 and
        /// File/Cobol Jobs=2 give 5.
        /// </summary>
        public int TotalNumberOfJobType { get { return FJobTypes.Sum(r => r.Jobs); } }
        /// <summary>
        /// The per-type counts go through Counted, so a value set through the setter wins over the
        /// rows. With the rows above and no value set, TextFileCount is 3 and CobolFileCount is 2.
        /// File rows split on the Cobol sub-type alone, so any other sub-type counts as a text
        /// file.
        /// </summary>
        public int TextFileCount { get { return Counted("TextFileCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_File && s != TCommonScanJobSubType.ScanJobSubType_Cobol).Sum(r => r.Jobs)); } set { FCounts["TextFileCount"] = value; } }
        /// <summary>
        /// The TotalSQLCount properties have no setter and always sum the Total of the matching
        /// rows: if those two rows have Totals 10 and 4, TextFileTotalSQLCount is 10 and
        /// CobolFileTotalSQLCount is 4.
        /// </summary>
        public int TextFileTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File && s != TCommonScanJobSubType.ScanJobSubType_Cobol).Sum(r => r.Total); } }
        /// <summary>
        /// The SQLDetails properties build a new GroupJobTypeSQLDetails on each get, using the same
        /// predicate as the count beside them; the Total column is not carried into it.
        /// </summary>
        public GroupJobTypeSQLDetails TextFileSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_File && s != TCommonScanJobSubType.ScanJobSubType_Cobol); } }
        public int CobolFileCount { get { return Counted("CobolFileCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_File && s == TCommonScanJobSubType.ScanJobSubType_Cobol).Sum(r => r.Jobs)); } set { FCounts["CobolFileCount"] = value; } }
        public int CobolFileTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File && s == TCommonScanJobSubType.ScanJobSubType_Cobol).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails CobolFileSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_File && s == TCommonScanJobSubType.ScanJobSubType_Cobol); } }
        /// <summary>
        /// Profiler rows split on TraceTable the way File rows split on Cobol: that sub-type alone
        /// is a trace table, and every other sub-type is a trace file.
        /// </summary>
        public int TraceFileCount { get { return Counted("TraceFileCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler && s != TCommonScanJobSubType.ScanJobSubType_TraceTable).Sum(r => r.Jobs)); } set { FCounts["TraceFileCount"] = value; } }
        public int TraceFileTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler && s != TCommonScanJobSubType.ScanJobSubType_TraceTable).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails TraceFileSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler && s != TCommonScanJobSubType.ScanJobSubType_TraceTable); } }
        public int TraceTableCount { get { return Counted("TraceTableCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler && s == TCommonScanJobSubType.ScanJobSubType_TraceTable).Sum(r => r.Jobs)); } set { FCounts["TraceTableCount"] = value; } }
        public int TraceTableTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler && s == TCommonScanJobSubType.ScanJobSubType_TraceTable).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails TraceTableSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler && s == TCommonScanJobSubType.ScanJobSubType_TraceTable); } }
        /// <summary>
        /// There is no sub-type test here, so rows of this type count whatever their sub-type.
        /// </summary>
        public int PAJobCount { get { return Counted("PAJobCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_QuestPARepository).Sum(r => r.Jobs)); } set { FCounts["PAJobCount"] = value; } }
        public int PAJobTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_QuestPARepository).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails PAJobSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_QuestPARepository); } }
        /// <summary>
        /// Database-object rows match by exact sub-type. A DatabaseObject row whose sub-type is
        /// none of the eight tested below still counts in the TotalNumberofDatabase sums but in
        /// none of these per-sub-type properties.
        /// </summary>
        public int DBObjectViewCount { get { return Counted("DBObjectViewCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_View).Sum(r => r.Jobs)); } set { FCounts["DBObjectViewCount"] = value; } }
        public int DBObjectViewTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_View).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectViewSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_View); } }
        public int DBObjectTriggerCount { get { return Counted("DBObjectTriggerCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Trigger).Sum(r => r.Jobs)); } set { FCounts["DBObjectTriggerCount"] = value; } }
        public int DBObjectTriggerTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Trigger).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectTriggerSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Trigger); } }
        public int DBObjectTableCount { get { return Counted("DBObjectTableCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_TableFunction).Sum(r => r.Jobs)); } set { FCounts["DBObjectTableCount"] = value; } }
        public int DBObjectTableTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_TableFunction).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectTableSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_TableFunction); } }
        public int DBObjectScalarCount { get { return Counted("DBObjectScalarCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_ScalarFunction).Sum(r => r.Jobs)); } set { FCounts["DBObjectScalarCount"] = value; } }
        public int DBObjectScalarTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_ScalarFunction).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectScalarSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_ScalarFunction); } }
        public int DBObjectProcedureCount { get { return Counted("DBObjectProcedureCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Procedure).Sum(r => r.Jobs)); } set { FCounts["DBObjectProcedureCount"] = value; } }
        public int DBObjectProcedureTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Procedure).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectProcedureSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Procedure); } }
        public int DBObjectInlineFunctionCount { get { return Counted("DBObjectInlineFunctionCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_InlineFunction).Sum(r => r.Jobs)); } set { FCounts["DBObjectInlineFunctionCount"] = value; } }
        public int DBObjectInlineFunctionTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_InlineFunction).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectInlineFunctionSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_InlineFunction); } }
        public int DBObjectDefaultCount { get { return Counted("DBObjectDefaultCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Default).Sum(r => r.Jobs)); } set { FCounts["DBObjectDefaultCount"] = value; } }
        public int DBObjectDefaultTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Default).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectDefaultSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Default); } }
        public int DBObjectRuleCount { get { return Counted("DBObjectRuleCount", Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Rule).Sum(r => r.Jobs)); } set { FCounts["DBObjectRuleCount"] = value; } }
        public int DBObjectRuleTotalSQLCount { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Rule).Sum(r => r.Total); } }
        public GroupJobTypeSQLDetails DBObjectRuleSQLDetails { get { return Details((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject && s == TCommonScanJobSubType.ScanJobSubType_Rule); } }
        /// <summary>
        /// The source-code sums take every File row, text and Cobol alike: with Totals 10 and 4
        /// this gives 14, the sum of TextFileTotalSQLCount and CobolFileTotalSQLCount.
        /// </summary>
        public int TotalNumberofSourceCodeTotalSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File).Sum(r => r.Total); } }
        public int TotalNumberofSourceCodeSimpleSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File).Sum(r => r.Simple); } }
        public int TotalNumberofSourceCodeComplexSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File).Sum(r => r.Complex); } }
        public int TotalNumberofSourceCodeProblematicSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File).Sum(r => r.Problematic); } }
        public int TotalNumberofSourceCodeInvalidSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_File).Sum(r => r.Invalid); } }
        /// <summary>
        /// Every SQLProfiler row, trace files and trace tables together.
        /// </summary>
        public int TotalNumberofSQLProfilerTotalSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler).Sum(r => r.Total); } }
        public int TotalNumberofSQLProfilerSimpleSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler).Sum(r => r.Simple); } }
        public int TotalNumberofSQLProfilerComplexSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler).Sum(r => r.Complex); } }
        public int TotalNumberofSQLProfilerProblematicSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler).Sum(r => r.Problematic); } }
        public int TotalNumberofSQLProfilerInvalidSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_SQLProfiler).Sum(r => r.Invalid); } }
        /// <summary>
        /// Every DatabaseObject row, whatever its sub-type.
        /// </summary>
        public int TotalNumberofDatabaseTotalSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject).Sum(r => r.Total); } }
        public int TotalNumberofDatabaseSimpleSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject).Sum(r => r.Simple); } }
        public int TotalNumberofDatabaseComplexSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject).Sum(r => r.Complex); } }
        public int TotalNumberofDatabaseProblematicSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject).Sum(r => r.Problematic); } }
        public int TotalNumberofDatabaseInvalidSQL { get { return Rows((t, s) => t == TCommonScanJobType.ScanJobType_DatabaseObject).Sum(r => r.Invalid); } }
        #endregion

        private int Count(string aName)
        {
            int lCount;
            // Returns -1 for an absent key rather than 0, so a count the Detail did not give
            // differs from a real zero.
            return FCounts.TryGetValue(aName, out lCount) ? lCount : -1;
        }

        /// <summary>
        /// A per-type count: the value set on this group (UpdateGroupStatus copies them), else the one derived from its detail rows.
        /// </summary>
        private int Counted(string aName, int aDerived)
        {
            int lCount;
            // A stored 0 or -1 still wins over the derived value; only a missing key falls back. A
            // Detail read later clears FCounts, and every override goes with it.
            return FCounts.TryGetValue(aName, out lCount) ? lCount : aDerived;
        }

        private IEnumerable<TJobTypeRow> Rows(Func<TCommonScanJobType, TCommonScanJobSubType, bool> aMatch)
        {
            // A lazy filter over the current FJobTypes; each property calls it afresh, so values
            // follow the last Detail read with nothing cached.
            return FJobTypes.Where(r => aMatch(r.Type, r.SubType));
        }

        private GroupJobTypeSQLDetails Details(Func<TCommonScanJobType, TCommonScanJobSubType, bool> aMatch)
        {
            // Materialised once so all four sums walk the same rows; with no matching row each
            // field is 0.
            List<TJobTypeRow> lRows = Rows(aMatch).ToList();
            return new GroupJobTypeSQLDetails() { SimpleSQL = lRows.Sum(r => r.Simple), ComplexSQL = lRows.Sum(r => r.Complex),
                ProblematicSQL = lRows.Sum(r => r.Problematic), InvalidSQL = lRows.Sum(r => r.Invalid) };
        }

        /// <summary>
        /// Reads the first Group element of aXML (the root or below it): the values present replace this group's, a Detail
        /// replaces the counts, and each Job is merged into the job of the same id (SQLs by SQLID) or added.
        /// Anything without a Group element (such as Complete) changes nothing.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            // Parse throws XmlException on text that is not XML, before anything in the group has
            // changed.
            XElement lRoot = XElement.Parse(aXML);
            // Descendants searches in document order, so in a Groups wrapper only the first group
            // is read and the others are ignored.
            XElement lGroup = lRoot.Name == "Group" ? lRoot : lRoot.Descendants("Group").FirstOrDefault();
            if (lGroup == null)
            {
                return;
            }
            // ElementValue gives null for an absent child, so ?? keeps the current value; an
            // element that is present but empty still replaces it, with an empty string.
            GroupID = TXMLOperator.ElementValue(lGroup, "GroupID") ?? GroupID;
            GroupName = TXMLOperator.ElementValue(lGroup, "GroupName") ?? GroupName;
            Description = TXMLOperator.ElementValue(lGroup, "Description") ?? Description;
            // Status and ModifyDT change only when their element exists; an unreadable ModifyDT
            // becomes DateTime.MinValue, the same as unset.
            if (lGroup.Element("GroupStatus") != null) GroupStatus = StatusConversion.StringToGroupStatus(TXMLOperator.ElementValue(lGroup, "GroupStatus"));
            if (lGroup.Element("ModifyDT") != null) ModifyDT = TCommon.StrToDateTimeWithConversion(TXMLOperator.ElementValue(lGroup, "ModifyDT"));
            // A Detail replaces rather than merges: counts, scan dates and rows all come from it
            // alone.
            XElement lDetail = lGroup.Element("Detail");
            if (lDetail != null)
            {
                // Clearing first drops the old counts and also any per-type overrides set through
                // the setters.
                FCounts.Clear();
                foreach (string lName in CCountNames)
                {
                    int lCount;
                    // An absent or non-integer attribute leaves its key out, so its property reads
                    // -1.
                    if (Int32.TryParse((string)lDetail.Attribute(lName), out lCount)) FCounts[lName] = lCount;
                }
                // An absent or unreadable date attribute parses as DateTime.MinValue.
                FirstScannedDate = TCommon.StrToDateTimeWithConversion((string)lDetail.Attribute("FirstScannedDate"));
                LastScannedDate = TCommon.StrToDateTimeWithConversion((string)lDetail.Attribute("LastScannedDate"));
                FJobTypes.Clear();
                foreach (XElement lRow in lDetail.Elements("JobType"))
                {
                    TCommonScanJobType lType;
                    TCommonScanJobSubType lSubType;
                    // When TryParse fails (absent or unknown name), the out value is the enum's
                    // default, and the row is still added with that type or sub-type.
                    Enum.TryParse((string)lRow.Attribute("Type"), out lType);
                    Enum.TryParse((string)lRow.Attribute("SubType"), out lSubType);
                    // The int? casts give null for an absent attribute, which becomes 0; an
                    // attribute that is present but not an integer throws FormatException from the
                    // cast, whereas the counts above use TryParse and skip it.
                    FJobTypes.Add(new TJobTypeRow() { Type = lType, SubType = lSubType, Jobs = (int?)lRow.Attribute("Jobs") ?? 0,
                        Total = (int?)lRow.Attribute("Total") ?? 0, Simple = (int?)lRow.Attribute("Simple") ?? 0, Complex = (int?)lRow.Attribute("Complex") ?? 0,
                        Problematic = (int?)lRow.Attribute("Problematic") ?? 0, Invalid = (int?)lRow.Attribute("Invalid") ?? 0 });
                }
            }
            // Jobs are handled whether or not a Detail was present; a job the group holds that the
            // document omits is kept, not removed.
            foreach (XElement lJobElement in lGroup.Elements("Job"))
            {
                // The job is passed on as text, because both ScanJob's constructor and FillfromXML
                // take a string.
                string lJobXML = lJobElement.ToString(SaveOptions.DisableFormatting);
                // A Job without an ID child is looked up under the empty string; a null result is
                // treated as no such job, so a new ScanJob is built and added.
                ScanJob lJob = FScanJobs[TXMLOperator.ElementValue(lJobElement, "ID") ?? ""];
                if (lJob != null)
                {
                    lJob.FillfromXML(lJobXML);
                }
                else
                {
                    lJob = new ScanJob(lJobXML);
                    FScanJobs.Add(lJob);
                }
                // This is set after the merge, so a job whose own XML names another group still
                // ends up with the GroupID just read above.
                lJob.GroupID = GroupID;
            }
        }

        /// <summary>
        /// The Group element of src/Group.cs without Detail, with the jobs as ScanJob.toXML writes them.
        /// </summary>
        public string toXML()
        {
            // An empty or null GroupID becomes a null element, which XElement skips, so no GroupID
            // is written; a null GroupName or Description is left out the same way.
            XElement lGroup = new XElement("Group", TXMLOperator.TextElement("GroupID", String.IsNullOrEmpty(GroupID) ? null : GroupID),
                TXMLOperator.TextElement("GroupName", GroupName), TXMLOperator.TextElement("Description", Description));
            // GroupStatus, the scan dates and the counts are never written; ModifyDT is written
            // only when set.
            if (ModifyDT != DateTime.MinValue) lGroup.Add(TXMLOperator.TextElement("ModifyDT", TCommon.DateTimeToStrWithConversion(ModifyDT)));
            foreach (ScanJob lJob in FScanJobs)
            {
                // Each job is parsed back into an element so it lands as a child rather than as
                // escaped text; this needs ScanJob.toXML to return one well-formed element.
                lGroup.Add(XElement.Parse(lJob.toXML()));
            }
            // DisableFormatting writes the group on one line with no added whitespace.
            return lGroup.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// A copy of the group's own values and counts, with no jobs.
        /// </summary>
        public IGroup CloneWithoutJobs()
        {
            // The new group starts with its own empty ScanJobs, and UpdateGroupAllInfo never
            // touches jobs, so the copy has none.
            Group lGroup = new Group();
            lGroup.UpdateGroupAllInfo(this);
            return lGroup;
        }

        /// <summary>
        /// Takes every value and count of aGroup (its jobs stay out).
        /// </summary>
        public void UpdateGroupAllInfo(Group aGroup)
        {
            // Every value is overwritten, even with null or MinValue, unlike FillDatafromXML,
            // which keeps what a document leaves out.
            GroupID = aGroup.GroupID;
            GroupName = aGroup.GroupName;
            Description = aGroup.Description;
            GroupStatus = aGroup.GroupStatus;
            ModifyDT = aGroup.ModifyDT;
            FirstScannedDate = aGroup.FirstScannedDate;
            LastScannedDate = aGroup.LastScannedDate;
            // A new dictionary and a new list, so later changes to either group's counts or row
            // list do not reach the other; the TJobTypeRow objects themselves are shared.
            FCounts = new Dictionary<string, int>(aGroup.FCounts);
            FJobTypes = new List<TJobTypeRow>(aGroup.FJobTypes);
        }

        /// <summary>
        /// The distinct connection profiles the jobs name.
        /// </summary>
        public string[] ConnectionProfileToArray()
        {
            // Null or empty profiles are skipped, and duplicates are compared by ordinary string
            // equality, so names that differ only in case stay separate.
            return FScanJobs.Select(j => j.ConnectionProfile).Where(p => !String.IsNullOrEmpty(p)).Distinct().ToArray();
        }

        public bool ContainsJob(string aJobID)
        {
            return FScanJobs.ContainsKey(aJobID);
        }

        /// <summary>
        /// True when aXML is a group detail/status document: a Group root with a Detail child.
        /// </summary>
        public static bool IsGroupDetailXML(string aXML)
        {
            try
            {
                XElement lRoot = XElement.Parse(aXML);
                // Only the root is checked: a reply such as Complete, or a Group payload without
                // Detail, gives false.
                return lRoot.Name == "Group" && lRoot.Element("Detail") != null;
            }
            catch (System.Xml.XmlException)
            {
                // Text that is not XML is treated as not a detail document; other exceptions are
                // not caught.
                return false;
            }
        }

        /// <summary>
        /// A Group holding the wizard's group and its jobs as ScanJobs.
        /// </summary>
        public static Group Clone(CommonScanGroup aGroup)
        {
            // Only id, name and description are copied; status, dates and counts keep the
            // constructor's defaults.
            Group lGroup = new Group() { GroupID = aGroup.GroupID, GroupName = aGroup.GroupName, Description = aGroup.Description };
            foreach (CommonScanJob lJob in aGroup.CommonScanJobs)
            {
                ScanJob lScanJob = ScanJob.Clone(lJob);
                // Each job takes the wizard group's id, whatever ScanJob.Clone set on it.
                lScanJob.GroupID = aGroup.GroupID;
                lGroup.ScanJobs.Add(lScanJob);
            }
            return lGroup;
        }

        /// <summary>
        /// The same Group, a Group made from a CommonScanGroup, or null; any other object throws.
        /// </summary>
        public static Group Parse(object aGroup)
        {
            if (aGroup == null || aGroup is Group)
            {
                // Casting null to Group gives null, so both cases share this return.
                return (Group)aGroup;
            }
            if (aGroup is CommonScanGroup)
            {
                return Clone((CommonScanGroup)aGroup);
            }
            // Any other type throws here rather than returning null.
            throw new ArgumentException("aGroup is not a Group or a CommonScanGroup");
        }

        public override bool Equals(object obj)
        {
            Group lGroup = obj as Group;
            // Groups compare by GroupID alone, so two groups with null IDs are equal, and so are a
            // group and its CloneWithoutJobs copy.
            return lGroup != null && lGroup.GroupID == GroupID;
        }

        public override int GetHashCode()
        {
            // A null ID hashes like the empty string, so groups that are Equal get equal hashes; a
            // null ID and an empty one share a hash without being Equal.
            return (GroupID ?? "").GetHashCode();
        }
    }
}
