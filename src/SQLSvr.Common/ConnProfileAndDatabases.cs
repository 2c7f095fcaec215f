using System.Collections.Generic;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A connection profile that jobs use, with the parsing databases (and their users) the jobs name on it.
    /// </summary>
    public partial class ConnProfileAndDatabases
    {
        public string ConnProfileString;
        public string ConnProfileStringDisplay;
        public List<DatabaseAndUsers> DatabaseAndUsersList;
    }

    /// <summary>
    /// A parsing database (IsDefault: the profile's own) with the parsing users jobs name in it.
    /// </summary>
    public partial class DatabaseAndUsers
    {
        public string Database;
        public bool IsDefault;
        public List<DBUser> UserList;
    }

    /// <summary>
    /// A parsing user (IsDefault: the login's own).
    /// </summary>
    public partial class DBUser
    {
        public string User;
        public bool IsDefault;
    }
}
