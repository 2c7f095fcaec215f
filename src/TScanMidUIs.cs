/*
 * Int-backed identifiers, numbered 0 to 7 without gaps, for the scanner's views, from the base UI
 * to the SQL text.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    public enum TScanMidUIs : int
    {
        ScannerBaseUI = 0,
        GuidelinePage = 1,
        Description = 2,
        GroupList = 3,
        GroupSummary =4,
        JobList = 5,
        SQLList = 6,
        SQLText = 7
    }
}
