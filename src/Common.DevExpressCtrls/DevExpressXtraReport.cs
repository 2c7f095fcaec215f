using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The program's report: it lays the user's font over its controls, except those named in
    /// ReportUIComponent_NoCustomFontNeeded (logos, titles).
    /// </summary>
    public partial class DevExpressXtraReport : XtraReport
    {
        public static List<string> ReportUIComponent_NoCustomFontNeeded = new List<string>();

        /// <summary>Every control keeps its size and style in the family of aFont; null keeps the designed fonts.</summary>
        public void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            if (aFont != null)
                UseCustomFont(this, aFont);
        }

        static void UseCustomFont(XRControl aParent, Font aFont)
        {
            foreach (XRControl lControl in aParent.Controls)
            {
                if (!ReportUIComponent_NoCustomFontNeeded.Contains(lControl.Name))
                    lControl.Font = new Font(aFont.FontFamily, lControl.Font.Size, lControl.Font.Style);
                UseCustomFont(lControl, aFont);
            }
        }
    }
}
