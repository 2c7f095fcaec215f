/*
 * Builds RTF for the read-only RichTextBoxes. Escape turns plain text into RTF body text, and
 * Document wraps a body in a header that holds the two-font table and a colour table made from the
 * given colours.
 */
using System.Drawing;
using System.Text;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// Formatted text for the read-only RichTextBoxes that show SQL and SQL information: font 0 Tahoma, font 1 Courier New,
    /// colour n the nth of the document's colours.
    /// </summary>
    internal static class TRtfText
    {
        public static string Escape(string aText)
        {
            StringBuilder lRtf = new StringBuilder();
            foreach (char c in aText ?? "")
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    lRtf.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    lRtf.Append("\\line ");
                }
                else if (c == '\t')
                {
                    lRtf.Append("\\tab ");
                }
                else if (c > 127)
                {
                    lRtf.Append("\\u").Append((int)(short)c).Append('?');
                }
                else if (c != '\r')
                {
                    lRtf.Append(c);
                }
            }
            return lRtf.ToString();
        }

        public static string Document(string aBody, params Color[] aColors)
        {
            // The colour table opens with an empty entry, so colour 0 is the default and the first
            // of aColors is \cf1.
            StringBuilder lRtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fswiss Tahoma;}{\\f1\\fmodern Courier New;}}{\\colortbl ;");
            foreach (Color lColor in aColors)
            {
                lRtf.AppendFormat("\\red{0}\\green{1}\\blue{2};", lColor.R, lColor.G, lColor.B);
            }
            return lRtf.Append("}").Append(aBody).Append("}").ToString();
        }
    }
}
