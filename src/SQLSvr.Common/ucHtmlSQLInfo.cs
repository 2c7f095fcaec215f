using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// The information page of a statement (TSQL.SQLInfoToXMLs): a heading a section and its items, with a Help button.
    /// </summary>
    public partial class ucHtmlSQLInfo : UserControl
    {
        /// <summary>
        /// The page: the sections as formatted text under a Help button that raises OnHelpClick (sender: this panel).
        /// </summary>
        public partial class THtmlPanel : Panel
        {
            private readonly ToolStrip FBar = new ToolStrip() { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, BackColor = Color.White };

            public THtmlPanel()
            {
                Page.ReadOnly = true;
                Page.Dock = DockStyle.Fill;
                Page.BorderStyle = BorderStyle.None;
                Page.BackColor = Color.White;
                BackColor = Color.White;
                FBar.Items.Add(new ToolStripButton("Help", null, (s, e) => OnHelpClick?.Invoke(this, EventArgs.Empty)) { Alignment = ToolStripItemAlignment.Right,
                    ForeColor = Color.Blue });
                Controls.Add(Page);
                Controls.Add(FBar);
                Page.VisibleChanged += (s, e) => { if (Page.Visible) Page.Rtf = FRtf ?? ""; };
            }

            public event EventHandler OnHelpClick;

            internal readonly RichTextBox Page = new RichTextBox();

            /// <summary>The page's text, kept to show it again when the page gets its window (Mono keeps only the plain text of one set while hidden).</summary>
            internal string FRtf;
        }

        private string FPrefix;

        public ucHtmlSQLInfo()
        {
            InnerHtmlPanel.Dock = DockStyle.Fill;
            Controls.Add(InnerHtmlPanel);
        }

        public THtmlPanel InnerHtmlPanel { get; } = new THtmlPanel();

        /// <summary>
        /// Shows the page of module aPrefix made of aSections (none: an empty page).
        /// </summary>
        public void UpdateSQLInformation(string aPrefix, List<string> aSections)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, List<string>>(UpdateSQLInformation), aPrefix, aSections);
                return;
            }
            FPrefix = aPrefix;
            StringBuilder lBody = new StringBuilder("\\f0\\fs17 ");
            foreach (string lXML in aSections)
            {
                XElement lSection = XElement.Parse(lXML);
                lBody.Append("{\\b\\cf1\\fs20 ").Append(TRtfText.Escape((string)lSection.Attribute("Title"))).Append("}\\par ");
                foreach (XElement lItem in lSection.Elements("Item"))
                {
                    lBody.Append("{\\b ").Append(TRtfText.Escape((string)lItem.Attribute("Name"))).Append(":} ");
                    lBody.Append((string)lItem.Attribute("Code") == "True" ? "\\line {\\f1\\fs18\\cf2 " + TRtfText.Escape(lItem.Value) + "}" : TRtfText.Escape(lItem.Value));
                    lBody.Append("\\par ");
                }
                lBody.Append("\\par ");
            }
            InnerHtmlPanel.Page.Rtf = InnerHtmlPanel.FRtf = TRtfText.Document(lBody.ToString(), Color.FromArgb(0, 51, 153), Color.FromArgb(64, 64, 64));
        }

        /// <summary>
        /// Empties the page when it shows module aPrefix's information.
        /// </summary>
        public void Clear(string aPrefix)
        {
            if (FPrefix == null || FPrefix == aPrefix)
            {
                UpdateSQLInformation(aPrefix, new List<string>());
            }
        }
    }
}
