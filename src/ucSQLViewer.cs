/*
 * Shows SQL read-only as colour-highlighted RTF and offers two hand-off actions, each reachable
 * from a toolbar button and a context-menu item. Setting SQLText stores the text, rebuilds the RTF
 * through Highlight and TRtfText.Document, and refreshes the actions; the text box rebuilds its
 * RTF again whenever it becomes visible. UpdateButtons alone decides which actions show and
 * whether they are enabled. It reruns after every handler add or remove, option change, text
 * change and resize. Either control of an action raises the same event.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Read-only SQL text with keywords, strings and comments highlighted, and a context menu (a toolbar too when the viewer
    /// is taller than a few lines) that hands the SQL on: to optimize (SendToOptimizeSQL) and to plan control
    /// (SendSQLToPlanControl). An action shows while its event has a handler.
    /// </summary>
    public partial class ucSQLViewer : UserControl
    {
        /// <summary>
        /// Alternatives are tried in order: comment, string, word, other. A block comment may run
        /// unclosed to the end of the text, since Singleline lets the dot cross newlines. A string
        /// may lack its closing quote, and doubled quotes stay inside it. The final "." matches any
        /// character, so every character lands in some token and no text is lost. Example: "SELECT
        /// 'it''s' --x" gives word SELECT, other " ", string 'it''s', other " ", comment --x.
        /// </summary>
        private static readonly Regex CTokens = new Regex(@"(?<c>--[^\n]*|/\*.*?(\*/|$))|(?<s>N?'([^']|'')*'?)|(?<w>[A-Za-z_][\w$#]*)|(?<o>[^A-Za-z_'/-]+|.)",
            RegexOptions.Singleline);
        /// <summary>
        /// Anchored at both ends, so only a whole token matches; IgnoreCase lets "select" count as
        /// a keyword.
        /// </summary>
        private static readonly Regex CKeywords = new Regex(@"^(ADD|ALL|ALTER|AND|ANY|AS|ASC|BEGIN|BETWEEN|BY|CASE|CLOSE|COMMIT|CREATE|CROSS|CURSOR|DEALLOCATE|DECLARE|DEFAULT|DELETE|DESC|DISTINCT|DROP|ELSE|END|EXEC|EXECUTE|EXISTS|FETCH|FOR|FROM|FULL|FUNCTION|GO|GROUP|HAVING|IF|IN|INDEX|INNER|INSERT|INTO|IS|JOIN|LEFT|LIKE|MERGE|NOT|NULL|ON|OPEN|OR|ORDER|OUTER|PROC|PROCEDURE|RETURN|RIGHT|ROLLBACK|SELECT|SET|TABLE|THEN|TOP|TRAN|TRANSACTION|TRIGGER|TRUNCATE|UNION|UPDATE|VALUES|VIEW|WHEN|WHERE|WHILE|WITH)$",
            RegexOptions.IgnoreCase);

        private readonly ToolStrip FToolBar = new ToolStrip() { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly ToolStripButton FOptimizeButton = new ToolStripButton("Optimize SQL") { Visible = false };
        private readonly ToolStripButton FPlanControlButton = new ToolStripButton("Send to Plan Control") { Visible = false };
        private readonly ToolStripMenuItem FOptimizeMenu = new ToolStripMenuItem("Optimize SQL");
        private readonly ToolStripMenuItem FPlanControlMenu = new ToolStripMenuItem("Send to Plan Control");
        /// <summary>
        /// These two items are never shown; they only fill the Item of the ItemClickEventArgs that
        /// handlers receive.
        /// </summary>
        private readonly BarButtonItem FOptimizeItem = new BarButtonItem() { Caption = "Optimize SQL", Name = "btnOptimizeSQL" };
        private readonly BarButtonItem FPlanControlItem = new BarButtonItem() { Caption = "Send to Plan Control", Name = "btnSendSQLToPlanControl" };
        private readonly RichTextBox FText = new RichTextBox() { ReadOnly = true, Dock = DockStyle.Fill, WordWrap = false, BackColor = Color.White,
            BorderStyle = BorderStyle.None, Font = new Font("Courier New", 9F) };
        private ItemClickEventHandler FSendToOptimizeSQL;
        private ItemClickEventHandler FSendSQLToPlanControl;
        private string FSQLText = "";
        /// <summary>
        /// Hides the optimize action even while it has a handler.
        /// </summary>
        private bool FShowOptimizeInSQLabBtn = true;

        public ucSQLViewer()
        {
            FToolBar.Items.AddRange(new ToolStripItem[] { FOptimizeButton, FPlanControlButton });
            FOptimizeButton.Click += OptimizeClick;
            FOptimizeMenu.Click += OptimizeClick;
            FPlanControlButton.Click += PlanControlClick;
            FPlanControlMenu.Click += PlanControlClick;
            FText.ContextMenuStrip = new ContextMenuStrip();
            FText.ContextMenuStrip.Items.AddRange(new ToolStripItem[] { FOptimizeMenu, FPlanControlMenu });
            // Docking works from the last-added control, so the toolbar takes the top first and
            // the text box fills what is left. Swapping these two Add calls would let the text box
            // cover the toolbar.
            Controls.Add(FText);
            Controls.Add(FToolBar);
            FText.VisibleChanged += (s, e) => { if (FText.Visible) FText.Rtf = RtfText; };
            UpdateButtons();
        }

        public event ItemClickEventHandler SendToOptimizeSQL
        {
            // The action appears once the first handler is attached and hides again when the last
            // one is removed.
            add { FSendToOptimizeSQL += value; UpdateButtons(); }
            remove { FSendToOptimizeSQL -= value; UpdateButtons(); }
        }

        public event ItemClickEventHandler SendSQLToPlanControl
        {
            add { FSendSQLToPlanControl += value; UpdateButtons(); }
            remove { FSendSQLToPlanControl -= value; UpdateButtons(); }
        }

        #region Editor options (a host hides the hand-offs it does not offer)
        public bool ShowOptimizeInSQLabBtn
        {
            get { return FShowOptimizeInSQLabBtn; }
            set { FShowOptimizeInSQLabBtn = value; UpdateButtons(); }
        }

        public bool ShowOpenInSQLInspectorMenuItem { get; set; }
        public bool ShowOptimizeBatchMenuItem { get; set; }
        public bool ShowOptimizeGroupMenuItem { get; set; }
        public bool ShowOptimizeInQueueBtn { get; set; }
        public bool ShowSavetoRepositoryBtn { get; set; }
        #endregion

        /// <summary>
        /// The SQL shown; the buttons are enabled while there is some.
        /// </summary>
        public string SQLText
        {
            get { return FSQLText; }
            set
            {
                // Null becomes "", so Trim in UpdateButtons and the regex in Highlight never see
                // null.
                FSQLText = value ?? "";
                FText.Rtf = RtfText;
                UpdateButtons();
            }
        }

        private void OptimizeClick(object sender, EventArgs e)
        {
            // With no handler attached, a click does nothing.
            FSendToOptimizeSQL?.Invoke(this, new ItemClickEventArgs(FOptimizeItem, null));
        }

        private void PlanControlClick(object sender, EventArgs e)
        {
            FSendSQLToPlanControl?.Invoke(this, new ItemClickEventArgs(FPlanControlItem, null));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Height decides whether the toolbar shows.
            UpdateButtons();
        }

        private string RtfText
        {
            // \fs counts half-points, so 18 gives 9 points, the size of the control's Courier New
            // font.
            get { return TRtfText.Document("\\f1\\fs18 " + Highlight(FSQLText), Color.Blue, Color.DarkRed, Color.Green); }
        }

        private void UpdateButtons()
        {
            // Optimize needs both a handler and the option; plan control needs only a handler.
            bool lOptimize = FSendToOptimizeSQL != null && FShowOptimizeInSQLabBtn;
            bool lPlanControl = FSendSQLToPlanControl != null;
            FOptimizeButton.Visible = FOptimizeMenu.Visible = lOptimize;
            FPlanControlButton.Visible = FPlanControlMenu.Visible = lPlanControl;
            // Whitespace-only SQL such as "   " leaves every action disabled but still visible.
            FOptimizeButton.Enabled = FPlanControlButton.Enabled = FOptimizeMenu.Enabled = FPlanControlMenu.Enabled = FSQLText.Trim().Length > 0;
            // Below 60 pixels the toolbar hides and only the context menu remains.
            FToolBar.Visible = (lOptimize || lPlanControl) && Height >= 60;
        }

        /// <summary>
        /// The text as RTF: keywords colour 1, strings colour 2, comments colour 3.
        /// </summary>
        private static string Highlight(string aSQL)
        {
            StringBuilder lRtf = new StringBuilder();
            foreach (Match lToken in CTokens.Matches(aSQL))
            {
                // Comment wins over string, and string over keyword; any other token gets 0.
                // Example: "select" is a word and matches CKeywords, so it gives 1 and is written
                // as {\cf1 select}.
                int lColor = lToken.Groups["c"].Success ? 3 : lToken.Groups["s"].Success ? 2 : lToken.Groups["w"].Success && CKeywords.IsMatch(lToken.Value) ? 1 : 0;
                lRtf.Append(lColor == 0 ? TRtfText.Escape(lToken.Value) : "{\\cf" + lColor + " " + TRtfText.Escape(lToken.Value) + "}");
            }
            return lRtf.ToString();
        }
    }
}
