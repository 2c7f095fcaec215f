using System.Threading;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// The name a module gives its SQL information pages ("HTMLFilenamePrefix_&lt;module&gt;").
    /// </summary>
    public static partial class HTMLFilePrefix
    {
        /// <summary>
        /// The key's text in the module's resources; the module's name when they have none.
        /// </summary>
        public static string LangTran(string aKey)
        {
            string lText = Quest.Tuning.SQLSvr.Scanner.rcScanner.ResourceManager.GetString(aKey, Thread.CurrentThread.CurrentUICulture);
            return string.IsNullOrEmpty(lText) ? aKey.Substring(aKey.IndexOf('_') + 1) : lText;
        }
    }
}
