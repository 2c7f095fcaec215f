/*
 * Holds one SQL scan job and converts it to and from XML. The constructor sets most counters,
 * enums and strings to -1, a NOTAssigned value or null, and those values mean "unset": toXML
 * leaves them out, and Assign will not copy them over values already held. FillfromXML walks every
 * element of a job document and stores each by element name. It passes the SQLs and TempTableList
 * subtrees to loadSQLs and LoadTempTables, which build TSQL and TTempTable entries. Clone,
 * CloneWithoutSqls and Parse make ScanJob instances from other jobs, and TScanDeleteJobError
 * rebuilds from an error document the job that failed to delete.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// A scan job with its SQL statements, temp tables, per-category SQL counts, status and timing.
    /// Two jobs are equal when their JobIDs match. Update through IUpdate merges another job in
    /// with Assign.
    /// </summary>
    public class ScanJob : CommonScanJob,IUpdate<ScanJob>
    {
        /// <summary>
        /// XML element and attribute names shared by toXML, FillfromXML, loadSQLs and
        /// LoadTempTables. A rename here changes both the output and what is recognised on input.
        /// </summary>
        const string C_Job_ElimatedSQL = "EliSQL";
        const string C_SQLs_Node = "SQLs";
        const string C_SQL_Node = "SQL";
        const string C_Job_FromSQLID = "FromSQLID";
        const string C_Job_Comment = "Remark";

        /// <summary>
        /// Names for the file and temp-table parts of the job document. C_Job_TempTable and
        /// C_Job_TempTableErrMsg are matched only inside the TempTableList subtree, in
        /// LoadTempTables.
        /// </summary>
        const string C_Job_Filename = "Filename";
        const string C_Job_TempTable = "TempTable";
        const string C_Job_TempTableList = "TempTableList";
        const string C_Job_Dependency = "Dependency";
        const string C_Job_HasTempTable = "HasTempTable";
        const string C_Job_TempTableErrMsg = "ErrMsg";
        const string C_Job_Status = "Status";

        /// <summary>
        /// FillfromXML compares the HasTempTable element text with C_TURE, case-sensitively, so
        /// "true" in lower case leaves the flag false.
        /// </summary>
        const string C_TURE = "True";
        const string C_FALSE = "False";

        private string FConnectionProfileDisplay;
        /// <summary>
        /// Statements of the job. loadSQLs keeps one entry per SQLID, and toXML writes them in list
        /// order.
        /// </summary>
        List<TSQL> FSQLs;
        List<TTempTable> FTempTableList;
        private string FGroupID;
        private string FFilename;
        /// <summary>
        /// Explicit temp-table flag. It is only one of the two inputs to HasTempTable, which also
        /// looks at FTempTableList.
        /// </summary>
        bool FHasTempTable;
        /// <summary>
        /// -1 means no progress has been reported. Assign relies on that value to keep the current
        /// progress.
        /// </summary>
        int FProgress;
        TScanStatus FStatus;
        TScanStatusSubType FStatusSubType;
        /// <summary>
        /// The four SQL counts start at -1 and are filled from the Job element's NoPlan, Prob,
        /// Complex and Simple attributes.
        /// </summary>
        int FInvalidSqlNum;
        int FProblemSqlNum;
        int FComplexSqlNum;
        int FSimpleSqlNum;
        DateTime FStartScanTime;
        TimeSpan FDurationScanTime;
        string FComments;
        string FErrorMessage;
        string FTempTableErrMsg;
        /// <summary>
        /// -1 means no execution time is known. Assign only copies a value other than -1.
        /// </summary>
        long FCommandTime;
        bool FSkipDeleteError;

        #region Property

 

        /// <summary>
        /// File the job's SQL came from. It is read from and written to the Filename element, and
        /// Assign copies it only when the source value is not null or empty.
        /// </summary>
        public string Filename
        {
            get
            {
                return FFilename;
            }
            set
            {
                FFilename = value;
            }
        }

        /// <summary>
        /// Progress in percent. If the value is -1, no progress is made.
        /// </summary>
        public int Progress
        {
            get
            {
                return FProgress;
            }
            set
            {
                FProgress = value;
            }
        }

        /// <summary>
        /// Job status.
        /// </summary>
        public TScanStatus Status
        {
            get
            {
                return FStatus;
            }
            set
            {
                FStatus = value;
            }
        }
 
        /// <summary>
        /// Job SubStatus.
        /// </summary>
        public TScanStatusSubType StatusSubType
        {
            get
            {
                return FStatusSubType;
            }
            set
            {
                FStatusSubType = value;
            }
        }


        /// <summary>
        /// Number of Invalid SQL not suitable for processing.
        /// </summary>
        public int InvalidSqlNum
        {
            get
            {
                return FInvalidSqlNum;
            }
            set
            {
                FInvalidSqlNum = value;
            }
        }

        /// <summary>
        /// Number of Problem SQL - containing DDL in file or similar issues\
        /// </summary>
        public int ProblemSqlNum
        {
            get
            {
                return FProblemSqlNum;
            }
            set
            {
                FProblemSqlNum = value;
            }
        }

        /// <summary>
        /// Number of SQL containing subquery parts.
        /// </summary>
        public int ComplexSqlNum
        {
            get
            {
                return FComplexSqlNum;
            }
            set
            {
                FComplexSqlNum = value;
            }
        }

        /// <summary>
        /// Number of simple statements without sub query parts
        /// </summary>
        public int SimpleSqlNum
        {
            get
            {
                return FSimpleSqlNum;
            }
            set
            {
                FSimpleSqlNum = value;
            }
        }

        /// <summary>
        /// Number of total SQLs parsed
        /// </summary>
        public int TotalSQLNum
        {
            get
            {
                // Plain sum of the four counts, with no check for their -1 defaults. A freshly
                // built job therefore reports -4, and a job with only Simple=10 parsed reports 10
                // + (-1) * 3 = 7.
                return SimpleSqlNum + ComplexSqlNum + ProblemSqlNum + InvalidSqlNum;
            }
        }

        /// <summary>
        /// Start time of getting execution plan.
        /// </summary>
        public DateTime StartScanTime
        {
            get
            {
                // When TCommon.IsDelphiMinDateTime accepts the stored value, it is stored back as
                // DateTime.MinValue. Later MinValue comparisons, such as the one in Assign, then
                // treat it as unset.
                if (TCommon.IsDelphiMinDateTime(FStartScanTime))
                    FStartScanTime = DateTime.MinValue;

                return FStartScanTime;
            }
            set
            {
                FStartScanTime = value;
            }
        }


        /// <summary>
        /// Execution plan duration.
        /// </summary>
        public TimeSpan DurationScanTime
        {
            get
            {
                return FDurationScanTime;
            }
            set
            {
                FDurationScanTime = value;
            }
        }
        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            get
            {
                return FComments;
            }
            set
            {
                FComments = value;
            }
        }
        /// <summary>
        /// Job Group ID
        /// </summary>
        public string GroupID
        {
            get
            {
                return FGroupID;
            }

            set
            {
                FGroupID = value;
            }
        }
        /// <summary>
        /// Error Message.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return FErrorMessage;
            }
            set
            {
                FErrorMessage = value;
            }
        }
        /// <summary>
        /// SQLs.
        /// </summary>
        public List<TSQL> SQLs
        {
            get
            {
                return FSQLs;
            }

            set
            {
                FSQLs = value;
            }
        }
        /// <summary>
        /// TempTableList
        /// </summary>
        public List<TTempTable> TempTableList
        {
            get
            {
                return FTempTableList;
            }

            set
            {
                FTempTableList = value;
            }
        }
        /// <summary>
        /// Determine whether the job has TempTable
        /// </summary>
        public bool HasTempTable
        {
            get
            {
                // True when the flag was set, for example from a HasTempTable element, or when at
                // least one temp table is loaded. Setting the property to false does not make it
                // return false while TempTableList has entries.
                if (FHasTempTable || (FTempTableList != null && FTempTableList.Count > 0)) return true;
                else return false;
            }
            set
            {
                FHasTempTable = value;
            }
        }
        /// <summary>
        /// Get the TempTable Error Message
        /// </summary>
        public string TempTableErrMsg
        {
            get
            {
                // Read-only from outside. It is set by LoadTempTables from an ErrMsg element, or
                // by Assign from another job's non-empty message.
                return FTempTableErrMsg;
            }
        }
        /// <summary>
        /// Get or Set the Execution Time of job
        /// </summary>
        public long CommandTime
        {
            get
            {
                return FCommandTime;
            }
            set
            {
                FCommandTime = value;
            }
        }
        /// <summary>
        /// Profile Display Name
        /// </summary>
        public string ConnectionProfileDisplay
        {
            get
            {
                return FConnectionProfileDisplay;
            }
            set
            {
                FConnectionProfileDisplay = value;
            }
        }

        /// <summary>
        /// When there are delete directory error .SkipDeleteError will be true.
        /// </summary>
        public bool SkipDeleteError
        {
            get
            {
                // Only stored here. Nothing in this class reads it, and neither toXML nor Assign
                // carries it.
                return FSkipDeleteError;
            }
            set
            {
                FSkipDeleteError = value;
            }
        }

        /// <summary>
        /// Where the job's SQL is: the path of its file, or the schema of its object.
        /// </summary>
        public string Location
        {
            get
            {
                // Returns the base class's PathORSchema as it is, so it is null until a path or
                // schema has been set or parsed.
                return PathORSchema;
            }
        }

        #endregion

        #region Construct & Destruct


        /// <summary>
        /// Sets every sentinel that the rest of the class checks. The counters, size, progress,
        /// eliminated count and command time get -1, the enums get NOTAssigned, and most strings
        /// get null. Comments gets "", so toXML always writes a Remark element for a new job. The
        /// SQL and temp-table lists are created empty, so loaders and toXML can use them without a
        /// null check.
        /// </summary>
        public ScanJob() : base()
        {
            // Init runs before the assignments below, so any field it sets that is also listed
            // here takes the value set here.
            this.Init();

            FSQLs = new List<TSQL>();
            FName = null;
            FGroupID = null;

            // The job ID comes from getCurrID at construction. FillfromXML replaces it when the
            // document has an ID element, and Assign always replaces it.
            FJobID = getCurrID();
            FJobType = TCommonScanJobType.ScanJobType_NOTAssigned;
            FJobSubType = TCommonScanJobSubType.ScanJobSubType_NOTAssigned;
            FEliminSQL = -1;
            FProgress = -1;
            FStatus = TScanStatus.Job_NOTAssigned;
            FStatusSubType = TScanStatusSubType.NOTAssigned;
            FInvalidSqlNum = -1;
            FProblemSqlNum = -1;
            FComplexSqlNum = -1;
            FSimpleSqlNum = -1;
            FJobSize = -1;

            FStartScanTime = DateTime.MinValue;
            FDurationScanTime = TimeSpan.Zero;
            FComments = "";

            FSchemaOrPath = null;
            FParsingSchema = null;

            FErrorMessage = null;
            FFilename = null;
            FTempTableList = new List<TTempTable>();
            FHasTempTable = false;
            FTempTableErrMsg = String.Empty;

            FConnectionProfile = null;
            FCommandTime = -1;

        }

        /// <summary>
        /// Builds a default job and then overlays whatever the XML supplies. Any element the
        /// document leaves out keeps the constructor's sentinel.
        /// </summary>
        public ScanJob(string aXML): this()
        {
            FillfromXML(aXML);
        }

        #endregion



        /// <summary>
        /// Reads every SQL element in the given fragment into FSQLs, merging by SQLID. An SQL
        /// element whose SQLID matches an existing entry refills that entry with FillDataFromXML
        /// instead of adding a second one. If a fragment holds two SQL elements with the same
        /// SQLID, the later one is merged into the first.
        /// </summary>
        private void loadSQLs(string aXML)
        {
            XmlReader reader = XmlReader.Create(new StringReader(aXML));

            do
            {
                // MoveToContent runs before each test so the reader is on an element and not on
                // whitespace or a declaration. The do/while form also tests the very first node
                // before Read is called.
                reader.MoveToContent();
                if (reader.NodeType == XmlNodeType.Element && reader.Name == C_SQL_Node)
                {
                    string s = TXMLOperator.readNodeTreeString(reader);

                    TSQL lSQL = new TSQL(s);

                    // Linear search for each new statement, so loading n statements costs on the
                    // order of n squared comparisons.
                    foreach (TSQL tmpSQL in FSQLs)
                    {
                        if (tmpSQL.SQLID == lSQL.SQLID)
                        {
                            tmpSQL.FillDataFromXML(s);
                            // Setting lSQL to null marks the statement as merged, which stops the
                            // Add below.
                            lSQL = null;
                            break;
                        }
                    }
                    if (lSQL != null) FSQLs.Add(lSQL);

                }

            } while (reader.Read());
        }

        

        #region TempTables

        /// <summary>
        /// Appends the temp tables found in the fragment to FTempTableList and takes the error
        /// message from an ErrMsg element. FillfromXML clears the list before calling this, so a
        /// job document replaces the list and does not add to it.
        /// </summary>
        private void LoadTempTables(string aXml)
        {
            XmlReader reader = XmlReader.Create(new StringReader(aXml));

            do
            {
                reader.MoveToContent();
                if(reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == C_Job_TempTable)
                    {
                        TTempTable lTable = new TTempTable(TXMLOperator.readNodeTreeString(reader));
                        FTempTableList.Add(lTable);
                    }
                    if (reader.Name == C_Job_TempTableErrMsg)
                    {
                        // When several ErrMsg elements appear, the last one read wins.
                        FTempTableErrMsg = TXMLOperator.readNodeValue(reader);
                    }
                }
            } while (reader.Read());
        }

        #endregion


        #region Interface ICommonScan

        /// <summary>
        /// Writes the job as a Job element. The type, subtype and eliminated-SQL count are
        /// attributes, and the other members are child elements. Each member is written only when
        /// it differs from its unset value: null, -1, NOTAssigned, None or DateTime.MinValue. Text
        /// values are HTML-encoded and then wrapped in CDATA. The SQL counts, progress, scan start
        /// and duration, group and HasTempTable are not written.
        /// </summary>
        public override string toXML()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings);

            w.WriteStartDocument();
            w.WriteStartElement("Job");
            // The type and subtype are written only when assigned, and FillfromXML reads them back
            // from the same attribute names.
            if (FJobType != TCommonScanJobType.ScanJobType_NOTAssigned)
            {
                w.WriteAttributeString("JobType", CommonScanJobTypetoString(FJobType));
            }

            if (FJobSubType != TCommonScanJobSubType.ScanJobSubType_NOTAssigned)
            {
                w.WriteAttributeString("SubType", CommonScabJobSubTypetoString(FJobSubType));
            }

            if (FEliminSQL != -1)
            {
                w.WriteAttributeString(C_Job_ElimatedSQL, FEliminSQL.ToString());
            }

            // Unlike the other -1 sentinels, any non-negative ID is written, including 0.
            if (FJobID >= 0)
            {
                w.WriteStartElement("ID");
                w.WriteCData(TXMLOperator.HtmlEncode(FJobID.ToString()));
                w.WriteEndElement();
            }
            if (FName != null)
            {
                w.WriteStartElement("Name");
                w.WriteCData(TXMLOperator.HtmlEncode(FName.ToString()));
                w.WriteEndElement();
            }

            if (FSchemaOrPath != null)
            {
                w.WriteStartElement("SchemaOrPath");
                w.WriteCData(TXMLOperator.HtmlEncode(FSchemaOrPath.ToString()));
                w.WriteEndElement();
            }

            if (FParsingSchema != null)
            {
                w.WriteStartElement("ParsingSchema");
                w.WriteCData(TXMLOperator.HtmlEncode(FParsingSchema.ToString()));
                w.WriteEndElement();
            }

            if (FConnectionProfile != null)
            {
                w.WriteStartElement("ConnectionProfile");
                w.WriteCData(TXMLOperator.HtmlEncode(FConnectionProfile.ToString()));
                w.WriteEndElement();
            }


            // Status is compared with None here, not with the constructor's Job_NOTAssigned, so a
            // new job still writes a Status element.
            if (FStatus != TScanStatus.None)
            {
                w.WriteStartElement(C_Job_Status);
                w.WriteCData(TXMLOperator.HtmlEncode(FStatus.ToString()));
                w.WriteEndElement();
            }

            if (FPasingDatabase != null)
            {
                w.WriteStartElement("ParsingDatabase");
                w.WriteCData(TXMLOperator.HtmlEncode(FPasingDatabase.ToString()));
                w.WriteEndElement();
            }

            if (FTelsanixPARepo_InstanceName != null)
            {
                w.WriteStartElement("InstanceName");
                w.WriteCData(TXMLOperator.HtmlEncode(FTelsanixPARepo_InstanceName.ToString()));
                w.WriteEndElement();
            }
            if (FTelsanixPARepo_ServerName != null)
            {
                w.WriteStartElement("ServerName");
                w.WriteCData(TXMLOperator.HtmlEncode(FTelsanixPARepo_ServerName.ToString()));
                w.WriteEndElement();
            }
            if (FTelsanixPARepo_ProgramName != null)
            {
                w.WriteStartElement("ProgramName");
                w.WriteCData(TXMLOperator.HtmlEncode(FTelsanixPARepo_ProgramName.ToString()));
                w.WriteEndElement();
            }
            if (FTelsanixPARepo_OSUserName != null)
            {
                w.WriteStartElement("OSUserName");
                w.WriteCData(TXMLOperator.HtmlEncode(FTelsanixPARepo_OSUserName.ToString()));
                w.WriteEndElement();
            }
            // The repository start and end times are omitted while they equal DateTime.MinValue,
            // and TCommon.DateTimeToStrWithConversion formats them otherwise. FillfromXML parses
            // them back with the matching StrToDateTimeWithConversion.
            if (FTelsanixPARepo_StartTime != DateTime.MinValue)
            {
                w.WriteStartElement("StartTime");
                w.WriteCData(TXMLOperator.HtmlEncode(TCommon.DateTimeToStrWithConversion(FTelsanixPARepo_StartTime)));
                w.WriteEndElement();
            }
            if (FTelsanixPARepo_EndTime != DateTime.MinValue)
            {
                w.WriteStartElement("EndTime");
                w.WriteCData(TXMLOperator.HtmlEncode(TCommon.DateTimeToStrWithConversion(FTelsanixPARepo_EndTime)));
                w.WriteEndElement();
            }
            if (FComments != null)
            {
                w.WriteStartElement(C_Job_Comment);
                w.WriteCData(TXMLOperator.HtmlEncode(FComments));
                w.WriteEndElement();
            }

            // The SQLs wrapper is left out when the list is empty. Each statement's own XML is
            // inserted raw, so it must already be well-formed markup.
            if (FSQLs != null && FSQLs.Count > 0)
            {
                w.WriteStartElement(C_SQLs_Node);
                    foreach (TSQL lsql in FSQLs)
                {
                    w.WriteRaw(lsql.toXML());
                }
                w.WriteEndElement();
            }

            if (FFilename != null)
            {
                w.WriteStartElement(C_Job_Filename);
                w.WriteCData(TXMLOperator.HtmlEncode(FFilename.ToString()));
                w.WriteEndElement();
            }

            // The constructor always creates this list, so a TempTableList element is written even
            // when no temp tables exist. FillfromXML then reads it back as an empty list.
            if (FTempTableList != null)
            {
                w.WriteStartElement(C_Job_TempTableList);
                foreach (TTempTable lTable in FTempTableList)
                {
                    w.WriteRaw(lTable.ToXML());
                }
                w.WriteEndElement();
            }
            

            w.WriteEndDocument();
            // Closing the writer flushes pending output into sb. The string would be incomplete if
            // it were read before this.
            w.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Scans every element of aXML in document order and stores the ones it recognises,
        /// ignoring the rest. Where an element name repeats, the last one read wins. Int32.TryParse
        /// writes 0 into its target when the text is not a number. A malformed count, size, ID or
        /// percent therefore turns a -1 sentinel into 0, and Assign will copy that 0.
        /// </summary>
        public override void FillfromXML(string aXML)
        {
          
            XmlReader reader;
            String tmpS;
            bool bFirst = false;
            reader = XmlReader.Create(new StringReader(aXML));

            do
            {
                reader.MoveToContent();


                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "Job")
                    {
                        // bFirst records that the Job element has been seen. A Status element is
                        // only handled after it, so a Status appearing before the Job element is
                        // ignored.
                        bFirst = true;
                        tmpS = reader.GetAttribute("JobType");
                        if (tmpS != null)
                        {
                            try
                            {
                                // An unknown JobType name falls back to NOTAssigned. The SubType
                                // parse below is case-insensitive and does not catch failures, so
                                // an unknown subtype name throws ArgumentException.
                                FJobType = (TCommonScanJobType)Enum.Parse(typeof(TCommonScanJobType), tmpS);
                            }
                            catch (System.Exception)
                            {
                                FJobType = TCommonScanJobType.ScanJobType_NOTAssigned;
                            }
                        }

                        tmpS = reader.GetAttribute("SubType");
                        if (tmpS != null)
                        {
                            FJobSubType = (TCommonScanJobSubType)Enum.Parse(typeof(TCommonScanJobSubType), tmpS, true);
                        }

                        tmpS = reader.GetAttribute(C_Job_ElimatedSQL);
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FEliminSQL);
                        }

                        tmpS = reader.GetAttribute("NoPlan");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FInvalidSqlNum);
                        }

                        tmpS = reader.GetAttribute("Prob");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FProblemSqlNum);
                        }

                        tmpS = reader.GetAttribute("Complex");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FComplexSqlNum);
                        }
                        tmpS = reader.GetAttribute("Simple");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FSimpleSqlNum);
                        }

                        tmpS = reader.GetAttribute("Start");
                        // An empty Start attribute is skipped as well as a missing one, which
                        // keeps StartScanTime at its current value.
                        if (!String.IsNullOrEmpty(tmpS))
                        {
                            FStartScanTime = TCommon.StrToDateTimeWithConversion(tmpS);
                        }

                        tmpS = reader.GetAttribute("Duration");
                        double tmpDouble = 0;
                        if (tmpS != null)
                        {
                            // Duration is read as a number of days, with negative values clamped
                            // to 0. For example, "0.5" becomes TimeSpan.FromDays(0.5), which is 12
                            // hours, and "-2" becomes TimeSpan.Zero.
                            tmpDouble = TCommon.TryParseDoubleWithConversion(tmpS);
                            if (tmpDouble < 0)
                            {
                                tmpDouble = 0;
                            }

                            FDurationScanTime = TimeSpan.FromDays(tmpDouble);
                        }

                        tmpS = reader.GetAttribute("Size");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FJobSize);
                        }
                    }

                    else if (reader.Name == "Message")
                    {
                        // A Message element carries progress in TotalPercentage and a status name
                        // as its text. Text that does not name a TScanStatus member sets Job_Blank
                        // instead of throwing.
                        tmpS = reader.GetAttribute("TotalPercentage");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FProgress);
                        }
                        tmpS = TXMLOperator.readNodeValue(reader);
                        try
                        {
                            FStatus = (TScanStatus)Enum.Parse(typeof(TScanStatus), tmpS);
                        }
                        catch (Exception)
                        {
                            FStatus = TScanStatus.Job_Blank;
                        }
                    }

                    else if (reader.Name == "ID")
                    {
                        Int32.TryParse(TXMLOperator.readNodeValue(reader), out FJobID);
                    }
                    else if (reader.Name == C_Job_Comment)
                    {
                        FComments = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "Name")
                    {
                        FName = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "ConnectionProfile")
                    {
                        FConnectionProfile = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "SchemaOrPath")
                    {
                        FSchemaOrPath = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "ParsingSchema")
                    {
                        FParsingSchema = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "ParsingDatabase")
                    {
                        FPasingDatabase = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "DatabaseName")
                    {
                        FDatabaseName = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == C_Job_Status && bFirst == true)
                    {
                        

                        // The Type attribute is prefixed with "Job_" before parsing. Type="Error"
                        // gives Job_Error, and a missing or empty Type gives Job_Blank. A Type
                        // with no matching "Job_" member makes Enum.Parse throw ArgumentException,
                        // which is not caught here.
                        tmpS = reader.GetAttribute("Type");

                        if (String.IsNullOrEmpty(tmpS)) FStatus = TScanStatus.Job_Blank;
                        else
                        {


                            FStatus = (TScanStatus)Enum.Parse(typeof(TScanStatus), "Job_" + tmpS);
                            if(FStatus == TScanStatus.Job_Error) 
                            {
                                // If the type is Error. We should get the subType.When job status is error,we use the substatus to update status.
                                tmpS = reader.GetAttribute("SubType");
                                if (tmpS != "" && tmpS != null)
                                {
                                    // The SubType must name a TScanStatusSubType member. Its name
                                    // is then prefixed with "Job_" and parsed as a TScanStatus, so
                                    // for an error, Type="Error" with SubType="X" ends as Job_X.
                                    // Both enums therefore need matching member names.
                                    FStatus = (TScanStatus)Enum.Parse(typeof(TScanStatus), "Job_" + (TScanStatusSubType)Enum.Parse(typeof(TScanStatusSubType), tmpS));
                                }
                               
                            }
                        }

                        tmpS = reader.GetAttribute("Percent");
                        if (tmpS != null)
                        {
                            Int32.TryParse(tmpS, out FProgress);
                        }

                        // The subtype is stored for every status type, not only for errors. As
                        // with the status, an unknown name throws.
                        tmpS = reader.GetAttribute("SubType");
                        if (tmpS != "" && tmpS != null)
                        {
                            FStatusSubType = (TScanStatusSubType)Enum.Parse(typeof(TScanStatusSubType), tmpS);
                        }

                        // The Status element's text becomes the job's error message, even when the
                        // status is not an error.
                        FErrorMessage = TXMLOperator.readNodeValue(reader);
                    }

                    else if (reader.Name == C_Job_Filename)
                    {
                        FFilename = TXMLOperator.readNodeValue(reader);
                    }
                    
                    else if (reader.Name == C_Job_TempTableList)
                    {
                        // The list is cleared first so that loading a document replaces the temp
                        // tables. SQLs are not cleared, so loadSQLs merges into the statements
                        // already held.
                        FTempTableList.Clear();
                        LoadTempTables(TXMLOperator.readNodeTreeString(reader));
                    }
                  
                    else if (reader.Name == C_SQLs_Node)
                    {
                        loadSQLs(TXMLOperator.readNodeTreeString(reader));
                    }

                    else if (reader.Name == C_Job_HasTempTable)
                    {
                        string tmp = TXMLOperator.readNodeValue(reader);
                        // Only the exact text matched by C_TURE sets the flag. Any other text
                        // leaves the current value, so a document cannot clear it.
                        if (tmp == C_TURE)
                        {
                            FHasTempTable = true;
                        }
                    }
                    else if (reader.Name == "PADatabase")
                    {
                        FTelsanixPARepo_PADatabase = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "InstanceName")
                    {
                        FTelsanixPARepo_InstanceName = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "ServerName")
                    {
                        FTelsanixPARepo_ServerName = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "OSUserName")
                    {
                        FTelsanixPARepo_OSUserName = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "ProgramName")
                    {
                        FTelsanixPARepo_ProgramName = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "StartTime")
                    {
                        tmpS = TXMLOperator.readNodeValue(reader);
                        if (!String.IsNullOrEmpty(tmpS))
                        {
                            FTelsanixPARepo_StartTime = TCommon.StrToDateTimeWithConversion(tmpS);
                        }
                    }
                    else if (reader.Name == "EndTime")
                    {
                        tmpS = TXMLOperator.readNodeValue(reader);
                        if (!String.IsNullOrEmpty(tmpS))
                        {
                            FTelsanixPARepo_EndTime = TCommon.StrToDateTimeWithConversion(tmpS);
                        }
                    }
                    else if (reader.Name == "Statistic")
                    {
                        FTelsanixPARepo_Statistic = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name == "RowCount")
                    {
                        // Convert.ToInt32 returns 0 for null and throws FormatException for
                        // non-numeric text. Unlike the TryParse fields, a bad RowCount makes the
                        // whole load fail.
                        FTelsanixPARepo_RowCount = Convert.ToInt32(TXMLOperator.readNodeValue(reader));
                    }
                    else if (reader.Name == "ConnectionProfileForPA")
                    {
                        FTelsanixPARepo_ConnectionProfileForPA = TXMLOperator.readNodeValue(reader);
                    }
                }
            } while (reader.Read());
        }

     
        /// <summary>
        /// Copies the identity, type, group, start time, status, profile, parsing target, comments
        /// and command time into a new job. The new job's SQL and temp-table lists are the empty
        /// ones from the constructor. Counts, progress, file name and error text keep their
        /// sentinels.
        /// </summary>
        public ScanJob CloneWithoutSqls()
        {
            return new ScanJob()
            {
                JobID = this.JobID,
                JobType = this.JobType,
                JobSubType = this.JobSubType,
                Name = this.Name,
                GroupID = this.GroupID,
                StartScanTime = this.StartScanTime,
                Status = this.Status,
                ConnectionProfile = this.ConnectionProfile,
                ParsingDatabase = this.ParsingDatabase,
                ParsingSchema = this.ParsingSchema,
                Comments = this.Comments,
                CommandTime = this.CommandTime
            };
        }

        /// <summary>
        /// Builds a ScanJob from any base-class job, copying the base members including the
        /// repository fields. Members that exist only on ScanJob, such as status, progress, counts
        /// and SQLs, keep the constructor defaults.
        /// </summary>
        public static ScanJob Clone(CommonScanJob commonScanJob)
        {
            return new ScanJob()
            {
                JobID = commonScanJob.JobID,
                Name = commonScanJob.Name,
                JobType = commonScanJob.JobType,
                JobSubType = commonScanJob.JobSubType,
                JobSize = commonScanJob.JobSize,
                PathORSchema = commonScanJob.PathORSchema,
                DatabaseName = commonScanJob.DatabaseName,
                ConnectionProfile = commonScanJob.ConnectionProfile,
                ParsingSchema = commonScanJob.ParsingSchema,
                ParsingDatabase = commonScanJob.ParsingDatabase,

                TelsanixPARepo_InstanceName = commonScanJob.TelsanixPARepo_InstanceName,
                TelsanixPARepo_OSUserName = commonScanJob.TelsanixPARepo_OSUserName,
                TelsanixPARepo_ServerName = commonScanJob.TelsanixPARepo_ServerName,
                TelsanixPARepo_ProgramName = commonScanJob.TelsanixPARepo_ProgramName,
                TelsanixPARepo_StartTime = commonScanJob.TelsanixPARepo_StartTime,
                TelsanixPARepo_EndTime = commonScanJob.TelsanixPARepo_EndTime,
                TelsanixPARepo_Statistic = commonScanJob.TelsanixPARepo_Statistic,
                TelsanixPARepo_RowCount = commonScanJob.TelsanixPARepo_RowCount,
                TelsanixPARepo_PADatabase = commonScanJob.TelsanixPARepo_PADatabase,
                TelsanixPARepo_ConnectionProfileForPA = commonScanJob.TelsanixPARepo_ConnectionProfileForPA
            };
        }

        /// <summary>
        /// Merges aJob into this job field by field. A value is copied only when it differs from
        /// its unset form: null or empty for strings, -1 for numbers, NOTAssigned for enums,
        /// DateTime.MinValue and TimeSpan.Zero for times. For example, a source with Progress = -1
        /// keeps this job's progress, while Progress = 40 replaces it. JobID is always copied.
        /// SQLs, TempTableList, HasTempTable and SkipDeleteError are never copied.
        /// </summary>
        public void Assign(ScanJob aJob)
        {
            JobID = aJob.JobID;
            if (!String.IsNullOrEmpty(aJob.Name)) Name = aJob.Name;
            if (aJob.JobType != TCommonScanJobType.ScanJobType_NOTAssigned) JobType = aJob.JobType;
            if (aJob.JobSubType != TCommonScanJobSubType.ScanJobSubType_NOTAssigned) JobSubType = aJob.JobSubType;
            if (aJob.JobSize != -1) JobSize = aJob.JobSize;
            if (!String.IsNullOrEmpty(aJob.PathORSchema)) PathORSchema = aJob.PathORSchema;
            if (!String.IsNullOrEmpty(aJob.DatabaseName)) DatabaseName = aJob.DatabaseName;
            if (!String.IsNullOrEmpty(aJob.ConnectionProfile)) ConnectionProfile = aJob.ConnectionProfile;
            if (!String.IsNullOrEmpty(aJob.ConnectionProfileDisplay)) this.ConnectionProfileDisplay = aJob.ConnectionProfileDisplay;
            if (!String.IsNullOrEmpty(aJob.ParsingSchema)) ParsingSchema = aJob.ParsingSchema;
            if (!String.IsNullOrEmpty(aJob.ParsingDatabase)) ParsingDatabase = aJob.ParsingDatabase;
            if (!String.IsNullOrEmpty(aJob.Filename)) Filename = aJob.Filename;
            if (!String.IsNullOrEmpty(aJob.GroupID)) this.GroupID = aJob.GroupID;
            if (!String.IsNullOrEmpty(aJob.FromSQLText)) FromSQLText = aJob.FromSQLText;
            if (aJob.Progress != -1) Progress = aJob.Progress;
            if (aJob.Status != TScanStatus.Job_NOTAssigned) Status = aJob.Status;
            if (aJob.StatusSubType != TScanStatusSubType.NOTAssigned) StatusSubType = aJob.StatusSubType;
            if (aJob.EliminSQL != -1) EliminSQL = aJob.EliminSQL;
            // The source's StartScanTime getter has already turned IsDelphiMinDateTime values into
            // DateTime.MinValue, so those values count as unset here.
            if (aJob.StartScanTime != DateTime.MinValue) StartScanTime = aJob.StartScanTime;
            if (aJob.DurationScanTime != TimeSpan.Zero) DurationScanTime = aJob.DurationScanTime;
            if (!String.IsNullOrEmpty(aJob.ErrorMessage)) ErrorMessage = aJob.ErrorMessage;
            if (!String.IsNullOrEmpty(aJob.Comments)) Comments = aJob.Comments;
            if (!String.IsNullOrEmpty(aJob.TempTableErrMsg)) FTempTableErrMsg = aJob.TempTableErrMsg;
            if (aJob.CommandTime != -1) CommandTime = aJob.CommandTime;


            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_InstanceName)) TelsanixPARepo_InstanceName = aJob.TelsanixPARepo_InstanceName;
            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_OSUserName)) TelsanixPARepo_OSUserName = aJob.TelsanixPARepo_OSUserName;
            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_ServerName)) TelsanixPARepo_ServerName = aJob.TelsanixPARepo_ServerName;
            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_ProgramName)) TelsanixPARepo_ProgramName = aJob.TelsanixPARepo_ProgramName;
            if (aJob.TelsanixPARepo_StartTime != DateTime.MinValue) TelsanixPARepo_StartTime = aJob.TelsanixPARepo_StartTime;
            if (aJob.TelsanixPARepo_EndTime != DateTime.MinValue) TelsanixPARepo_EndTime = aJob.TelsanixPARepo_EndTime;
            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_Statistic)) TelsanixPARepo_Statistic = aJob.TelsanixPARepo_Statistic;
            if (aJob.TelsanixPARepo_RowCount != -1) TelsanixPARepo_RowCount = aJob.TelsanixPARepo_RowCount;
            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_PADatabase)) TelsanixPARepo_PADatabase = aJob.TelsanixPARepo_PADatabase;
            if (!String.IsNullOrEmpty(aJob.TelsanixPARepo_ConnectionProfileForPA)) TelsanixPARepo_ConnectionProfileForPA = aJob.TelsanixPARepo_ConnectionProfileForPA;

            if (aJob.SimpleSqlNum !=-1) SimpleSqlNum = aJob.SimpleSqlNum;
            if (aJob.ComplexSqlNum != -1) ComplexSqlNum = aJob.ComplexSqlNum;
            if (aJob.ProblemSqlNum != -1) ProblemSqlNum = aJob.ProblemSqlNum;
            if (aJob.InvalidSqlNum != -1) InvalidSqlNum = aJob.InvalidSqlNum;
            

        }

        /// <summary>
        /// Returns null for null, and the same instance when the object is already a ScanJob, with
        /// no copy made. Any other CommonScanJob is converted with Clone, which leaves out its
        /// SQLs. Any other type throws ArgumentException.
        /// </summary>
        public static ScanJob Parse(object aObjectJob)
        {
            ScanJob ret = null;

            if (aObjectJob != null)
            {
                if (aObjectJob is ScanJob)
                {
                    ret = aObjectJob as ScanJob;
                }
                else if (aObjectJob is CommonScanJob)
                {
                    CommonScanJob lCommonScanJob = aObjectJob as CommonScanJob;

                    ret = ScanJob.Clone(lCommonScanJob);
                }
                else
                {
                    throw new ArgumentException("aObjectJob is not an Quest.Tuning.SQLSvr.Common.CommonScanJob or Quest.Tuning.SQLSvr.Scanner.ScanJob");
                }
            }

            return ret;
        }

        /// <summary>
        /// Equality uses only JobID, so two jobs with different SQLs or status but the same ID
        /// compare equal. An object of any other type is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj is ScanJob)
            {
                ScanJob job = obj as ScanJob;
                if (job != null && job.JobID == this.JobID) 
                    ret = true;
            }

            return ret;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// For example: "ScanJob[g1: 5] Type=... Status=... SQLs=3", where the type, subtype and
        /// status show their enum names. It reads SQLs.Count, so SQLs must not be null.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}[{1}: {2}] Type={3}.{4} Status={5} SQLs={6}",
                GetType().Name, GroupID, JobID, JobType, JobSubType, Status, SQLs.Count);
        }


        #region IUpdate<ScanJob> 成员

        /// <summary>
        /// Merges t into this job with the sentinel-skipping rules of Assign.
        /// </summary>
        public void Update(ScanJob t)
        {
            Assign(t);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Error returned when deleting scan jobs fails. It holds the job that could not be deleted,
    /// rebuilt from the error XML, together with the groups of jobs that were and were not deleted.
    /// </summary>
    public class TScanDeleteJobError : TCOMError
    {
        ScanJob FJobFailedtoDelete;
        Group FJobsDeleted;
        Group FJobsNotDeleted;

        public TScanDeleteJobError()
        {
            FJobFailedtoDelete = null;
            FJobsDeleted = null;
            FJobsNotDeleted = null;
        }

        /// <summary>
        /// Read-only, and set only by loadXML when the document contains an Error element.
        /// </summary>
        public ScanJob JobFailedtoDelete
        {
            get
            {
                return FJobFailedtoDelete;
            }
        }

        public Group JobsDeleted
        {
            get
            {
                return FJobsDeleted;
            }
            set
            {
                FJobsDeleted = value;
            }
        }

        public Group JobsNotDeleted
        {
            get
            {
                return FJobsNotDeleted;
            }
            set
            {
                FJobsNotDeleted = value;
            }
        }

        /// <summary>
        /// Returns true only when base.loadXML accepts the document and the document contains an
        /// Error element. On the first such element, the whole document, not just the Error
        /// subtree, is parsed into a new ScanJob through the XML constructor, and the scan stops.
        /// Without an Error element it returns false and JobFailedtoDelete keeps its previous
        /// value.
        /// </summary>
        public bool loadXML(string aXML)
        {
            XmlReader reader;
            bool ret = false;

            if (base.loadXML(aXML))
            {
                reader = XmlReader.Create(new StringReader(aXML));

                reader.MoveToContent();

                do
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "Error")
                        {
                            ret = true;
                        }
                        if (ret)
                        {
                            FJobFailedtoDelete = new ScanJob(aXML);
                            break;
                        }
                    }
                } while (reader.Read());
            }

            return ret;
        }
    }
}
