using System.Windows.Forms;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>The help file's topics, one page "&lt;topic&gt;.htm" each.</summary>
    public enum HelpTopics
    {
        FileShareHomePage, SQLScannerAddJobs, Scan_SQL, Scanner, ScannerClassification, Scanner_CompilerPackages,
        Scanner_EditGroupData, Scanner_ScanSQLPlus, Un_Scanner_Scanning_SQLText_MidLvl, Un_Scanner_Scanning_SQL_Detail_MidLvl,
        Un_Scanner_Scanning_SQL_Information_MidLvl, View_Execution_Plan_Scanner, View_SQL_Information_Scanner,
        View_SQL_Text_Scanner, ucGuidePage
    }

    public static partial class THelpFile
    {
        /// <summary>F1 on aControl opens the topic's page of the help provider's help file.</summary>
        public static void AssignHelpTopic(HelpProvider aHelpProvider, Control aControl, HelpTopics aTopic)
        {
            aHelpProvider.SetHelpNavigator(aControl, HelpNavigator.Topic);
            aHelpProvider.SetHelpKeyword(aControl, aTopic + ".htm");
            aHelpProvider.SetShowHelp(aControl, true);
        }
    }
}
