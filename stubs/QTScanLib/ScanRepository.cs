// Stand-in for the native scan engine QTScanLib.dll (not available here): its repository of groups, jobs and scanned
// SQL, kept in ScanRepository.xml in the data folder (SCANNER_DATA, else %ApplicationData%/Scanner), and the Group/Job/SQL
// XML it answers with (the formats written at the top of src/Group.cs, src/ScanJob.cs and src/SQLSvr.Common/TSQL.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace QTScanLib
{
    public partial class RepoSQL
    {
        public int SQLID;
        public string Text;
        public string Classification;
        public string Reason;
        public int Line = -1;
        public int Col = -1;
        public Dictionary<string, string> Origin = new Dictionary<string, string>();

        public XElement ToXml(List<XElement> aTempTables)
        {
            XElement lSQL = new XElement("SQL", new XElement("SQLID", SQLID), new XElement("Classification", Classification),
                Xml.Text("ClassificationReason", Reason), new XElement("Line", Line), new XElement("Column", Col), Xml.Text("SQLText", Text));
            MatchCollection lTemps = Regex.Matches(Text, @"(?<![\w@#$])##?\w+");
            if (lTemps.Count > 0)
            {
                HashSet<string> lNames = new HashSet<string>(lTemps.Cast<Match>().Select(m => m.Value), StringComparer.OrdinalIgnoreCase);
                lSQL.Add(new XElement("HasTempTable", "True"),
                    new XElement("TempTableList", aTempTables.Where(t => lNames.Contains(Xml.Val(t, "TableName") ?? "")).Select(t => new XElement(t))));
            }
            foreach (KeyValuePair<string, string> lOrigin in Origin)
                lSQL.Add(Xml.Text(lOrigin.Key, lOrigin.Value));
            if (Plan != null)
                lSQL.Add(Xml.Text("Plan", Plan), new XElement("RunCost", Cost.ToString(CultureInfo.InvariantCulture)));
            return lSQL;
        }

        public static RepoSQL FromXml(XElement aSQL)
        {
            RepoSQL lSQL = new RepoSQL
            {
                SQLID = (int)aSQL.Element("SQLID"), Classification = (string)aSQL.Element("Classification"), Reason = Xml.Val(aSQL, "ClassificationReason"),
                Line = (int?)aSQL.Element("Line") ?? -1, Col = (int?)aSQL.Element("Column") ?? -1, Text = Xml.Val(aSQL, "SQLText") ?? "",
                Plan = Xml.Val(aSQL, "Plan"), Cost = (double?)aSQL.Element("RunCost") ?? -1
            };
            foreach (string lName in new[] { "InstanceName", "ServerName", "OSUserName", "ProgramName" })
                if (aSQL.Element(lName) != null) lSQL.Origin[lName] = Xml.Val(aSQL, lName);
            return lSQL;
        }
    }

    public partial class RepoJob
    {
        static readonly string[] COwnElements = { "ID", "Status", "Message", "SQLs", "TempTableList", "HasTempTable" };
        static readonly string[] CWorking = { "WaitingForScan", "Initializing", "Preparing", "OpeningFile", "OpeningDatabaseObject", "ScanningSQL", "AnalyzingSQL", "FinalizingScanResult", "Terminating" };

        public RepoGroup Group;
        public int JobID;
        public string JobType = "";
        public string SubType = "";
        public int EliSQL = -1;
        /// <summary>The job's own elements (Name, SchemaOrPath, ConnectionProfile, Remark...) as the controller sent them.</summary>
        public List<XElement> Props = new List<XElement>();
        public string Status = "Blank";
        public string StatusText = "";
        public int Percent = -1;
        public long Size = -1;
        public DateTime Start = DateTime.MinValue;
        public double Duration;
        public List<RepoSQL> SQLs = new List<RepoSQL>();
        public Dictionary<string, int> Counts = new Dictionary<string, int>();
        public List<XElement> TempTables = new List<XElement>();
        public bool Scanning;
        public volatile bool Abort;

        public bool Working
        {
            get { return Scanning || Array.IndexOf(CWorking, Status) >= 0; }
        }

        public string Prop(string aName)
        {
            return Xml.Val(Props.FirstOrDefault(p => p.Name.LocalName == aName), null);
        }

        public int Count(string aClass)
        {
            int l;
            return Counts.TryGetValue(aClass, out l) ? l : 0;
        }

        /// <summary>The settings a scan's results depend on: connection, parsing database and user, and the duplicate option.</summary>
        public string ScanSettings
        {
            get { return string.Join("\n", Prop("ConnectionProfile"), Prop("ParsingDatabase"), Prop("ParsingSchema"), EliSQL); }
        }

        /// <summary>Drops the scan's results: the job is as not scanned (no SQL, counts 0) until it is scanned again.</summary>
        public void ClearResults()
        {
            SQLs.Clear();
            Counts.Clear();
            Status = "Blank";
            StatusText = "";
            Percent = -1;
            Start = DateTime.MinValue;
            Duration = 0;
        }

        public void AddSQL(RepoSQL aSQL)
        {
            SQLs.Add(aSQL);
            Counts[aSQL.Classification] = Count(aSQL.Classification) + 1;
        }

        /// <summary>Takes the job's attributes and own elements from a Job element (a payload's or the repository's).</summary>
        public void Merge(XElement aJob)
        {
            JobType = (string)aJob.Attribute("JobType") ?? JobType;
            SubType = (string)aJob.Attribute("SubType") ?? SubType;
            int lEli;
            if (int.TryParse((string)aJob.Attribute("EliSQL"), out lEli) && lEli >= 0)
                EliSQL = lEli;
            foreach (XElement lProp in aJob.Elements().Where(e => Array.IndexOf(COwnElements, e.Name.LocalName) < 0))
            {
                Props.RemoveAll(p => p.Name == lProp.Name);
                Props.Add(new XElement(lProp));
            }
        }

        public XElement ToXml(IEnumerable<RepoSQL> aSQLs)
        {
            XElement lJob = new XElement("Job", new XAttribute("JobType", JobType), new XAttribute("SubType", SubType), new XAttribute("EliSQL", EliSQL),
                new XAttribute("NoPlan", Count("Invalid")), new XAttribute("Prob", Count("Problematic")), new XAttribute("Complex", Count("Complex")),
                new XAttribute("Simple", Count("Simple")), new XAttribute("Duration", Duration.ToString("0.##############", CultureInfo.InvariantCulture)));
            if (Size >= 0)
                lJob.Add(new XAttribute("Size", Size));
            if (Start != DateTime.MinValue)
                lJob.Add(new XAttribute("Start", Xml.Date(Start)));
            lJob.Add(Xml.Text("ID", JobID.ToString()), Props.Select(p => new XElement(p)));
            bool lErrorSub = Status == "FileNotFound" || Status == "ObjectNotFound" || Status == "OutofResource" || Status == "Database";
            XElement lStatus = new XElement("Status", new XAttribute("Type", lErrorSub ? "Error" : Status), new XCData(WebUtility.HtmlEncode(StatusText ?? "")));
            if (lErrorSub)
                lStatus.Add(new XAttribute("SubType", Status));
            if (Percent >= 0)
                lStatus.Add(new XAttribute("Percent", Percent));
            lJob.Add(lStatus);
            if (Scanning)
                lJob.Add(new XElement("Message", new XAttribute("TotalPercentage", Math.Max(Percent, 0)), "Job_" + Status));
            if (TempTables.Count > 0)
                lJob.Add(new XElement("HasTempTable", "True"));
            if (aSQLs != null)
                lJob.Add(new XElement("SQLs", aSQLs.Select(s => s.ToXml(TempTables))));
            lJob.Add(new XElement("TempTableList", TempTables.Select(t => new XElement(t))));
            return lJob;
        }

        public static RepoJob FromXml(XElement aJob)
        {
            RepoJob lJob = new RepoJob { JobID = int.Parse(Xml.Val(aJob, "ID")) };
            lJob.Merge(aJob);
            XElement lStatus = aJob.Element("Status");
            lJob.Status = (string)lStatus.Attribute("SubType") ?? (string)lStatus.Attribute("Type");
            if (Array.IndexOf(CWorking, lJob.Status) >= 0)
                lJob.Status = "Aborted";
            lJob.StatusText = Xml.Val(aJob, "Status");
            lJob.Percent = (int?)lStatus.Attribute("Percent") ?? -1;
            lJob.Size = (long?)aJob.Attribute("Size") ?? -1;
            lJob.Duration = double.Parse((string)aJob.Attribute("Duration"), CultureInfo.InvariantCulture);
            if (aJob.Attribute("Start") != null)
                lJob.Start = Xml.ParseDate((string)aJob.Attribute("Start"));
            foreach (XElement lSQL in aJob.Elements("SQLs").Elements("SQL"))
                lJob.AddSQL(RepoSQL.FromXml(lSQL));
            lJob.TempTables.AddRange(aJob.Elements("TempTableList").Elements("TempTable"));
            return lJob;
        }
    }

    public partial class RepoGroup
    {
        public int GroupID;
        public string Name = "";
        public string Description = "";
        public DateTime ModifyDT = DateTime.Now;
        public List<RepoJob> Jobs = new List<RepoJob>();

        /// <summary>The Group element; with aDetail the status/detail document (Detail counts), with the given jobs.</summary>
        public XElement ToXml(bool aDetail, IEnumerable<XElement> aJobs)
        {
            XElement lGroup = new XElement("Group", Xml.Text("GroupID", GroupID.ToString()), Xml.Text("GroupName", Name), Xml.Text("Description", Description),
                new XElement("GroupStatus", GroupStatus()), Xml.Text("ModifyDT", Xml.Date(ModifyDT)));
            if (aDetail)
                lGroup.Add(Detail());
            if (aJobs != null)
                lGroup.Add(aJobs);
            return lGroup;
        }

        static bool IsIn(RepoJob aJob, params string[] aStatus)
        {
            return !aJob.Scanning && Array.IndexOf(aStatus, aJob.Status) >= 0;
        }

        static readonly string[] CFailed = { "Error", "UnableToSetSchema", "OutofMemory", "OutofResource", "Database", "IOError" };

        string GroupStatus()
        {
            bool lWorking = Jobs.Any(j => j.Working);
            bool lFailed = Jobs.Any(j => IsIn(j, CFailed) || IsIn(j, "Aborted", "FileNotFound", "ObjectNotFound"));
            if (lWorking)
                return lFailed ? "GroupWorkingNeedToReview" : "GroupWorking";
            if (lFailed)
                return "GroupWaitForUserErrorAborted";
            if (Jobs.Count == 0 || !Jobs.All(j => IsIn(j, "Completed", "CompletedNoValidSQLFound")))
                return "GroupNotComplete";
            return Jobs.Sum(j => j.SQLs.Count) == 0 ? "GroupCompleteNoValidSQL" : "GroupCompleteAll";
        }

        XElement Detail()
        {
            XElement lDetail = new XElement("Detail", new XAttribute("TotalNumberOfJobs", Jobs.Count), new XAttribute("TotalNumberOfSQL", Jobs.Sum(j => j.SQLs.Count)));
            foreach (string lClass in new[] { "Simple", "Complex", "Problematic", "Invalid" })
                lDetail.Add(new XAttribute(lClass + "SQLCount", Jobs.Sum(j => j.Count(lClass))));
            lDetail.Add(new XAttribute("JobsCompleted", Jobs.Count(j => IsIn(j, "Completed", "CompletedNoValidSQLFound"))),
                new XAttribute("JobsAborted", Jobs.Count(j => IsIn(j, "Aborted"))),
                new XAttribute("JobsWithError", Jobs.Count(j => IsIn(j, CFailed))),
                new XAttribute("JobsNotScanned", Jobs.Count(j => IsIn(j, "NOTAssigned", "Blank", "WaitingForScan"))),
                new XAttribute("JobsFileObjectNotFound", Jobs.Count(j => IsIn(j, "FileNotFound", "ObjectNotFound"))));
            List<RepoJob> lScanned = Jobs.Where(j => j.Start != DateTime.MinValue).ToList();
            if (lScanned.Count > 0)
                lDetail.Add(new XAttribute("FirstScannedDate", Xml.Date(lScanned.Min(j => j.Start))), new XAttribute("LastScannedDate", Xml.Date(lScanned.Max(j => j.Start))));
            foreach (IGrouping<string, RepoJob> lType in Jobs.GroupBy(j => j.JobType + "|" + j.SubType))
                lDetail.Add(new XElement("JobType", new XAttribute("Type", lType.First().JobType), new XAttribute("SubType", lType.First().SubType),
                    new XAttribute("Jobs", lType.Count()), new XAttribute("Total", lType.Sum(j => j.SQLs.Count)),
                    new[] { "Simple", "Complex", "Problematic", "Invalid" }.Select(c => new XAttribute(c, lType.Sum(j => j.Count(c))))));
            return lDetail;
        }
    }

    /// <summary>The repository of one data folder. Guard every use with Lock; never hold it for a whole scan.</summary>
    public partial class ScanRepository
    {
        static readonly Dictionary<string, ScanRepository> FOpen = new Dictionary<string, ScanRepository>();
        public readonly object Lock = new object();
        public readonly string Folder;
        public readonly List<RepoGroup> Groups = new List<RepoGroup>();
        int FNextGroupID = 1;
        int FNextJobID = 1;

        ScanRepository(string aFolder)
        {
            Folder = aFolder;
            Directory.CreateDirectory(aFolder);
            string lFile = Path.Combine(aFolder, "ScanRepository.xml");
            if (!File.Exists(lFile))
                return;
            XElement lRoot = XElement.Load(lFile);
            FNextGroupID = (int)lRoot.Attribute("NextGroupID");
            FNextJobID = (int)lRoot.Attribute("NextJobID");
            foreach (XElement lGroupXml in lRoot.Elements("Group"))
            {
                RepoGroup lGroup = new RepoGroup
                {
                    GroupID = int.Parse(Xml.Val(lGroupXml, "GroupID")), Name = Xml.Val(lGroupXml, "GroupName"), Description = Xml.Val(lGroupXml, "Description"),
                    ModifyDT = Xml.ParseDate(Xml.Val(lGroupXml, "ModifyDT"))
                };
                foreach (XElement lJobXml in lGroupXml.Elements("Job"))
                {
                    RepoJob lJob = RepoJob.FromXml(lJobXml);
                    lJob.Group = lGroup;
                    lGroup.Jobs.Add(lJob);
                }
                Groups.Add(lGroup);
            }
        }

        /// <summary>SCANNER_DATA if set, else %ApplicationData%/Scanner.</summary>
        public static string DataFolder()
        {
            string lFolder = Environment.GetEnvironmentVariable("SCANNER_DATA");
            return Path.GetFullPath(string.IsNullOrEmpty(lFolder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Scanner") : lFolder);
        }

        public static ScanRepository Open(string aFolder)
        {
            lock (FOpen)
            {
                ScanRepository lRepo;
                if (!FOpen.TryGetValue(aFolder, out lRepo))
                    FOpen[aFolder] = lRepo = new ScanRepository(aFolder);
                return lRepo;
            }
        }

        public int NewGroupID()
        {
            return FNextGroupID++;
        }

        public int NewJobID()
        {
            return FNextJobID++;
        }

        public RepoGroup FindGroup(string aGroupID)
        {
            RepoGroup lGroup = Groups.FirstOrDefault(g => g.GroupID.ToString() == (aGroupID ?? "").Trim());
            if (lGroup == null)
                throw new InvalidOperationException("The scan group '" + aGroupID + "' does not exist.");
            return lGroup;
        }

        public RepoJob FindJob(string aJobID)
        {
            return Groups.SelectMany(g => g.Jobs).FirstOrDefault(j => j.JobID.ToString() == (aJobID ?? "").Trim());
        }

        /// <summary>Asks the running scans of these jobs to stop and waits (lock released meanwhile) until they have, at most 10 s.</summary>
        public void StopScans(IEnumerable<RepoJob> aJobs)
        {
            List<RepoJob> lRunning = aJobs.Where(j => j.Scanning).ToList();
            lRunning.ForEach(j => j.Abort = true);
            DateTime lUntil = DateTime.Now.AddSeconds(10);
            while (lRunning.Any(j => j.Scanning) && DateTime.Now < lUntil)
                Monitor.Wait(Lock, 100);
        }

        public void Save()
        {
            XElement lRoot = new XElement("ScanRepository", new XAttribute("NextGroupID", FNextGroupID), new XAttribute("NextJobID", FNextJobID),
                Groups.Select(g => g.ToXml(false, g.Jobs.Select(j => j.ToXml(j.SQLs)))));
            string lFile = Path.Combine(Folder, "ScanRepository.xml");
            lRoot.Save(lFile + ".tmp");
            File.Copy(lFile + ".tmp", lFile, true);
            File.Delete(lFile + ".tmp");
        }
    }

    /// <summary>XML helpers: text values are CDATA of the HTML-encoded value, dates yyyy-MM-dd HH:mm:ss.fff.</summary>
    public static partial class Xml
    {
        public static XElement Text(string aName, string aValue)
        {
            return new XElement(aName, new XCData(WebUtility.HtmlEncode(aValue ?? "")));
        }

        public static string Val(XElement aParent, string aName)
        {
            XElement lElement = aName == null ? aParent : aParent == null ? null : aParent.Element(aName);
            return lElement == null ? null : WebUtility.HtmlDecode(lElement.Value);
        }

        public static string Date(DateTime aDate)
        {
            return aDate.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDate(string aDate)
        {
            DateTime lDate;
            return DateTime.TryParse(aDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out lDate) ? lDate : DateTime.Now;
        }

        public static string Str(XElement aElement)
        {
            return aElement.ToString(SaveOptions.DisableFormatting);
        }
    }
}
