/*
 * Lays out the scanner options page in code: a group of check boxes stacked 24 px apart, then a
 * spinner and a text box below them. Three check boxes are indented as sub-options of the
 * temp-table box, and a handler turns them on and off with it. The continuation-character box is
 * private and is read and written through SkipCharacterEditorValue.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// The scanner options page: the scan and temp-table check boxes, the number of characters to
    /// skip at the start of a line and the line continuation character. The temp-table
    /// sub-options can be chosen only while temp tables are created.
    /// </summary>
    public partial class ucPrefBaseScanOpt : ucPrefBase
    {
        protected GroupControl grpContent = new GroupControl { Dock = DockStyle.Fill, Text = "Scan Options" };
        protected PanelControl pnlSpace = new PanelControl { Dock = DockStyle.Top, Height = 8, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
        protected CheckEdit chkScanJob = new CheckEdit();
        protected CheckEdit chkSkipComment = new CheckEdit();
        protected CheckEdit chkMatchKeyWord = new CheckEdit();
        protected CheckEdit chkSkipTables = new CheckEdit();
        protected CheckEdit chkCreateTempTable = new CheckEdit();
        protected CheckEdit chkDataInclude = new CheckEdit();
        protected CheckEdit chkOverrideTempTable = new CheckEdit();
        protected CheckEdit chkOverrideUserTempTable = new CheckEdit();
        protected NumericUpDown speNumOfSkipChar = new NumericUpDown();
        private readonly TextEdit FContinChar = new TextEdit();

        public ucPrefBaseScanOpt()
        {
            int lTop = 24;
            // The check boxes are placed in this order, top down, starting at 24; after all eight,
            // lTop is 24 + 8 × 24 = 216.
            foreach (CheckEdit lCheck in new[] { chkScanJob, chkSkipComment, chkMatchKeyWord, chkSkipTables, chkCreateTempTable, chkDataInclude, chkOverrideTempTable, chkOverrideUserTempTable })
            {
                // Sub-options sit at 32 and the rest at 12; the width 440 − indent puts every
                // right edge at 452.
                int lIndent = lCheck == chkDataInclude || lCheck == chkOverrideTempTable || lCheck == chkOverrideUserTempTable ? 32 : 12;
                lCheck.SetBounds(lIndent, lTop, 440 - lIndent, 20);
                grpContent.Controls.Add(lCheck);
                lTop += 24;
            }
            // The label gets no text here; it is reachable only through the spinner's Tag.
            LabelControl lSkipChars = new LabelControl { Location = new Point(12, lTop + 3) };
            speNumOfSkipChar.Tag = lSkipChars;
            speNumOfSkipChar.SetBounds(12, lTop + 20, 60, 20);
            LabelControl lContinChar = new LabelControl { Location = new Point(12, lTop + 51), Text = "Skip end of line continuation character" };
            FContinChar.SetBounds(12, lTop + 68, 60, 20);
            grpContent.Controls.AddRange(new Control[] { lSkipChars, speNumOfSkipChar, lContinChar, FContinChar });
            // CheckedChanged fires only on a change, so the three sub-options keep their first
            // enabled state until the temp-table box is toggled.
            chkCreateTempTable.CheckedChanged += (s, e) =>
                chkDataInclude.Enabled = chkOverrideTempTable.Enabled = chkOverrideUserTempTable.Enabled = chkCreateTempTable.Checked;
            // The space panel, added last, docks first and takes the top 8 px; the group then
            // fills what is left.
            Controls.Add(grpContent);
            Controls.Add(pnlSpace);
        }

        public string SkipCharacterEditorValue
        {
            get { return FContinChar.Text; }
            set { FContinChar.Text = value; }
        }
    }
}
