// Stand-in for the native scan engine QTScanLib.dll (not available here): the engine's entry. It answers the XML
// commands of TScannerController (<Command Name=".." Type="MSSQL">payload</Command>) with XML replies: data documents,
// <Progress/>, errors as <Error><ErrMsg>..</ErrMsg></Error>, and last one <Complete/>. It speaks XML only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace QTScanLib
{
    public partial class ScanEngine
    {
        /// <summary>Classifies the statements; a server-backed classifier replaces it with the database issue.</summary>
        public SqlClassifier Classifier = new SqlClassifier();

        /// <summary>Runs one command on the calling thread, calling aReply once per reply; the last reply is &lt;Complete/&gt;.</summary>
        public void Execute(string aCommandXml, Action<string> aReply)
        {
            try
            {
                XElement lCommand = XElement.Parse(aCommandXml);
                XElement lPayload = lCommand.Elements().FirstOrDefault() ?? new XElement("Group");
                Run((string)lCommand.Attribute("Name") ?? "", lPayload, ScanRepository.Open(ScanRepository.DataFolder()), aReply);
            }
            catch (Exception e)
            {
                aReply(Xml.Str(Error(e.Message, null)));
            }
            aReply("<Complete/>");
        }

        static readonly string[] CReadOnly = { "ScanGetGroupDetails", "ScanGetJobs", "ScanGenerateGroupSummaryReport", "ScanCheckSQLs", "ScanGetSQLList", "ScanGetSQL",
            "ScanGenerateScannedSQLReport", "ScanGenerateScannedSelectedSQLReport", "ScanWFSendToGI", "ScanLoadTempTables" };

        static readonly string[] CCommands = { "ScanGetGroupDetails", "ScanCreateGroup", "ScanModifyGroup", "ScanDeleteGroup", "ScanAddJobs", "ScanGetJobs",
            "ScanGenerateGroupSummaryReport", "ScanModifyJob", "ScanCheckSQLs", "ScanDeleteJobs", "ScanDeleteAllJobs", "ScanSetJobStatus", "ScanAbortJob",
            "ScanGetSQLList", "ScanGenerateScannedSQLReport", "ScanGetSQL", "ScanGenerateScannedSelectedSQLReport", "ScanWFSendToGI", "ScanModifyTempTables",
            "ScanLoadTempTables", "ScanTempTableBindVarReq" };
        static readonly string[] CJobCommands = { "ScanGetSQLList", "ScanGenerateScannedSQLReport", "ScanGetSQL", "ScanGenerateScannedSelectedSQLReport",
            "ScanModifyTempTables", "ScanLoadTempTables", "ScanTempTableBindVarReq" };

        static XElement Error(string aMessage, XElement aJob)
        {
            return new XElement("Error", Xml.Text("ErrMsg", aMessage), aJob);
        }

        void Run(string aName, XElement aPayload, ScanRepository aRepo, Action<string> aReply)
        {
            if (aName == "ScanScanJob")
            {
                Scan(aPayload, aRepo, aReply);
                return;
            }
            if (aName == "ScanWFSendToBMF")
            {
                SendToBMF(aPayload, aRepo, aReply);
                return;
            }
            if (Array.IndexOf(CCommands, aName) < 0)
                throw new InvalidOperationException("The scan engine has no command '" + aName + "'.");
            List<XElement> lOut = new List<XElement>();
            lock (aRepo.Lock)
            {
                RepoGroup g = aName == "ScanGetGroupDetails" || aName == "ScanCreateGroup" ? null : aRepo.FindGroup(Xml.Val(aPayload, "GroupID"));
                List<RepoJob> lJobs = g == null ? null : Jobs(aRepo, g, aPayload);
                RepoJob j = lJobs == null ? null : lJobs.FirstOrDefault();
                if (j == null && Array.IndexOf(CJobCommands, aName) >= 0)
                    throw new InvalidOperationException("The scan job '" + Xml.Val(aPayload.Descendants("Job").FirstOrDefault(), "ID") + "' does not exist.");
                switch (aName)
                {
                    case "ScanGetGroupDetails":
                        lOut.Add(new XElement("Groups", aRepo.Groups.Select(lGroup => lGroup.ToXml(true, null))));
                        break;
                    case "ScanCreateGroup":
                        g = new RepoGroup { GroupID = aRepo.NewGroupID() };
                        aRepo.Groups.Add(g);
                        goto case "ScanModifyGroup";
                    case "ScanModifyGroup":
                        g.Name = Xml.Val(aPayload, "GroupName") ?? g.Name;
                        g.Description = Xml.Val(aPayload, "Description") ?? g.Description;
                        g.ModifyDT = DateTime.Now;
                        lOut.Add(g.ToXml(true, null));
                        break;
                    case "ScanDeleteGroup":
                        aRepo.StopScans(g.Jobs);
                        aRepo.Groups.Remove(g);
                        g.Jobs.ForEach(lJob => lJob.Group = null);
                        lOut.Add(g.ToXml(false, g.Jobs.Select(lJob => lJob.ToXml(null))));
                        break;
                    case "ScanAddJobs":
                        lJobs = new List<RepoJob>();
                        foreach (XElement lJobXml in aPayload.Descendants("Job"))
                        {
                            RepoJob lJob = new RepoJob { Group = g, JobID = aRepo.NewJobID() };
                            lJob.Merge(lJobXml);
                            string lPath = SourcePath(lJob);
                            if (lJob.JobType == "ScanJobType_File" || lJob.JobType == "ScanJobType_SQLProfiler")
                                lJob.Size = File.Exists(lPath) ? new FileInfo(lPath).Length : -1;
                            g.Jobs.Add(lJob);
                            lJobs.Add(lJob);
                        }
                        lOut.Add(g.ToXml(false, lJobs.Select(lJob => lJob.ToXml(null))));
                        lOut.Add(g.ToXml(true, null));
                        break;
                    case "ScanGenerateGroupSummaryReport":
                        // A report asked for some jobs (the job list's focused job) sums up those jobs only.
                        if (lJobs.Count > 0)
                        {
                            RepoGroup lPart = new RepoGroup { GroupID = g.GroupID, Name = g.Name, Description = g.Description, ModifyDT = g.ModifyDT, Jobs = lJobs };
                            lOut.Add(lPart.ToXml(true, lJobs.Select(lJob => lJob.ToXml(null))));
                            break;
                        }
                        goto case "ScanGetJobs";
                    case "ScanGetJobs":
                        lOut.Add(g.ToXml(true, g.Jobs.Select(lJob => lJob.ToXml(null))));
                        break;
                    case "ScanModifyJob":
                        foreach (RepoJob lJob in lJobs)
                        {
                            string lSettings = lJob.ScanSettings;
                            lJob.Merge(aPayload.Descendants("Job").First(x => Xml.Val(x, "ID") == lJob.JobID.ToString()));
                            if (lJob.ScanSettings != lSettings)
                                lJob.ClearResults();
                        }
                        lOut.Add(g.ToXml(false, lJobs.Select(lJob => lJob.ToXml(null))));
                        lOut.Add(g.ToXml(true, null));
                        break;
                    case "ScanCheckSQLs":
                        lOut.Add(g.ToXml(false, lJobs.Where(lJob => lJob.SQLs.Count > 0).Select(lJob => lJob.ToXml(null))));
                        break;
                    case "ScanDeleteJobs":
                    case "ScanDeleteAllJobs":
                        if (aName == "ScanDeleteAllJobs")
                            lJobs = g.Jobs.ToList();
                        aRepo.StopScans(lJobs);
                        foreach (RepoJob lJob in lJobs.Where(x => x.Scanning))
                            lOut.Add(Error("The job " + lJob.JobID + " is being scanned and cannot be deleted.", lJob.ToXml(null)));
                        lJobs.RemoveAll(x => x.Scanning);
                        lJobs.ForEach(x => g.Jobs.Remove(x));
                        if (lJobs.Count > 0)
                            lOut.Insert(0, g.ToXml(false, lJobs.Select(lJob => lJob.ToXml(null))));
                        lOut.Add(g.ToXml(true, null));
                        break;
                    case "ScanSetJobStatus":
                        foreach (RepoJob lJob in lJobs.Where(x => !x.Scanning))
                        {
                            string lStatus = Xml.Val(aPayload.Descendants("Job").First(x => Xml.Val(x, "ID") == lJob.JobID.ToString()), "Status") ?? "";
                            if (lStatus.StartsWith("Job_"))
                                lJob.Status = lStatus.Substring(4);
                        }
                        lOut.Add(g.ToXml(true, null));
                        break;
                    case "ScanAbortJob":
                        aRepo.StopScans(lJobs);
                        foreach (RepoJob lJob in lJobs.Where(x => x.Working && !x.Scanning))
                            lJob.Status = "Aborted";
                        lOut.Add(g.ToXml(false, lJobs.Select(lJob => lJob.ToXml(null))));
                        lOut.Add(g.ToXml(true, null));
                        break;
                    case "ScanGetSQLList":
                    case "ScanGenerateScannedSQLReport":
                        lOut.Add(g.ToXml(false, new[] { j.ToXml(j.SQLs) }));
                        break;
                    case "ScanGetSQL":
                    case "ScanGenerateScannedSelectedSQLReport":
                        lOut.Add(g.ToXml(false, new[] { j.ToXml(AskedSQLs(aPayload, j, aName == "ScanGetSQL")) }));
                        break;
                    case "ScanWFSendToGI":
                        lOut.Add(new XElement("STATEMENTS", lJobs.SelectMany(lJob => AskedSQLs(aPayload, lJob, false).Where(s => s.Classification != "Invalid")
                            .Select(s => new XElement("STATEMENT", new XAttribute("JobID", lJob.JobID), new XAttribute("SQLID", s.SQLID), new XCData(System.Net.WebUtility.HtmlEncode(s.Text)))))));
                        break;
                    case "ScanModifyTempTables":
                        // A modified list is checked as an added script is: each script must create its temp table, on the job's server too.
                        List<XElement> lTemps = aPayload.Descendants("TempTable").Select(t => new XElement(t)).ToList();
                        foreach (XElement lTemp in lTemps)
                        {
                            TempTableName(Xml.Val(lTemp, "Script") ?? "");
                            CreateTempTable(j, Xml.Val(lTemp, "Script") ?? "");
                        }
                        j.TempTables = lTemps;
                        goto case "ScanLoadTempTables";
                    case "ScanLoadTempTables":
                        lOut.Add(new XElement("TempTableList", j.TempTables.Select(t => new XElement(t))));
                        break;
                    case "ScanTempTableBindVarReq":
                        foreach (XElement lTemp in aPayload.Descendants("TempTable"))
                        {
                            CreateTempTable(j, Xml.Val(lTemp, "Script") ?? "");
                            AddTempTable(j, Xml.Val(lTemp, "Script") ?? "");
                        }
                        lOut.Add(g.ToXml(false, new[] { j.ToXml(null) }));
                        break;
                }
                if (Array.IndexOf(CReadOnly, aName) < 0)
                    aRepo.Save();
            }
            foreach (XElement lReply in lOut)
                aReply(Xml.Str(lReply));
        }

        /// <summary>The stored jobs that the payload's Job elements name by ID.</summary>
        static List<RepoJob> Jobs(ScanRepository aRepo, RepoGroup aGroup, XElement aPayload)
        {
            List<RepoJob> lJobs = new List<RepoJob>();
            foreach (XElement lJobXml in aPayload.Descendants("Job"))
            {
                string lID = Xml.Val(lJobXml, "ID");
                RepoJob lJob = aGroup.Jobs.FirstOrDefault(x => x.JobID.ToString() == lID) ?? aRepo.FindJob(lID);
                if (lJob != null && !lJobs.Contains(lJob))
                    lJobs.Add(lJob);
            }
            return lJobs;
        }

        /// <summary>The statements the payload's job names by SQLID (all when it names none).</summary>
        static IEnumerable<RepoSQL> AskedSQLs(XElement aPayload, RepoJob aJob, bool aMustExist)
        {
            XElement lJobXml = aPayload.Descendants("Job").FirstOrDefault(x => Xml.Val(x, "ID") == aJob.JobID.ToString());
            List<string> lIDs = lJobXml == null ? new List<string>() : lJobXml.Descendants("SQLID").Select(x => Xml.Val(x, null).Trim()).ToList();
            if (lIDs.Count == 0)
                return aJob.SQLs;
            List<RepoSQL> lSQLs = aJob.SQLs.Where(s => lIDs.Contains(s.SQLID.ToString())).ToList();
            if (aMustExist && lSQLs.Count == 0)
                throw new InvalidOperationException("The job " + aJob.JobID + " has no SQL " + string.Join(", ", lIDs) + ".");
            return lSQLs;
        }

        /// <summary>Adds (or replaces) the temp table that the script creates (CREATE TABLE #t / SELECT .. INTO #t).</summary>
        static void AddTempTable(RepoJob aJob, string aScript)
        {
            string lTable = TempTableName(aScript);
            aJob.TempTables.RemoveAll(t => string.Equals(Xml.Val(t, "TableName"), lTable, StringComparison.OrdinalIgnoreCase));
            aJob.TempTables.Add(new XElement("TempTable", Xml.Text("TableName", lTable), Xml.Text("Script", aScript)));
        }

        /// <summary>The temp table that the script creates; an error when it creates none.</summary>
        static string TempTableName(string aScript)
        {
            System.Text.RegularExpressions.Match lName = System.Text.RegularExpressions.Regex.Match(aScript, @"\b(?:CREATE\s+TABLE|INTO)\s+(##?\w+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!lName.Success)
                throw new InvalidOperationException("The script does not create a temporary table (CREATE TABLE #name ...).");
            return lName.Groups[1].Value;
        }

        /// <summary>The file a source-code or trace-file job reads: SchemaOrPath (its folder, or the whole path) and Name.</summary>
        static string SourcePath(RepoJob aJob)
        {
            string lDir = (aJob.Prop("SchemaOrPath") ?? "").Replace('\\', Path.DirectorySeparatorChar);
            string lName = (aJob.Prop("Name") ?? "").Replace('\\', Path.DirectorySeparatorChar);
            if (lName.Length == 0 || (lDir.Length > 0 && File.Exists(lDir)))
                return lDir;
            return Path.Combine(lDir, lName);
        }

        /// <summary>Writes the jobs' statements, one a batch, to the file their Filename names (one script for the jobs naming the same file).</summary>
        void SendToBMF(XElement aPayload, ScanRepository aRepo, Action<string> aReply)
        {
            Dictionary<string, StringBuilder> lScripts = new Dictionary<string, StringBuilder>();
            List<string> lReplies = new List<string>();
            lock (aRepo.Lock)
            {
                foreach (XElement lJobXml in aPayload.Descendants("Job"))
                {
                    RepoJob lJob = aRepo.FindJob(Xml.Val(lJobXml, "ID"));
                    string lFile = Xml.Val(lJobXml, "Filename");
                    if (lJob == null || string.IsNullOrEmpty(lFile))
                        throw new InvalidOperationException(lJob == null ? "The job " + Xml.Val(lJobXml, "ID") + " does not exist." : "No BMF script file is named for job " + lJob.JobID + ".");
                    if (!lScripts.ContainsKey(lFile))
                        lScripts[lFile] = new StringBuilder();
                    lJob.SQLs.ForEach(q => lScripts[lFile].Append(q.Text).Append(Environment.NewLine).Append("GO").Append(Environment.NewLine));
                    XElement lJobReply = lJob.ToXml(null);
                    lJobReply.Add(Xml.Text("Filename", lFile));
                    lReplies.Add(Xml.Str(lJob.Group.ToXml(false, new[] { lJobReply })));
                }
            }
            foreach (KeyValuePair<string, StringBuilder> lScript in lScripts)
                File.WriteAllText(lScript.Key.Replace('\\', Path.DirectorySeparatorChar), lScript.Value.ToString());
            lReplies.ForEach(aReply);
        }

        /// <summary>Scans the payload's jobs one after the other, then answers the group's status document.</summary>
        void Scan(XElement aPayload, ScanRepository aRepo, Action<string> aReply)
        {
            ScanOptions lOptions = ScanOptions.Load(aRepo.Folder);
            RepoGroup g;
            List<RepoJob> lJobs;
            lock (aRepo.Lock)
            {
                g = aRepo.FindGroup(Xml.Val(aPayload, "GroupID"));
                lJobs = Jobs(aRepo, g, aPayload);
            }
            foreach (RepoJob lJob in lJobs)
                ScanJob(aRepo, lJob, lOptions, aReply);
            string lDone;
            lock (aRepo.Lock)
                lDone = Xml.Str(g.ToXml(true, null));
            aReply(lDone);
        }

        string JobReply(ScanRepository aRepo, RepoJob aJob, string aStatus, int aPercent)
        {
            lock (aRepo.Lock)
            {
                if (aStatus != null)
                    aJob.Status = aStatus;
                aJob.Percent = aPercent;
                return Xml.Str((aJob.Group ?? new RepoGroup()).ToXml(false, new[] { aJob.ToXml(null) }));
            }
        }

        void ScanJob(ScanRepository aRepo, RepoJob aJob, ScanOptions aOptions, Action<string> aReply)
        {
            string lPath, lProfile;
            bool lEliminate, lTrace;
            lock (aRepo.Lock)
            {
                if (aJob.Scanning || aJob.Group == null)
                    return;
                aJob.Scanning = true;
                aJob.Abort = false;
                aJob.SQLs.Clear();
                aJob.Counts.Clear();
                aJob.Start = DateTime.Now;
                aJob.StatusText = "";
                lPath = SourcePath(aJob);
                lProfile = aJob.Prop("ConnectionProfile");
                lEliminate = aJob.EliSQL == 1;
                lTrace = aJob.JobType == "ScanJobType_SQLProfiler" && aJob.SubType != "ScanJobSubType_TraceTable";
            }
            string lStatus = "Completed", lText = "";
            FileStream lStream = null;
            SqlClassifier lClassifier = null;
            try
            {
                SqlSplitter lSplitter = new SqlSplitter(aOptions);
                IEnumerable<FoundSQL> lFound;
                Func<double> lDone;
                bool lDatabase = aJob.JobType != "ScanJobType_File" && !lTrace;
                aReply(JobReply(aRepo, aJob, lDatabase ? "OpeningDatabaseObject" : "OpeningFile", 0));
                lClassifier = ClassifierFor(aJob, Classifier);
                if (lDatabase)
                {
                    List<FoundSQL> lRead = DatabaseSQLs(aJob, lSplitter);
                    int lTaken = 0;
                    lFound = lRead.Select(x => { lTaken++; return x; });
                    lDone = () => lRead.Count == 0 ? 1 : (double)lTaken / lRead.Count;
                }
                else if (lTrace)
                {
                    lStream = File.OpenRead(lPath);
                    aJob.Size = lStream.Length;
                    lFound = lSplitter.SplitTrace(lStream);
                    lDone = () => lStream.Length == 0 ? 1 : (double)lStream.Position / lStream.Length;
                }
                else
                {
                    lStream = File.OpenRead(lPath);
                    aJob.Size = lStream.Length;
                    bool lBinary = aJob.SubType == "ScanJobSubType_Binary";
                    string lSource = new StreamReader(lStream, lBinary ? Encoding.GetEncoding(28591) : Encoding.UTF8, !lBinary).ReadToEnd();
                    lFound = lSplitter.Split(lSource, aJob.SubType, true);
                    lDone = () => lSplitter.Done;
                }
                aReply(JobReply(aRepo, aJob, "ScanningSQL", 0));
                HashSet<string> lSeen = new HashSet<string>();
                DateTime lReported = DateTime.Now;
                foreach (FoundSQL lSQL in lFound)
                {
                    if (aJob.Abort)
                        break;
                    if (aOptions.SkipTables && !Classifier.HasTable(lSQL.Text))
                        continue;
                    if (lEliminate && !lSeen.Add(string.Join(" ", lSQL.Text.ToUpperInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries))))
                        continue;
                    RepoSQL lFoundSQL = new RepoSQL { Text = lSQL.Text, Line = lSQL.Line, Col = lSQL.Col };
                    lFoundSQL.Classification = lClassifier.Classify(lSQL.Text, lProfile, out lFoundSQL.Reason);
                    lClassifier.AddPlan(lFoundSQL);
                    if (lSQL.Trace != null)
                        foreach (string[] lColumn in new[] { new[] { "ServerName", "ServerName" }, new[] { "NTUserName", "OSUserName" }, new[] { "LoginName", "OSUserName" }, new[] { "ApplicationName", "ProgramName" },
                            new[] { "InstanceName", "InstanceName" }, new[] { "OSUserName", "OSUserName" }, new[] { "ProgramName", "ProgramName" } })
                            if (lSQL.Trace.ContainsKey(lColumn[0]) && !lFoundSQL.Origin.ContainsKey(lColumn[1]))
                                lFoundSQL.Origin[lColumn[1]] = lSQL.Trace[lColumn[0]];
                    lock (aRepo.Lock)
                    {
                        lFoundSQL.SQLID = aJob.SQLs.Count;
                        aJob.AddSQL(lFoundSQL);
                    }
                    if ((DateTime.Now - lReported).TotalMilliseconds > 250)
                    {
                        lReported = DateTime.Now;
                        int lPercent = (int)(lDone() * 100);
                        aReply(JobReply(aRepo, aJob, null, lPercent));
                        aReply("<Progress Percent=\"" + lPercent + "\"/>");
                    }
                }
                lStatus = aJob.Abort ? "Aborted" : aJob.SQLs.Count == 0 ? "CompletedNoValidSQLFound" : "Completed";
            }
            catch (Exception e)
            {
                lText = e.Message;
                lStatus = e is ScanStatusException ? ((ScanStatusException)e).Status : e is System.Data.Common.DbException ? "Database"
                    : e is FileNotFoundException || e is DirectoryNotFoundException ? "FileNotFound" : e is IOException || e is UnauthorizedAccessException ? "IOError"
                    : e is OutOfMemoryException ? "OutofMemory" : e is NotSupportedException ? "Database" : "Error";
            }
            finally
            {
                if (lStream != null)
                    lStream.Dispose();
                if (lClassifier is IDisposable)
                    ((IDisposable)lClassifier).Dispose();
            }
            string lReply;
            lock (aRepo.Lock)
            {
                aJob.Scanning = false;
                aJob.Abort = false;
                aJob.StatusText = lText;
                aJob.Duration = (DateTime.Now - aJob.Start).TotalDays;
                lReply = JobReply(aRepo, aJob, lStatus, lStatus == "Completed" || lStatus == "CompletedNoValidSQLFound" ? 100 : Math.Max(aJob.Percent, 0));
                if (aJob.Group != null)
                    aRepo.Save();
                Monitor.PulseAll(aRepo.Lock);
            }
            aReply(lReply);
        }
    }
}
