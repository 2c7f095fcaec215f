using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Menu actions the panels share: showing or hiding the captions of a tool bar's buttons, a
    /// grid's row menu, and the column header menu's choice between one and several header rows.
    /// </summary>
    public static partial class TCommonPopupActions
    {
        const string C_ShowCaption = "Show Caption";
        const string C_HideCaption = "Hide Caption";
        const string C_MultipleRow = "Multiple Row Header";

        public delegate void delegate_ModifyRowCountforColumnHeader(DevExpress.XtraGrid.Views.Grid.GridView aView);

        /// <summary>Raised by the header menu's check item; the sender is the item, its Tag the grid control.</summary>
        public static event EventHandler OnColumnPopupforMultipleRow;

        public static partial class ToolBar
        {
            /// <summary>
            /// Adds a button at the end of every bar of the manager that shows the captions of all
            /// buttons, or hides them again where a button has an image.
            /// </summary>
            public static BarButtonItem AttachShowCaptionMenuItem(BarManager aBarManager)
            {
                BarButtonItem lItem = new BarButtonItem { Caption = C_ShowCaption, Name = "btnShowCaption", Manager = aBarManager };
                aBarManager.Items.Add(lItem);
                lItem.ItemClick += (s, e) =>
                {
                    bool lShow = lItem.Caption == C_ShowCaption;
                    foreach (Bar lBar in aBarManager.Bars)
                        foreach (BarItemLink lLink in lBar.ItemLinks)
                            if (lLink.Item != lItem)
                                lLink.PaintStyle = lShow ? BarItemPaintStyle.CaptionGlyph : BarItemPaintStyle.Standard;
                    lItem.Caption = lShow ? C_HideCaption : C_ShowCaption;
                };
                foreach (Bar lBar in aBarManager.Bars)
                    lBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(lItem, true) });
                return lItem;
            }

            /// <summary>Sets the button's caption from how aLink is painted now (e.g. after a bar layout was loaded).</summary>
            public static void RefreshShowCaptionState(BarButtonItem aShowCaption, BarItemLink aLink)
            {
                aShowCaption.Caption = aLink.PaintStyle == BarItemPaintStyle.CaptionGlyph ? C_HideCaption : C_ShowCaption;
            }
        }

        public static partial class GridView
        {
            /// <summary>
            /// Adds to the grid's column header menu the check item that switches its headers
            /// between one and several rows (OnColumnPopupforMultipleRow).
            /// </summary>
            public static void AttachMenu(BarManager aBarManager, PopupMenu aMenu, DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                aView.PopupMenuShowing += (s, e) =>
                {
                    if (e.MenuType != GridMenuType.Column || e.Menu == null)
                        return;
                    DXMenuCheckItem lItem = new DXMenuCheckItem(C_MultipleRow, aView.Appearance.HeaderPanel.TextOptions.WordWrap == WordWrap.Wrap);
                    lItem.Tag = aView.GridControl;
                    lItem.BeginGroup = true;
                    lItem.CheckedChanged += (ss, ee) => OnColumnPopupforMultipleRow?.Invoke(ss, ee);
                    e.Menu.Items.Add(lItem);
                };
            }

            /// <summary>
            /// Opens the row menu at aScreenPoint when the grid's menu is asked for over a data row;
            /// group rows and empty areas get it only when allowed.
            /// </summary>
            public static void ShowGridMenu(object sender, PopupMenuShowingEventArgs e, PopupMenu aMenu, Point aScreenPoint, bool aOnGroupRow, bool aOnEmptyArea)
            {
                if (e.MenuType == GridMenuType.Column || e.HitInfo == null)
                    return;
                if ((e.HitInfo.InRow && (!e.HitInfo.InGroupRow || aOnGroupRow)) || (!e.HitInfo.InRow && aOnEmptyArea))
                    aMenu.ShowPopup(aScreenPoint);
            }

            public static void MultipleRow(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                SetHeaderWrap(aView, WordWrap.Wrap);
            }

            public static void SingleRow(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                SetHeaderWrap(aView, WordWrap.NoWrap);
            }

            static void SetHeaderWrap(DevExpress.XtraGrid.Views.Grid.GridView aView, WordWrap aWrap)
            {
                aView.Appearance.HeaderPanel.TextOptions.WordWrap = aWrap;
                aView.Appearance.HeaderPanel.Options.UseTextOptions = true;
                aView.Invalidate();
            }
        }
    }
}
