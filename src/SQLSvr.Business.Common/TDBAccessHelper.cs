using System;
using System.Collections.Generic;
using System.Data.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;

namespace Quest.Tuning.SQLSvr.Business.Common
{
    /// <summary>
    /// The server behind one connection profile (ProfileString): its databases, users, and the login's current database,
    /// schema and user. SQL Server's SQL, values as parameters; the stand-in answers it through stubs/sqlserver/.
    /// </summary>
    public partial class TDBAccessHelper
    {
        private string FProfileString;

        public string ProfileString
        {
            get { return FProfileString; }
            set { FProfileString = value; }
        }

        public string CurrentDatabase
        {
            get { return Scalar(null, "SELECT DB_NAME()"); }
        }

        public string CurrentSchema
        {
            get { return Scalar(null, "SELECT SCHEMA_NAME()"); }
        }

        public string CurrentUser
        {
            get { return Scalar(null, "SELECT USER_NAME()"); }
        }

        /// <summary>
        /// The server's major version ("15" of "15.0.2000.5").
        /// </summary>
        public string SQLSvrMajorVersionforDisplay
        {
            get { return Scalar(null, "SELECT CAST(SERVERPROPERTY('ProductVersion') AS varchar(128))").Split('.')[0]; }
        }

        /// <summary>
        /// True when a connection on the profile opens.
        /// </summary>
        public static bool CheckConnection(string aProfile)
        {
            return !String.IsNullOrEmpty(aProfile) && TConnectionManager.CheckConnProfile(aProfile);
        }

        public bool CheckConnection()
        {
            return CheckConnection(FProfileString);
        }

        /// <summary>
        /// The database a profile connects to (its Database / Initial Catalog), "" when it names none.
        /// </summary>
        public static string ExtractTheConnectToDatabase(string aProfile)
        {
            return TConnectionManager.Value(TConnectionManager.Parse(aProfile), "Database", "Initial Catalog");
        }

        public List<string> GetDatabases()
        {
            return Column(null, "SELECT name FROM sys.databases ORDER BY name");
        }

        /// <summary>
        /// The users of a database (the current one when aDatabase is empty).
        /// </summary>
        public List<string> GetUsers(string aDatabase)
        {
            return Column(aDatabase, "SELECT name FROM sys.database_principals WHERE type IN ('S', 'U') ORDER BY name");
        }

        /// <summary>
        /// Whether the login can switch to the database; aError tells why not.
        /// </summary>
        public bool TryToUseDatabase(string aDatabase, ref string aError)
        {
            try
            {
                using (TConnectionManager.OpenConnection(FProfileString, aDatabase))
                {
                    return true;
                }
            }
            catch (DbException e)
            {
                aError = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Whether the login can act as aUser in aDatabase (IMPERSONATE on that database user); an empty user is the login's own.
        /// </summary>
        public bool TryToSetUser(string aDatabase, string aUser, ref string aError)
        {
            if (String.IsNullOrEmpty(aUser))
            {
                return TryToUseDatabase(aDatabase, ref aError);
            }
            try
            {
                if (Scalar(aDatabase, "SELECT HAS_PERMS_BY_NAME(@user, 'USER', 'IMPERSONATE')", "@user", aUser) == "1")
                {
                    return true;
                }
                aError = "The login cannot act as the user " + aUser + " in the database " + aDatabase + ".";
            }
            catch (DbException e)
            {
                aError = e.Message;
            }
            return false;
        }

        protected DbCommand Command(DbConnection aConnection, string aSQL, params object[] aParameters)
        {
            DbCommand lCommand = aConnection.CreateCommand();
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

        /// <summary>
        /// The first column of every row the query returns in aDatabase.
        /// </summary>
        protected List<string> Column(string aDatabase, string aSQL, params object[] aParameters)
        {
            List<string> lValues = new List<string>();
            using (DbConnection lConnection = TConnectionManager.OpenConnection(FProfileString, aDatabase))
            using (DbDataReader lReader = Command(lConnection, aSQL, aParameters).ExecuteReader())
            {
                while (lReader.Read())
                {
                    lValues.Add(Convert.ToString(lReader.GetValue(0)));
                }
            }
            return lValues;
        }

        /// <summary>
        /// The query's one value as text; "" when the server cannot be reached or answers nothing.
        /// </summary>
        protected string Scalar(string aDatabase, string aSQL, params object[] aParameters)
        {
            if (String.IsNullOrEmpty(FProfileString))
            {
                return "";
            }
            List<string> lValues;
            try
            {
                lValues = Column(aDatabase, aSQL, aParameters);
            }
            catch (DbException) when (aParameters.Length == 0)
            {
                return "";
            }
            return lValues.Count > 0 ? lValues[0] : "";
        }
    }
}
