// Stand-in for the native scan engine QTScanLib.dll (not available here): its database-backed jobs. Over the job's
// connection profile (an ADO.NET connection string whose provider the program's .config names; a Host= string not listed
// there is the stand-in's, Npgsql) it reads database objects' definitions, trace tables' TextData and the PA repository's
// captured statements, and asks the server for each statement's estimated plan (SQL Server: SHOWPLAN_XML; the stand-in,
// PostgreSQL: EXPLAIN over the statement with SQL Server's [names] and #temp tables translated). A statement the server
// cannot explain counts Invalid.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace QTScanLib
{
    /// <summary>A job's source that is gone or cannot be read; Status is the job status it ends with.</summary>
    public partial class ScanStatusException : Exception
    {
        public readonly string Status;

        public ScanStatusException(string aStatus, string aMessage) : base(aMessage)
        {
            Status = aStatus;
        }
    }

    /// <summary>One open connection on a profile, in a database, acting as a database user.</summary>
    public partial class ServerSession : IDisposable
    {
        public readonly DbConnection Connection;
        public readonly bool StandIn;

        public ServerSession(string aProfile, string aDatabase, string aUser)
        {
            string lProvider = Provider(aProfile);
            StandIn = lProvider == "Npgsql";
            DbProviderFactory lFactory;
            try
            {
                lFactory = DbProviderFactories.GetFactory(lProvider);
            }
            catch (ArgumentException) when (StandIn)
            {
                lFactory = (DbProviderFactory)Type.GetType("Npgsql.NpgsqlFactory, Npgsql", true).GetField("Instance").GetValue(null);
            }
            Connection = lFactory.CreateConnection();
            try
            {
                Connection.ConnectionString = aProfile;
                Connection.Open();
                if (!string.IsNullOrEmpty(aDatabase) && aDatabase != Connection.Database)
                    Connection.ChangeDatabase(aDatabase);
                if (!string.IsNullOrEmpty(aUser))
                    Command(StandIn ? "SELECT set_config('role', @user, false)" : "EXECUTE AS USER = @user", "@user", aUser).ExecuteNonQuery();
            }
            catch
            {
                Connection.Dispose();
                throw;
            }
        }

        /// <summary>The providerName of the profile's entry in the program's .config; else Npgsql for a Host= string, else SqlClient.</summary>
        static string Provider(string aProfile)
        {
            string lConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XElement lListed = lConfig != null && File.Exists(lConfig) ? XDocument.Load(lConfig).Descendants("connectionStrings").Elements("add")
                .FirstOrDefault(e => (string)e.Attribute("connectionString") == aProfile) : null;
            if (lListed != null && !string.IsNullOrEmpty((string)lListed.Attribute("providerName")))
                return (string)lListed.Attribute("providerName");
            return new DbConnectionStringBuilder { ConnectionString = aProfile }.ContainsKey("Host") ? "Npgsql" : "System.Data.SqlClient";
        }

        public DbCommand Command(string aSQL, params object[] aParameters)
        {
            DbCommand lCommand = Connection.CreateCommand();
            lCommand.CommandText = aSQL;
            for (int i = 0; i + 1 < aParameters.Length; i += 2)
            {
                DbParameter lParameter = lCommand.CreateParameter();
                lParameter.ParameterName = (string)aParameters[i];
                lParameter.Value = aParameters[i + 1] ?? DBNull.Value;
                lCommand.Parameters.Add(lParameter);
            }
            return lCommand;
        }

        /// <summary>Every row of the query as column name (any case) to text.</summary>
        public List<Dictionary<string, string>> Rows(string aSQL, params object[] aParameters)
        {
            List<Dictionary<string, string>> lRows = new List<Dictionary<string, string>>();
            using (DbDataReader r = Command(aSQL, aParameters).ExecuteReader())
                while (r.Read())
                {
                    Dictionary<string, string> lRow = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < r.FieldCount; i++)
                        lRow[r.GetName(i)] = r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i), CultureInfo.InvariantCulture);
                    lRows.Add(lRow);
                }
            return lRows;
        }

        /// <summary>Runs SQL Server SQL (a temp table's script); the stand-in gets it translated.</summary>
        public void Run(string aSQL)
        {
            Command(StandIn ? Translate(aSQL) : aSQL).ExecuteNonQuery();
        }

        /// <summary>The statement's estimated plan; a DbException when the server cannot explain it.</summary>
        public string Explain(string aSQL)
        {
            if (StandIn)
                return string.Join("\n", Rows("EXPLAIN " + Translate(aSQL)).Select(r => r.Values.First()));
            Command("SET SHOWPLAN_XML ON").ExecuteNonQuery();
            try
            {
                return string.Concat(Rows(aSQL).Select(r => r.Values.First()));
            }
            finally
            {
                Command("SET SHOWPLAN_XML OFF").ExecuteNonQuery();
            }
        }

        /// <summary>SQL Server's [names] and #temp tables as PostgreSQL writes them ("name", a TEMP table "#t").</summary>
        public static string Translate(string aSQL)
        {
            string lSQL = Regex.Replace(aSQL, @"\[([^\]]*)\]", "\"$1\"");
            lSQL = Regex.Replace(lSQL, @"(?<![\w@#$""])##?\w+", "\"$0\"");
            lSQL = Regex.Replace(lSQL, @"\bCREATE\s+TABLE\s+(?=""#)", "CREATE TEMP TABLE ", RegexOptions.IgnoreCase);
            return Regex.Replace(lSQL, @"(?<!\bINSERT\s+)\bINTO\s+(?=""#)", "INTO TEMP ", RegexOptions.IgnoreCase);
        }

        public static string Quote(string aName)
        {
            return "\"" + (aName ?? "").Replace("\"", "\"\"") + "\"";
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    /// <summary>Classifies on the job's server: a DML statement is Invalid unless the server explains it; its plan is kept.</summary>
    public partial class ServerClassifier : SqlClassifier, IDisposable
    {
        static readonly string[] CPlanned = { "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "WITH" };
        readonly ServerSession FSession;
        string FPlan;

        public ServerClassifier(ServerSession aSession)
        {
            FSession = aSession;
        }

        protected override bool CanExplain(string aSQL, List<string> t, string aConnectionProfile, out string aReason)
        {
            FPlan = null;
            if (Array.IndexOf(CPlanned, t[0]) < 0)
                return base.CanExplain(aSQL, t, aConnectionProfile, out aReason);
            aReason = null;
            try
            {
                FPlan = FSession.Explain(aSQL);
            }
            catch (DbException e)
            {
                aReason = e.Message;
            }
            return aReason == null;
        }

        /// <summary>Gives the statement just classified its plan and the plan's estimated cost.</summary>
        public override void AddPlan(RepoSQL aSQL)
        {
            aSQL.Plan = FPlan;
            Match lCost = Regex.Match(FPlan ?? "", FSession.StandIn ? @"cost=[\d.]+\.\.([\d.]+)" : @"StatementSubTreeCost=""([\d.Ee+-]+)""");
            if (lCost.Success)
                aSQL.Cost = double.Parse(lCost.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            FSession.Dispose();
        }
    }

    public partial class SqlClassifier
    {
        /// <summary>Gives the statement just classified its plan; only a server has plans.</summary>
        public virtual void AddPlan(RepoSQL aSQL)
        {
        }
    }

    public partial class RepoSQL
    {
        public string Plan;
        public double Cost = -1;
    }

    public partial class ScanEngine
    {
        static readonly string[] CPAStatistics = { "Executions", "TotalCPUTime", "TotalDuration", "TotalLogicalReads" };

        /// <summary>
        /// The classifier of a job with a connection profile: on its server, in its parsing database (else the database of its
        /// object) as its parsing user, with its temp tables created. Without a profile the engine's own rules classify.
        /// </summary>
        static SqlClassifier ClassifierFor(RepoJob aJob, SqlClassifier aDefault)
        {
            string lProfile = aJob.Prop("ConnectionProfile");
            if (string.IsNullOrEmpty(lProfile))
                return aDefault;
            string lDatabase = aJob.Prop("ParsingDatabase");
            ServerSession lSession = new ServerSession(lProfile, string.IsNullOrEmpty(lDatabase) ? aJob.Prop("DatabaseName") : lDatabase, aJob.Prop("ParsingSchema"));
            foreach (XElement lTemp in aJob.TempTables)
                lSession.Run(Xml.Val(lTemp, "Script") ?? "");
            return new ServerClassifier(lSession);
        }

        /// <summary>Creates a temp table's script on the job's server, so a script the server rejects is an error.</summary>
        static void CreateTempTable(RepoJob aJob, string aScript)
        {
            if (!string.IsNullOrEmpty(aJob.Prop("ConnectionProfile")))
                using (ServerSession lSession = new ServerSession(aJob.Prop("ConnectionProfile"), aJob.Prop("ParsingDatabase"), aJob.Prop("ParsingSchema")))
                    lSession.Run(aScript);
        }

        /// <summary>
        /// The statements of a database-object, trace-table or PA-repository job, read over its connection profile; sets the
        /// job's size (bytes of text read).
        /// </summary>
        static List<FoundSQL> DatabaseSQLs(RepoJob aJob, SqlSplitter aSplitter)
        {
            List<FoundSQL> lFound = new List<FoundSQL>();
            string lName = aJob.Prop("Name"), lSchema = aJob.Prop("SchemaOrPath");
            long lSize = 0;
            if (aJob.JobType == "ScanJobType_DatabaseObject")
                using (ServerSession s = new ServerSession(aJob.Prop("ConnectionProfile"), aJob.Prop("DatabaseName"), null))
                {
                    string lDefinition = s.Rows("SELECT m.definition FROM sys.sql_modules m JOIN sys.objects o ON o.object_id = m.object_id"
                        + " WHERE o.name = @name AND SCHEMA_NAME(o.schema_id) = @schema", "@name", lName, "@schema", string.IsNullOrEmpty(lSchema) ? "dbo" : lSchema)
                        .Select(r => r["definition"]).FirstOrDefault();
                    if (lDefinition == null)
                        throw new ScanStatusException("ObjectNotFound", "The object " + lSchema + "." + lName + " was not found in " + s.Connection.Database + ".");
                    lSize = lDefinition.Length;
                    // The CREATE ... AS header becomes blanks, so that the body's statements keep their lines and columns.
                    Match lHeader = Regex.Match(lDefinition, @"^\s*CREATE\s+(?:OR\s+ALTER\s+)?(?:PROC|PROCEDURE|FUNCTION|VIEW|TRIGGER)\b.*?\bAS\b",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    lFound.AddRange(aSplitter.Split(Regex.Replace(lHeader.Value, @"[^\r\n]", " ") + lDefinition.Substring(lHeader.Length), aJob.SubType, false));
                }
            else if (aJob.JobType == "ScanJobType_SQLProfiler")
                using (ServerSession s = new ServerSession(aJob.Prop("ConnectionProfile"), aJob.Prop("DatabaseName"), null))
                {
                    int lRow = 0;
                    foreach (Dictionary<string, string> r in s.Rows("SELECT * FROM " + (string.IsNullOrEmpty(lSchema) ? "" : ServerSession.Quote(lSchema) + ".") + ServerSession.Quote(lName)))
                        lSize += Found(lFound, aSplitter, r, "TextData", ++lRow);
                }
            else if (aJob.JobType == "ScanJobType_QuestPARepository")
                using (ServerSession s = new ServerSession(aJob.Prop("ConnectionProfileForPA"), aJob.Prop("PADatabase"), null))
                {
                    StringBuilder lSQL = new StringBuilder("SELECT SQLText, InstanceName, ServerName, OSUserName, ProgramName FROM dbo.PA_SQLStatements WHERE 1 = 1");
                    List<object> lParameters = new List<object>();
                    foreach (string lField in new[] { "InstanceName", "ServerName", "OSUserName", "ProgramName" })
                        if (!string.IsNullOrEmpty(aJob.Prop(lField)) && aJob.Prop(lField) != "%")
                        {
                            lSQL.Append(" AND ").Append(lField).Append(" LIKE @").Append(lField);
                            lParameters.AddRange(new object[] { "@" + lField, aJob.Prop(lField) });
                        }
                    if (aJob.Prop("StartTime") != null)
                    {
                        lSQL.Append(" AND StartTime >= @start");
                        lParameters.AddRange(new object[] { "@start", Xml.ParseDate(aJob.Prop("StartTime")) });
                    }
                    if (aJob.Prop("EndTime") != null)
                    {
                        lSQL.Append(" AND EndTime <= @end");
                        lParameters.AddRange(new object[] { "@end", Xml.ParseDate(aJob.Prop("EndTime")) });
                    }
                    string lStatistic = CPAStatistics.FirstOrDefault(x => string.Equals(x, aJob.Prop("Statistic"), StringComparison.OrdinalIgnoreCase));
                    lSQL.Append(" ORDER BY ").Append(lStatistic == null ? "StartTime" : lStatistic + " DESC");
                    int lTop;
                    if (int.TryParse(aJob.Prop("RowCount"), out lTop) && lTop >= 0)
                    {
                        lSQL.Append(" OFFSET 0 ROWS FETCH NEXT @top ROWS ONLY");
                        lParameters.AddRange(new object[] { "@top", lTop });
                    }
                    int lRow = 0;
                    foreach (Dictionary<string, string> r in s.Rows(lSQL.ToString(), lParameters.ToArray()))
                        lSize += Found(lFound, aSplitter, r, "SQLText", ++lRow);
                }
            aJob.Size = lSize;
            return lFound;
        }

        /// <summary>Adds the statements of a row's text column, each carrying the row's other columns; the length of the text.</summary>
        static int Found(List<FoundSQL> aFound, SqlSplitter aSplitter, Dictionary<string, string> aRow, string aColumn, int aRowNumber)
        {
            string lText;
            if (!aRow.TryGetValue(aColumn, out lText) || lText == null)
                return 0;
            foreach (FoundSQL lSQL in aSplitter.Split(lText, "", false))
            {
                lSQL.Line = aRowNumber;
                lSQL.Trace = aRow.Where(c => c.Value != null && !string.Equals(c.Key, aColumn, StringComparison.OrdinalIgnoreCase)).ToDictionary(c => c.Key, c => c.Value, StringComparer.OrdinalIgnoreCase);
                aFound.Add(lSQL);
            }
            return lText.Length;
        }
    }
}
