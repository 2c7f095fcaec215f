using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    /// <summary>The kinds of UI a user may give a font of their own.</summary>
    public enum CustomFontUserType
    {
        BasicFont, Grid, GroupSummaryReport, ReportUI, SQLLayout, SQLReportScannerCustomFont, SQLText, Tuning
    }

    /// <summary>
    /// The user's fonts per kind of UI, from the program's settings ("Font.&lt;kind&gt;", e.g.
    /// "Tahoma, 9pt"). A kind without one keeps the designed fonts.
    /// </summary>
    public static partial class CustomFontUtil
    {
        public static Font GetFont(CustomFontUserType aType)
        {
            string lFont = ConfigurationManager.AppSettings["Font." + aType];
            return string.IsNullOrEmpty(lFont) ? null : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(lFont);
        }

        /// <summary>Gives a grid view's rows the user's font of the kind; reports apply theirs with UseCustomFont.</summary>
        public static void Subscribe(CustomFontUserType aType, object aTarget)
        {
            Font lFont = GetFont(aType);
            if (lFont != null && aTarget is GridView)
                ((GridView)aTarget).Appearance.Row.Font = lFont;
        }
    }
}
