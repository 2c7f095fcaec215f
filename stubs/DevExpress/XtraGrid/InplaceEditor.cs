// Stand-in for the in-place editors of DevExpress grids and tree lists (the vendor's library is not available
// here): the repository item's editor control is laid over the cell; Enter or leaving it posts the value, Escape drops it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    internal sealed class InplaceEditor
    {
        private readonly Control FOwner;
        private readonly System.Action<object> FPost;
        private readonly System.Action FHidden;
        private bool FClosing;

        public InplaceEditor(Control aOwner, RepositoryItem aItem, object aValue, Rectangle aBounds, System.Action<object> aPost, System.Action aHidden)
        {
            FOwner = aOwner;
            FPost = aPost;
            FHidden = aHidden;
            Editor = (aItem ?? new RepositoryItemTextEdit()).CreateEditor();
            Editor.Bounds = aBounds;
            Editor.KeyDown += Editor_KeyDown;
            Editor.Leave += (s, e) => Close(true);
            Editor.InitEditValue(aValue, () => aOwner.Controls.Add(Editor));
            Editor.BringToFront();
            Editor.Focus();
        }

        public BaseEdit Editor { get; }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Close(e.KeyCode == Keys.Enter);
                FOwner.Focus();
            }
        }

        public void Close(bool aPost)
        {
            if (FClosing)
                return;
            FClosing = true;
            if (aPost && Editor.IsModified)
                FPost(Editor.EditValue);
            Editor.Visible = false;
            FOwner.Controls.Remove(Editor);
            if (FOwner.IsHandleCreated)
                FOwner.BeginInvoke((System.Action)Editor.Dispose);
            FHidden();
        }
    }
}
