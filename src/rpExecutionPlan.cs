using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The execution-plan subreport of the SQL reports: the plan of one statement, as text (Raw) or drawn as its tree of
    /// operators in grey (Graph) or in colour (Both, Default).
    /// </summary>
    public partial class rpExecutionPlan : XtraReport
    {
        private static readonly Color[] CColors = { Color.LightSkyBlue, Color.PaleGreen, Color.Khaki, Color.LightSalmon, Color.Plum };
        private static readonly Color[] CGreys = { Color.Gainsboro, Color.Silver, Color.DarkGray };
        private DetailBand Detail;
        private XRLabel lblPlan;
        private XRPictureBox picPlan;

        public rpExecutionPlan()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.lblPlan = new XRLabel();
            this.picPlan = new XRPictureBox();
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Multiline = true;
            this.lblPlan.Font = new Font("Courier New", 8.25F);
            this.lblPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.lblPlan.Size = new Size(1000, 20);
            this.picPlan.Name = "picPlan";
            this.picPlan.Size = new Size(1000, 20);
            this.Detail.Name = "Detail";
            this.Detail.Controls.AddRange(new XRControl[] { this.lblPlan, this.picPlan });
            this.Bands.Add(this.Detail);
        }

        /// <summary>
        /// Shows aSQL's plan in aMode; a statement without a plan shows that it has none.
        /// </summary>
        public void PassPlan(TSQL aSQL, TPlanImageMode aMode)
        {
            List<KeyValuePair<int, string>> lNodes = PlanNodes(aSQL.PlanXML);
            bool lText = aMode == TPlanImageMode.Raw || lNodes.Count == 0;
            lblPlan.Visible = lText;
            picPlan.Visible = !lText;
            if (lText)
            {
                lblPlan.Text = lNodes.Count == 0 ? "No execution plan is available for this SQL."
                    : aSQL.PlanXML.TrimStart().StartsWith("<") ? string.Join("\r\n", lNodes.Select(n => new string(' ', 4 * n.Key) + n.Value)) : aSQL.PlanXML;
                return;
            }
            // The page laid out for the previous statement still holds its image: each statement draws its own.
            picPlan.Image = DrawPlan(lNodes, aMode == TPlanImageMode.Graph ? CGreys : CColors);
            picPlan.Height = picPlan.Image.Height;
        }

        /// <summary>
        /// The operators of a plan with their depth in the tree: the RelOp elements of a showplan XML, or the lines of a
        /// text plan whose children start with "->".
        /// </summary>
        private static List<KeyValuePair<int, string>> PlanNodes(string aPlan)
        {
            List<KeyValuePair<int, string>> l = new List<KeyValuePair<int, string>>();
            if (string.IsNullOrWhiteSpace(aPlan))
                return l;
            if (aPlan.TrimStart().StartsWith("<"))
            {
                foreach (XElement lOp in XDocument.Parse(aPlan).Descendants().Where(e => e.Name.LocalName == "RelOp"))
                {
                    string lPhysical = (string)lOp.Attribute("PhysicalOp"), lLogical = (string)lOp.Attribute("LogicalOp");
                    l.Add(new KeyValuePair<int, string>(lOp.Ancestors().Count(e => e.Name.LocalName == "RelOp"),
                        lPhysical + (lLogical != lPhysical ? " (" + lLogical + ")" : "") + ", cost " + (string)lOp.Attribute("EstimatedTotalSubtreeCost")));
                }
                return l;
            }
            foreach (string lLine in aPlan.Split('\n').Select(s => s.TrimEnd('\r')).Where(s => s.Trim().Length > 0))
            {
                int lArrow = lLine.IndexOf("->");
                if (l.Count == 0 || lArrow >= 0)
                    l.Add(new KeyValuePair<int, string>(lArrow < 0 ? 0 : (lArrow + 4) / 6, lLine.Substring(lArrow < 0 ? 0 : lArrow + 2).Trim()));
            }
            return l;
        }

        /// <summary>
        /// The operators as boxes, each below and to the right of its parent and joined to it (1/100 inch at 100 dpi).
        /// </summary>
        private static Bitmap DrawPlan(List<KeyValuePair<int, string>> aNodes, Color[] aColors)
        {
            const int lIndent = 30, lRow = 28, lBox = 22;
            Font lFont = new Font("Tahoma", 8F);
            Bitmap lImage = new Bitmap(1000, aNodes.Count * lRow + 10);
            lImage.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(lImage))
            {
                g.Clear(Color.White);
                for (int i = 0; i < aNodes.Count; i++)
                {
                    int x = 10 + aNodes[i].Key * lIndent, y = 5 + i * lRow;
                    int lParent = aNodes.FindLastIndex(i, n => n.Key < aNodes[i].Key);
                    if (lParent >= 0)
                    {
                        int px = 10 + aNodes[lParent].Key * lIndent + 10;
                        g.DrawLines(Pens.Gray, new[] { new Point(px, 5 + lParent * lRow + lBox), new Point(px, y + lBox / 2), new Point(x, y + lBox / 2) });
                    }
                    int w = Math.Min(lImage.Width - x - 2, (int)g.MeasureString(aNodes[i].Value, lFont).Width + 10);
                    using (SolidBrush lBrush = new SolidBrush(aColors[aNodes[i].Key % aColors.Length]))
                        g.FillRectangle(lBrush, x, y, w, lBox);
                    g.DrawRectangle(Pens.DimGray, x, y, w, lBox);
                    g.DrawString(aNodes[i].Value, lFont, Brushes.Black, x + 5, y + 4);
                }
            }
            lFont.Dispose();
            return lImage;
        }
    }
}
