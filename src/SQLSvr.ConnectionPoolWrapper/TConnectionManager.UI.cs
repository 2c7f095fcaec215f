/*
 * Builds a ConnectionProfile from a profile string, combining the display text and the parsed
 * user, host and login mode.
 */
namespace Quest.Tuning.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>A connection profile as the job list offers it.</summary>
    public partial class ConnectionProfile
    {
        public string ServerName;
        public string LoginName;
        public SQLSvrAuthMode AuthMode;
        public string ProfileString;
        public string LookupDisplay;
    }

    public static partial class TConnectionManager
    {
        public static void ReverseConnectionString(string aProfile, out ConnectionProfile aConnection)
        {
            // LookupDisplay comes from the string overload, e.g. "srv (Windows Authentication)",
            // or "" when nothing parses.
            aConnection = new ConnectionProfile { ProfileString = aProfile, LookupDisplay = ReverseConnectionString(aProfile) };
            ReverseConnectionString(aProfile, out aConnection.LoginName, out aConnection.ServerName, out aConnection.AuthMode);
        }
    }
}
