using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.SQLSvr.Common
{
    public static partial class TSqlsvrCommon
    {
        /// <summary>
        /// Which rows of a grid an action works on, one value a purpose; the panels' other
        /// spellings are second names of these values.
        /// </summary>
        public enum TActionScope
        {
            All,
            AllJobs = All, Entiregroup = All, FullGrid = All, Group = All, ScopeAll = All, TAll = All,
            Selected,
            ListOfJobs = Selected, ScopeSelectOnly = Selected, SelectScope = Selected, SelectedJobs = Selected, Selectedrows = Selected, TSelectedParentRowsAndTheirChildren = Selected,
            Focusedrow,
            CurrentJob = Focusedrow, Job = Focusedrow, One = Focusedrow, ScopeCurrent = Focusedrow, TCurrentSelectedJob = Focusedrow, ThisJob = Focusedrow,
            Checked
        }

        /// <summary>The modules and windows that keep layouts of their own.</summary>
        public enum Layouts
        {
            None,
            Scanner,
            SQLScanner,
            ScannerTempTableManager
        }

        /// <summary>The parts of a module's window whose layouts are kept apart.</summary>
        public enum TLayoutsSubName
        {
            card,
            TempTableWindow
        }

        /// <summary>
        /// The row objects of a grid in the scope: all data rows in the grid's order, the selected
        /// data rows, or the focused one.
        /// </summary>
        public static List<T> GetRows<T>(GridView aView, TActionScope aScope, object aTag)
        {
            List<int> lHandles = new List<int>();
            switch (aScope)
            {
                case TActionScope.Selected:
                    lHandles.AddRange(aView.GetSelectedRows());
                    break;
                case TActionScope.Focusedrow:
                    lHandles.Add(aView.FocusedRowHandle);
                    break;
                default:
                    for (int i = 0; i < aView.DataRowCount; i++)
                        lHandles.Add(i);
                    break;
            }
            List<T> lRows = new List<T>();
            foreach (int lHandle in lHandles)
                if (lHandle >= 0 && aView.GetRow(lHandle) is T)
                    lRows.Add((T)aView.GetRow(lHandle));
            return lRows;
        }

        /// <summary>Warns that the action aMessage names takes one row at a time, and returns true, when more than one row is selected.</summary>
        public static bool WarningSingleOnly(GridView aView, string aMessage)
        {
            if (GetRows<object>(aView, TActionScope.Selected, null).Count <= 1)
                return false;
            ShowMessage.Warning(aMessage + " takes one row at a time: select a single row and try again.");
            return true;
        }

        /// <summary>The help file beside the program.</summary>
        public static string GetSqlHelpFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLScanner.chm");
        }

        public static void ShowSqlHelpTopic(Control aParent, int aTopicID)
        {
            Help.ShowHelp(aParent, GetSqlHelpFile(), HelpNavigator.TopicId, aTopicID.ToString());
        }

        /// <summary>A PA statistic's name as words: "TotalCPUTime" or "total_cpu_time" gives "Total CPU Time".</summary>
        public static string GetPAStatisticDisplayText(string aStatistic)
        {
            string lText = Regex.Replace((aStatistic ?? "").Replace('_', ' '), "(?<=[a-z])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
            return Regex.Replace(lText, @"\b[a-z]", m => m.Value.ToUpper());
        }
    }
}
