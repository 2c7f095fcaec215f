/*
 * Shows a plan by running the Xml setter: the virtual ParsePlan turns the text into statement
 * roots with operator inputs below them, and a failure or an empty result becomes FMessage
 * instead. ShowPlan then places every node on a grid of rows and depth levels, sizes the scrolling
 * canvas, rebuilds the tree and formats the text view. Graph_Paint later draws from the positions
 * ShowPlan stored. FMessage is set exactly when FRoots is empty. CurrentViewType shows one of the
 * three docked views at a time and checks its toolbar button, and the choice can be saved to and
 * loaded from a small XML file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Common.CommonCtrls
{
    /// <summary>
    /// One operator of a plan: what it does, on which object, its estimated cost (with its inputs; -1 unknown) and rows, its
    /// other properties, and its inputs.
    /// </summary>
    public partial class TPlanNode
    {
        public string Operation;
        public string Detail;
        /// <summary>
        /// -1 marks an unknown cost; OwnCost, Percent and both views test for any negative value,
        /// not for -1 exactly.
        /// </summary>
        public double Cost = -1;
        public double Rows = -1;
        public List<string> Properties = new List<string>();
        public List<TPlanNode> Children = new List<TPlanNode>();
        /// <summary>
        /// Top-left corner of the node's box in unscrolled canvas pixels, set by Place on each
        /// ShowPlan and read by DrawNode.
        /// </summary>
        internal Point Position;

        /// <summary>The operator's own cost: its cost less its inputs' (-1 unknown).</summary>
        public double OwnCost
        {
            // E.g. Cost 10 with inputs of cost 6 and -1: the unknown input is skipped, giving 4;
            // inputs summing to 12 would give -2, which Max clamps to 0.
            get { return Cost < 0 ? -1 : Math.Max(0, Cost - Children.Where(c => c.Cost > 0).Sum(c => c.Cost)); }
        }
    }

    /// <summary>
    /// Shows a statement's execution plan as PanlViewType selects (toolbar): the operators drawn as a graph (the statement
    /// at the left, each operator's inputs to its right), as a tree with their properties, or as the plan's own text. A
    /// server's plan view reads its plans in ParsePlan.
    /// </summary>
    public partial class ucExplainPlan : XtraUserControl
    {
        public delegate void TShowPlanHelp();

        /// <summary>
        /// Each depth level takes 220 px across (box 180 plus gap 40) and each row 76 px down (62
        /// plus 14), with a 10 px margin; connectors turn at the middle of the gap.
        /// </summary>
        private const int CBoxWidth = 180, CBoxHeight = 62, CGapX = 40, CGapY = 14, CMargin = 10;

        /// <summary>The graph's canvas: scrolls and paints without flicker.</summary>
        private class TGraphCanvas : Panel
        {
            public TGraphCanvas()
            {
                DoubleBuffered = true;
                AutoScroll = true;
                BackColor = Color.White;
            }
        }

        private readonly ToolStrip FToolBar = new ToolStrip() { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly Dictionary<PanlViewType, ToolStripButton> FViewButtons = new Dictionary<PanlViewType, ToolStripButton>();
        private readonly TGraphCanvas FGraph = new TGraphCanvas() { Dock = DockStyle.Fill };
        private readonly TreeView FTree = new TreeView() { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        private readonly TextBox FRaw = new TextBox() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both,
            WordWrap = false, BackColor = Color.White, Font = new Font("Courier New", 9F) };
        /// <summary>
        /// Set together by the Xml setter and read by ShowPlan and Graph_Paint; FMessage is
        /// non-null exactly when FRoots is empty.
        /// </summary>
        private List<TPlanNode> FRoots = new List<TPlanNode>();
        private string FXml;
        private string FMessage;
        private PanlViewType FViewType = PanlViewType.Graph;

        public ucExplainPlan()
        {
            // One toggle button per view, with Raw labelled Plan Text; each lambda captures its
            // own lType, since a foreach variable is new in each pass.
            foreach (PanlViewType lType in new[] { PanlViewType.Graph, PanlViewType.Tree, PanlViewType.Raw })
            {
                ToolStripButton lButton = new ToolStripButton(lType == PanlViewType.Raw ? "Plan Text" : lType.ToString());
                lButton.Click += (s, e) => CurrentViewType = lType;
                FViewButtons[lType] = lButton;
                FToolBar.Items.Add(lButton);
            }
            FToolBar.Items.Add(new ToolStripSeparator());
            // Raises ShowSSPlanHelp; with no handler attached the click does nothing.
            FToolBar.Items.Add(new ToolStripButton("Help", null, (s, e) => ShowSSPlanHelp?.Invoke()));
            FGraph.Paint += Graph_Paint;
            // The toolbar is added last so that docking, which starts from the back of the
            // z-order, gives it the top strip before the three Fill views share the rest.
            Controls.AddRange(new Control[] { FGraph, FTree, FRaw, FToolBar });
            // Goes through the Xml setter so the views start with the No execution plan message
            // instead of blank.
            Xml = null;
            CurrentViewType = PanlViewType.Graph;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event TShowPlanHelp ShowSSPlanHelp;

        public PanlViewType CurrentViewType
        {
            get { return FViewType; }
            set
            {
                FViewType = value;
                // Exactly one of the three Fill views stays visible, and the loop checks only the
                // matching button, so a view set from code or a saved preference also updates the
                // toolbar.
                FGraph.Visible = value == PanlViewType.Graph;
                FTree.Visible = value == PanlViewType.Tree;
                FRaw.Visible = value == PanlViewType.Raw;
                foreach (KeyValuePair<PanlViewType, ToolStripButton> lButton in FViewButtons)
                {
                    lButton.Value.Checked = lButton.Key == value;
                }
            }
        }

        /// <summary>The server whose plans are shown; starts with no plan.</summary>
        public void Init(TDatabaseType aDatabaseType)
        {
            DatabaseType = aDatabaseType;
            // Drops any plan read for the previous server type.
            Clear();
        }

        protected TDatabaseType DatabaseType { get; private set; }

        /// <summary>
        /// The plan shown (null or empty: none). A plan that cannot be read shows why in the graph and tree, and its text.
        /// </summary>
        public string Xml
        {
            get { return FXml; }
            set
            {
                // The setter may be called from a worker thread; it re-runs itself on the UI
                // thread and waits through Invoke, because parsing ends in ShowPlan, which updates
                // the controls.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => Xml = value));
                    return;
                }
                FXml = value;
                FMessage = null;
                // A parse failure never escapes: its message is shown in the graph and tree, while
                // FXml keeps the input so Plan Text still shows it.
                try
                {
                    FRoots = string.IsNullOrWhiteSpace(value) ? new List<TPlanNode>() : ParsePlan(value);
                }
                catch (Exception lError)
                {
                    FRoots = new List<TPlanNode>();
                    FMessage = "The plan could not be read: " + lError.Message;
                }
                if (FRoots.Count == 0 && FMessage == null)
                {
                    // Empty or whitespace input reads as No execution plan; text that parsed but
                    // gave no roots reads as The plan has no operators.
                    FMessage = string.IsNullOrWhiteSpace(value) ? "No execution plan." : "The plan has no operators.";
                }
                ShowPlan();
            }
        }

        public void Clear()
        {
            Xml = null;
        }

        /// <summary>The operators of aPlan, a root a statement.</summary>
        protected virtual List<TPlanNode> ParsePlan(string aPlan)
        {
            // The base reads nothing, so without an override any non-empty plan shows The plan has
            // no operators.
            return new List<TPlanNode>();
        }

        #region Plan preference (the view type, kept in the layouts folder)
        private static string PreferenceFile(string aFileName)
        {
            // Files live in the Layouts folder under TCommon.DataFolder.
            return Path.Combine(TCommon.DataFolder, "Layouts", aFileName);
        }

        public void SavePlanUserPreference(string aFileName)
        {
            // Save does not create folders, so the Layouts folder is made first; CreateDirectory
            // does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(PreferenceFile(aFileName)));
            // Only the view type is kept: a PlanPreference element whose ViewType attribute holds
            // the enum name, such as Tree.
            new XElement("PlanPreference", new XAttribute("ViewType", FViewType)).Save(PreferenceFile(aFileName));
        }

        public void LoadPlanUserPreference(string aFileName)
        {
            PanlViewType lType;
            // A missing file, a missing attribute (a null string fails TryParse) or an unknown
            // name leaves the current view unchanged.
            if (File.Exists(PreferenceFile(aFileName)) && Enum.TryParse((string)XElement.Load(PreferenceFile(aFileName)).Attribute("ViewType"), out lType))
            {
                CurrentViewType = lType;
            }
        }

        public static void ResetDefaultLayout(string aFileName)
        {
            File.Delete(PreferenceFile(aFileName));
        }
        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The back colour from Appearance, when enabled, goes to the graph and tree once the
            // handle exists; the Plan Text box stays white.
            if (Appearance.Options.UseBackColor)
            {
                FGraph.BackColor = FTree.BackColor = Appearance.BackColor;
            }
        }

        private void ShowPlan()
        {
            // The row counter runs across all statements, so a second statement's operators start
            // below the last row of the first.
            int lRow = 0;
            foreach (TPlanNode lRoot in FRoots)
            {
                Place(lRoot, 0, ref lRow);
            }
            // E.g. depth 3 and 2 rows give a canvas of 20 + 3 * 220 = 680 by 20 + 2 * 76 = 172
            // pixels; with no roots only the margins remain.
            FGraph.AutoScrollMinSize = new Size(CMargin * 2 + (Depth(FRoots) * (CBoxWidth + CGapX)), CMargin * 2 + lRow * (CBoxHeight + CGapY));
            FGraph.Invalidate();
            // BeginUpdate and EndUpdate keep the tree from redrawing while it is cleared, refilled
            // and expanded.
            FTree.BeginUpdate();
            FTree.Nodes.Clear();
            if (FMessage != null)
            {
                FTree.Nodes.Add(FMessage);
            }
            foreach (TPlanNode lRoot in FRoots)
            {
                // Each statement's own cost is the total that its operators' percentages are taken
                // against.
                FTree.Nodes.Add(TreeNodeOf(lRoot, lRoot.Cost));
            }
            FTree.ExpandAll();
            FTree.EndUpdate();
            string lText = FXml ?? "";
            try
            {
                // Text that starts like XML is re-indented for reading; if it fails to parse, the
                // text is kept as it came.
                lText = lText.TrimStart().StartsWith("<") ? XDocument.Parse(lText).ToString() : lText;
            }
            catch (System.Xml.XmlException)
            {
            }
            // Turning CRLF into LF first and then every LF into Environment.NewLine gives line
            // breaks that the multiline TextBox shows, whichever ending the plan used.
            FRaw.Text = lText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private static int Depth(List<TPlanNode> aNodes)
        {
            // Number of levels on the longest chain, e.g. statement, join and scan give 3; an
            // empty list gives 0.
            return aNodes.Count == 0 ? 0 : 1 + aNodes.Max(n => Depth(n.Children));
        }

        /// <summary>A leaf takes the next row; an operator sits on the row of its first input.</summary>
        private static void Place(TPlanNode aNode, int aDepth, ref int aRow)
        {
            // The node's row is the first free row on entry, which its first input or the leaf
            // itself takes. E.g. a statement with two scan inputs and aRow 0: the first scan takes
            // row 0, the second row 1, aRow ends at 2 and the statement sits on row 0.
            int lRow = aRow;
            foreach (TPlanNode lChild in aNode.Children)
            {
                Place(lChild, aDepth + 1, ref aRow);
            }
            // Only leaves use up a row, so the total row count equals the number of leaves.
            aRow = aNode.Children.Count == 0 ? aRow + 1 : aRow;
            aNode.Position = new Point(CMargin + aDepth * (CBoxWidth + CGapX), CMargin + lRow * (CBoxHeight + CGapY));
        }

        private static string Percent(TPlanNode aNode, double aTotal)
        {
            // The operator's own share of the statement total, e.g. OwnCost 4 against 10 gives
            // 40%; an unknown cost gives empty text, and a zero or unknown total gives 0%.
            return aNode.Cost < 0 ? "" : aTotal > 0 ? (aNode.OwnCost / aTotal).ToString("0%", CultureInfo.CurrentCulture) : "0%";
        }

        private static TreeNode TreeNodeOf(TPlanNode aNode, double aTotal)
        {
            // E.g. Index Seek [detail]  cost 0.0033 (12%), rows 1; the detail, cost and rows parts
            // appear only when known.
            string lText = aNode.Operation + (string.IsNullOrEmpty(aNode.Detail) ? "" : " [" + aNode.Detail + "]");
            if (aNode.Cost >= 0)
            {
                lText += "  cost " + aNode.Cost.ToString("0.####", CultureInfo.CurrentCulture) + " (" + Percent(aNode, aTotal) + ")";
            }
            if (aNode.Rows >= 0)
            {
                lText += ", rows " + aNode.Rows.ToString("0.##", CultureInfo.CurrentCulture);
            }
            TreeNode lTreeNode = new TreeNode(lText);
            foreach (string lProperty in aNode.Properties)
            {
                // Properties come before the inputs and are grey, so the inputs' subtrees stay
                // below them.
                lTreeNode.Nodes.Add(new TreeNode(lProperty) { ForeColor = Color.Gray });
            }
            foreach (TPlanNode lChild in aNode.Children)
            {
                lTreeNode.Nodes.Add(TreeNodeOf(lChild, aTotal));
            }
            return lTreeNode;
        }

        private void Graph_Paint(object sender, PaintEventArgs e)
        {
            // AutoScrollPosition is negative once scrolled, so translating by it lets nodes be
            // drawn at their unscrolled Position.
            e.Graphics.TranslateTransform(FGraph.AutoScrollPosition.X, FGraph.AutoScrollPosition.Y);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (FMessage != null)
            {
                // The message is drawn only when there are no roots, so it never overlaps a box.
                e.Graphics.DrawString(FMessage, Font, Brushes.DimGray, CMargin, CMargin);
            }
            // The bold font and arrow pen are made for each paint and disposed when it ends.
            using (Font lBold = new Font(Font, FontStyle.Bold))
            using (Pen lArrow = new Pen(Color.Gray, 1.5f) { CustomEndCap = new AdjustableArrowCap(4, 4) })
            {
                foreach (TPlanNode lRoot in FRoots)
                {
                    // Each statement's cost is passed down as the total for its operators'
                    // percentages.
                    DrawNode(e.Graphics, lRoot, lRoot.Cost, lBold, lArrow);
                }
            }
        }

        private void DrawNode(Graphics aGraphics, TPlanNode aNode, double aTotal, Font aBold, Pen aArrow)
        {
            Rectangle lBox = new Rectangle(aNode.Position, new Size(CBoxWidth, CBoxHeight));
            foreach (TPlanNode lChild in aNode.Children)
            {
                // The connector leaves the input's left edge at mid-height, turns in the middle of
                // the gap, and ends with the arrow cap on this box's right edge.
                int lMid = lBox.Right + CGapX / 2;
                int lChildY = lChild.Position.Y + CBoxHeight / 2;
                aGraphics.DrawLines(aArrow, new[] { new Point(lChild.Position.X, lChildY), new Point(lMid, lChildY),
                    new Point(lMid, lBox.Top + CBoxHeight / 2), new Point(lBox.Right, lBox.Top + CBoxHeight / 2) });
                // Depth first: each input's subtree is drawn right after its connector, and this
                // box after all its inputs.
                DrawNode(aGraphics, lChild, aTotal, aBold, aArrow);
            }
            aGraphics.FillRectangle(Brushes.AliceBlue, lBox);
            aGraphics.DrawRectangle(Pens.SteelBlue, lBox);
            // Text is clipped to the box width with an ellipsis instead of wrapping, because the
            // box height is fixed.
            StringFormat lFormat = new StringFormat() { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            // Lines are 14 px tall and start 3 px inside, so the operation plus at most three more
            // lines end at 59 px, inside the 62 px box.
            RectangleF lLine = new RectangleF(lBox.X + 4, lBox.Y + 3, CBoxWidth - 8, 14);
            aGraphics.DrawString(aNode.Operation, aBold, Brushes.Black, lLine, lFormat);
            // A missing detail or an unknown cost or row count gives a null entry that is skipped,
            // so the remaining lines close up.
            foreach (string lText in new[] { aNode.Detail, aNode.Cost < 0 ? null : "Cost: " + Percent(aNode, aTotal) + " (" + aNode.Cost.ToString("0.####", CultureInfo.CurrentCulture) + ")",
                aNode.Rows < 0 ? null : "Rows: " + aNode.Rows.ToString("0.##", CultureInfo.CurrentCulture) })
            {
                if (!string.IsNullOrEmpty(lText))
                {
                    lLine.Y += 14;
                    aGraphics.DrawString(lText, Font, Brushes.DimGray, lLine, lFormat);
                }
            }
        }
    }
}
