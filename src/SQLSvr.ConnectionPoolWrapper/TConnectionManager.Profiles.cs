using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// Connection profiles: a profile is an ADO.NET connection string. The program's .config lists the offered profiles under
    /// &lt;connectionStrings&gt; with their providerName (System.Data.SqlClient for SQL Server, Npgsql for the stand-in); a profile
    /// not listed there is an Npgsql one when it names a Host, else a SqlClient one.
    /// </summary>
    public static partial class TConnectionManager
    {
        private const string CStandInProvider = "Npgsql";
        private static readonly HashSet<string> FConnected = new HashSet<string>();
        private static readonly Dictionary<string, string> FModuleVersions = new Dictionary<string, string>();

        public static string ProviderOf(string aProfile)
        {
            ConnectionStringSettings lListed = ConfigurationManager.ConnectionStrings.Cast<ConnectionStringSettings>().FirstOrDefault(c => c.ConnectionString == aProfile);
            if (lListed != null && !String.IsNullOrEmpty(lListed.ProviderName))
            {
                return lListed.ProviderName;
            }
            return Parse(aProfile).ContainsKey("Host") ? CStandInProvider : "System.Data.SqlClient";
        }

        /// <summary>
        /// The provider's factory from the DbProviderFactories of the .config; a process whose .config does not register the
        /// stand-in's provider (the tests) loads it from its assembly beside the program.
        /// </summary>
        public static DbProviderFactory Factory(string aProvider)
        {
            try
            {
                return DbProviderFactories.GetFactory(aProvider);
            }
            catch (ArgumentException) when (aProvider == CStandInProvider)
            {
                return (DbProviderFactory)Type.GetType("Npgsql.NpgsqlFactory, Npgsql", true).GetField("Instance").GetValue(null);
            }
        }

        /// <summary>
        /// An open connection on the profile, switched to aDatabase when one is given.
        /// </summary>
        public static DbConnection OpenConnection(string aProfile, string aDatabase)
        {
            DbConnection lConnection = Factory(ProviderOf(aProfile)).CreateConnection();
            try
            {
                lConnection.ConnectionString = aProfile;
                lConnection.Open();
                if (!String.IsNullOrEmpty(aDatabase) && aDatabase != lConnection.Database)
                {
                    lConnection.ChangeDatabase(aDatabase);
                }
                lock (FConnected)
                {
                    FConnected.Add(aProfile);
                }
                return lConnection;
            }
            catch
            {
                lConnection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// True when a connection on the profile opens (an empty profile needs none); a failure is logged.
        /// </summary>
        public static bool CheckConnProfile(string aProfile)
        {
            return CheckConnProfile(aProfile, new string[] { });
        }

        /// <summary>
        /// As CheckConnProfile(aProfile), and each of aDatabases must be reachable on it too.
        /// </summary>
        public static bool CheckConnProfile(string aProfile, string[] aDatabases)
        {
            if (String.IsNullOrEmpty(aProfile))
            {
                return true;
            }
            try
            {
                using (DbConnection lConnection = OpenConnection(aProfile, null))
                {
                    foreach (string lDatabase in aDatabases.Where(d => !String.IsNullOrEmpty(d)))
                    {
                        lConnection.ChangeDatabase(lDatabase);
                    }
                }
                return true;
            }
            catch (Exception e) when (e is DbException || e is ArgumentException || e is InvalidOperationException || e is System.Net.Sockets.SocketException)
            {
                lock (FConnected)
                {
                    FConnected.Remove(aProfile);
                }
                TBaseLogMessage.SendLog(LogCategory.Scanner, "Connection to " + ReverseConnectionString(aProfile) + " failed: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// True when every profile has connected and its last check did not fail.
        /// </summary>
        public static bool IsConnected(string[] aProfiles)
        {
            lock (FConnected)
            {
                return aProfiles.All(p => FConnected.Contains(p));
            }
        }

        public static void AddModuleVersionPairToList(string aModule, string aVersion)
        {
            lock (FModuleVersions)
            {
                FModuleVersions[aModule] = aVersion;
            }
        }

        /// <summary>
        /// The profile as shown: "user@host", or "host (Windows Authentication)"; "" for no profile.
        /// </summary>
        public static string ReverseConnectionString(string aProfile)
        {
            string lUser, lHost;
            SQLSvrAuthMode lAuth;
            ReverseConnectionString(aProfile, out lUser, out lHost, out lAuth);
            return lAuth == SQLSvrAuthMode.Unknown ? "" : lAuth == SQLSvrAuthMode.SQLSvrAuthWindows ? lHost + " (Windows Authentication)" : lUser + "@" + lHost;
        }

        /// <summary>
        /// The user, host (with a port other than the default) and authentication of a profile.
        /// </summary>
        public static void ReverseConnectionString(string aProfile, out string aUser, out string aHost, out SQLSvrAuthMode aAuthMode)
        {
            Dictionary<string, string> lKeys = Parse(aProfile);
            aUser = Value(lKeys, "User ID", "UID", "User", "Username", "User Name");
            aHost = Value(lKeys, "Host", "Server", "Data Source", "Address", "Addr");
            string lPort = Value(lKeys, "Port");
            if (lPort != "" && lPort != "5432")
            {
                aHost += ":" + lPort;
            }
            string lIntegrated = Value(lKeys, "Integrated Security", "Trusted_Connection").ToLowerInvariant();
            aAuthMode = lKeys.Count == 0 ? SQLSvrAuthMode.Unknown
                : lIntegrated == "true" || lIntegrated == "sspi" || lIntegrated == "yes" ? SQLSvrAuthMode.SQLSvrAuthWindows : SQLSvrAuthMode.SQLSvrAuthSQLServer;
        }

        /// <summary>
        /// The profiles of the .config: columns Server, User, Authentication, ProfileString, LookupDisplay, ConnectToDatabase.
        /// </summary>
        public static void RetrieveConnectionProfile(out DataTable aProfiles)
        {
            aProfiles = new DataTable("ConnectionProfiles");
            foreach (string lColumn in new[] { "Server", "User", "Authentication", "ProfileString", "LookupDisplay", "ConnectToDatabase" })
            {
                aProfiles.Columns.Add(lColumn, typeof(string));
            }
            foreach (ConnectionStringSettings lProfile in ConfigurationManager.ConnectionStrings)
            {
                string lUser, lHost;
                SQLSvrAuthMode lAuth;
                ReverseConnectionString(lProfile.ConnectionString, out lUser, out lHost, out lAuth);
                aProfiles.Rows.Add(lHost, lUser, lAuth.ToString(), lProfile.ConnectionString, ReverseConnectionString(lProfile.ConnectionString),
                    Value(Parse(lProfile.ConnectionString), "Database", "Initial Catalog"));
            }
        }

        /// <summary>
        /// The keys of a connection string (any case), empty when it is empty or malformed.
        /// </summary>
        public static Dictionary<string, string> Parse(string aProfile)
        {
            Dictionary<string, string> lKeys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                DbConnectionStringBuilder lBuilder = new DbConnectionStringBuilder() { ConnectionString = aProfile ?? "" };
                foreach (string lKey in lBuilder.Keys)
                {
                    lKeys[lKey] = Convert.ToString(lBuilder[lKey]);
                }
            }
            catch (ArgumentException)
            {
            }
            return lKeys;
        }

        public static string Value(Dictionary<string, string> aKeys, params string[] aNames)
        {
            string lValue = null;
            return aNames.Any(n => aKeys.TryGetValue(n, out lValue)) ? lValue : "";
        }
    }
}
