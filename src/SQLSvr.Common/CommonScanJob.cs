/*
 * Holds one scan job's fields and writes them to and reads them from a Job XML element. Init marks
 * every field as not set (-1, null, MinValue or NOTAssigned), and toXML leaves out attributes, the
 * ID and dates that are still unset. FillfromXML overlays only what the element holds, so the XML
 * constructor yields defaults plus whatever the text supplies. New jobs draw ids from a shared
 * counter that only goes down, so they stay negative and distinct until a real id is set.
 */
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A scan job as the add-job wizard builds it and the engine stores it, in the Job element of ScanJob.toXML:
    /// a source-code or trace file job names its file by SchemaOrPath (folder, or the whole path) and Name; a database object
    /// job by DatabaseName, SchemaOrPath (schema) and Name, over ConnectionProfile. A new job has a negative JobID until the
    /// engine gives it one (toXML writes no ID then).
    /// </summary>
    public partial class CommonScanJob
    {
        /// <summary>
        /// Shared by all jobs in the process; only getCurrID changes it.
        /// </summary>
        private static int FLastNewID = 0;

        protected int FJobID;
        protected int FEliminSQL;
        /// <summary>
        /// -1 while the size is unknown; FillfromXML takes it from a Size attribute.
        /// </summary>
        protected int FJobSize;
        protected int FTelsanixPARepo_RowCount;
        protected string FName;
        protected string FSchemaOrPath;
        protected string FParsingSchema;
        protected string FConnectionProfile;
        protected string FPasingDatabase;
        protected string FDatabaseName;
        protected string FFromSQLText;
        protected string FTelsanixPARepo_InstanceName;
        protected string FTelsanixPARepo_ServerName;
        protected string FTelsanixPARepo_ProgramName;
        protected string FTelsanixPARepo_OSUserName;
        protected string FTelsanixPARepo_Statistic;
        protected string FTelsanixPARepo_PADatabase;
        protected string FTelsanixPARepo_ConnectionProfileForPA;
        protected DateTime FTelsanixPARepo_StartTime;
        protected DateTime FTelsanixPARepo_EndTime;
        protected TCommonScanJobType FJobType;
        protected TCommonScanJobSubType FJobSubType;

        public CommonScanJob()
        {
            Init();
        }

        /// <summary>
        /// this() runs Init first, so fields the XML lacks keep their not-set values.
        /// </summary>
        public CommonScanJob(string aXML) : this()
        {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Sets every field to "not set": a new (negative) id, -1 numbers, null texts, MinValue dates, NOTAssigned types.
        /// </summary>
        protected void Init()
        {
            // Each call takes a new negative id, so every new job differs from the others even
            // before the engine numbers it.
            FJobID = getCurrID();
            FEliminSQL = -1;
            FJobSize = -1;
            FTelsanixPARepo_RowCount = -1;
            FName = FSchemaOrPath = FParsingSchema = FConnectionProfile = FPasingDatabase = FDatabaseName = FFromSQLText = null;
            FTelsanixPARepo_InstanceName = FTelsanixPARepo_ServerName = FTelsanixPARepo_ProgramName = FTelsanixPARepo_OSUserName = null;
            FTelsanixPARepo_Statistic = FTelsanixPARepo_PADatabase = FTelsanixPARepo_ConnectionProfileForPA = null;
            FTelsanixPARepo_StartTime = FTelsanixPARepo_EndTime = DateTime.MinValue;
            FJobType = TCommonScanJobType.ScanJobType_NOTAssigned;
            FJobSubType = TCommonScanJobSubType.ScanJobSubType_NOTAssigned;
        }

        /// <summary>
        /// A process-wide unique negative id for a job the engine has not numbered yet.
        /// </summary>
        protected int getCurrID()
        {
            // Interlocked keeps concurrent creation from giving two jobs the same id: the first
            // call gives -1, the next -2, and so on.
            return Interlocked.Decrement(ref FLastNewID);
        }

        protected string CommonScanJobTypetoString(TCommonScanJobType aType)
        {
            return aType.ToString();
        }

        protected string CommonScabJobSubTypetoString(TCommonScanJobSubType aSubType)
        {
            return aSubType.ToString();
        }

        #region Property
        /// <summary>
        /// Setting a non-negative id makes toXML write the ID element.
        /// </summary>
        public int JobID { get { return FJobID; } set { FJobID = value; } }
        /// <summary>
        /// Negative for a job the engine has not numbered yet.
        /// </summary>
        public string ID { get { return FJobID.ToString(); } }
        public string Name { get { return FName; } set { FName = value; } }
        public TCommonScanJobType JobType { get { return FJobType; } set { FJobType = value; } }
        public TCommonScanJobSubType JobSubType { get { return FJobSubType; } set { FJobSubType = value; } }
        public int JobSize { get { return FJobSize; } set { FJobSize = value; } }
        public string PathORSchema { get { return FSchemaOrPath; } set { FSchemaOrPath = value; } }
        public string DatabaseName { get { return FDatabaseName; } set { FDatabaseName = value; } }
        public string ConnectionProfile { get { return FConnectionProfile; } set { FConnectionProfile = value; } }
        public string ParsingSchema { get { return FParsingSchema; } set { FParsingSchema = value; } }
        public string ParsingDatabase { get { return FPasingDatabase; } set { FPasingDatabase = value; } }
        public string FromSQLText { get { return FFromSQLText; } set { FFromSQLText = value; } }
        public int EliminSQL { get { return FEliminSQL; } set { FEliminSQL = value; } }
        public string TelsanixPARepo_InstanceName { get { return FTelsanixPARepo_InstanceName; } set { FTelsanixPARepo_InstanceName = value; } }
        public string TelsanixPARepo_ServerName { get { return FTelsanixPARepo_ServerName; } set { FTelsanixPARepo_ServerName = value; } }
        public string TelsanixPARepo_ProgramName { get { return FTelsanixPARepo_ProgramName; } set { FTelsanixPARepo_ProgramName = value; } }
        public string TelsanixPARepo_OSUserName { get { return FTelsanixPARepo_OSUserName; } set { FTelsanixPARepo_OSUserName = value; } }
        public string TelsanixPARepo_Statistic { get { return FTelsanixPARepo_Statistic; } set { FTelsanixPARepo_Statistic = value; } }
        public string TelsanixPARepo_PADatabase { get { return FTelsanixPARepo_PADatabase; } set { FTelsanixPARepo_PADatabase = value; } }
        public string TelsanixPARepo_ConnectionProfileForPA { get { return FTelsanixPARepo_ConnectionProfileForPA; } set { FTelsanixPARepo_ConnectionProfileForPA = value; } }
        public DateTime TelsanixPARepo_StartTime { get { return FTelsanixPARepo_StartTime; } set { FTelsanixPARepo_StartTime = value; } }
        public DateTime TelsanixPARepo_EndTime { get { return FTelsanixPARepo_EndTime; } set { FTelsanixPARepo_EndTime = value; } }
        public int TelsanixPARepo_RowCount { get { return FTelsanixPARepo_RowCount; } set { FTelsanixPARepo_RowCount = value; } }
        #endregion

        /// <summary>
        /// The Job element with the fields that are set.
        /// </summary>
        public virtual string toXML()
        {
            XElement lJob = new XElement("Job");
            // JobType and SubType are written as their enum names and only when assigned, which
            // FillfromXML reads back by name.
            if (FJobType != TCommonScanJobType.ScanJobType_NOTAssigned) lJob.Add(new XAttribute("JobType", CommonScanJobTypetoString(FJobType)));
            if (FJobSubType != TCommonScanJobSubType.ScanJobSubType_NOTAssigned) lJob.Add(new XAttribute("SubType", CommonScabJobSubTypetoString(FJobSubType)));
            // EliSQL is left out at -1, so reading the XML back keeps -1.
            if (FEliminSQL != -1) lJob.Add(new XAttribute("EliSQL", FEliminSQL));
            // A new job's negative id is never written, so on reading it keeps the id its
            // constructor drew.
            if (FJobID >= 0) lJob.Add(TXMLOperator.TextElement("ID", FJobID.ToString()));
            // These elements are added whatever their value; how null fields come out depends on
            // TXMLOperator.TextElement.
            lJob.Add(TXMLOperator.TextElement("Name", FName), TXMLOperator.TextElement("SchemaOrPath", FSchemaOrPath),
                TXMLOperator.TextElement("ParsingSchema", FParsingSchema), TXMLOperator.TextElement("ConnectionProfile", FConnectionProfile),
                TXMLOperator.TextElement("ParsingDatabase", FPasingDatabase), TXMLOperator.TextElement("DatabaseName", FDatabaseName),
                TXMLOperator.TextElement("PADatabase", FTelsanixPARepo_PADatabase), TXMLOperator.TextElement("InstanceName", FTelsanixPARepo_InstanceName),
                TXMLOperator.TextElement("ServerName", FTelsanixPARepo_ServerName), TXMLOperator.TextElement("OSUserName", FTelsanixPARepo_OSUserName),
                TXMLOperator.TextElement("ProgramName", FTelsanixPARepo_ProgramName), TXMLOperator.TextElement("Statistic", FTelsanixPARepo_Statistic),
                TXMLOperator.TextElement("ConnectionProfileForPA", FTelsanixPARepo_ConnectionProfileForPA));
            // Unset dates are left out; set ones go through TCommon's conversion, which
            // StrToDateTimeWithConversion undoes in FillfromXML.
            if (FTelsanixPARepo_StartTime != DateTime.MinValue) lJob.Add(TXMLOperator.TextElement("StartTime", TCommon.DateTimeToStrWithConversion(FTelsanixPARepo_StartTime)));
            if (FTelsanixPARepo_EndTime != DateTime.MinValue) lJob.Add(TXMLOperator.TextElement("EndTime", TCommon.DateTimeToStrWithConversion(FTelsanixPARepo_EndTime)));
            if (FTelsanixPARepo_RowCount != -1) lJob.Add(TXMLOperator.TextElement("RowCount", FTelsanixPARepo_RowCount.ToString()));
            return lJob.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Takes the fields present in the first Job element of aXML.
        /// </summary>
        public virtual void FillfromXML(string aXML)
        {
            XElement lRoot = XElement.Parse(aXML);
            // The text may be a Job element or contain one; with none, nothing changes.
            XElement lJob = lRoot.Name == "Job" ? lRoot : lRoot.Descendants("Job").FirstOrDefault();
            if (lJob == null)
            {
                return;
            }
            TCommonScanJobType lType;
            TCommonScanJobSubType lSubType;
            int lInt;
            // JobType must match the name's case while SubType ignores case; an absent or unknown
            // name keeps the current value.
            if (Enum.TryParse((string)lJob.Attribute("JobType"), out lType)) FJobType = lType;
            if (Enum.TryParse((string)lJob.Attribute("SubType"), true, out lSubType)) FJobSubType = lSubType;
            if (Int32.TryParse((string)lJob.Attribute("EliSQL"), out lInt)) FEliminSQL = lInt;
            if (Int32.TryParse((string)lJob.Attribute("Size"), out lInt)) FJobSize = lInt;
            // A numeric ID replaces the id drawn in the constructor.
            if (Int32.TryParse(TXMLOperator.ElementValue(lJob, "ID"), out lInt)) FJobID = lInt;
            if (Int32.TryParse(TXMLOperator.ElementValue(lJob, "RowCount"), out lInt)) FTelsanixPARepo_RowCount = lInt;
            // The ?? keeps the current value when ElementValue gives null, so calling FillfromXML
            // on a filled job merges the XML into it.
            FName = TXMLOperator.ElementValue(lJob, "Name") ?? FName;
            FSchemaOrPath = TXMLOperator.ElementValue(lJob, "SchemaOrPath") ?? FSchemaOrPath;
            FParsingSchema = TXMLOperator.ElementValue(lJob, "ParsingSchema") ?? FParsingSchema;
            FConnectionProfile = TXMLOperator.ElementValue(lJob, "ConnectionProfile") ?? FConnectionProfile;
            FPasingDatabase = TXMLOperator.ElementValue(lJob, "ParsingDatabase") ?? FPasingDatabase;
            FDatabaseName = TXMLOperator.ElementValue(lJob, "DatabaseName") ?? FDatabaseName;
            FTelsanixPARepo_PADatabase = TXMLOperator.ElementValue(lJob, "PADatabase") ?? FTelsanixPARepo_PADatabase;
            FTelsanixPARepo_InstanceName = TXMLOperator.ElementValue(lJob, "InstanceName") ?? FTelsanixPARepo_InstanceName;
            FTelsanixPARepo_ServerName = TXMLOperator.ElementValue(lJob, "ServerName") ?? FTelsanixPARepo_ServerName;
            FTelsanixPARepo_OSUserName = TXMLOperator.ElementValue(lJob, "OSUserName") ?? FTelsanixPARepo_OSUserName;
            FTelsanixPARepo_ProgramName = TXMLOperator.ElementValue(lJob, "ProgramName") ?? FTelsanixPARepo_ProgramName;
            FTelsanixPARepo_Statistic = TXMLOperator.ElementValue(lJob, "Statistic") ?? FTelsanixPARepo_Statistic;
            FTelsanixPARepo_ConnectionProfileForPA = TXMLOperator.ElementValue(lJob, "ConnectionProfileForPA") ?? FTelsanixPARepo_ConnectionProfileForPA;
            // Dates are read only when their element exists; otherwise they keep their current
            // value.
            if (lJob.Element("StartTime") != null) FTelsanixPARepo_StartTime = TCommon.StrToDateTimeWithConversion(TXMLOperator.ElementValue(lJob, "StartTime"));
            if (lJob.Element("EndTime") != null) FTelsanixPARepo_EndTime = TCommon.StrToDateTimeWithConversion(TXMLOperator.ElementValue(lJob, "EndTime"));
        }
    }
}
