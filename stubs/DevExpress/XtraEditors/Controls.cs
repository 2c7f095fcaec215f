// Stand-in for DevExpress.XtraEditors.Controls (the vendor's library is not available here): editor buttons, styles and event args.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Close, Delete, OK, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum StyleIndeterminate { Inactive, Unchecked, Checked, Grayed }
    public enum ProgressViewStyle { Solid, Broken }

    public partial class ChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The old value is dropped and there is no OldValue property in this stub, unlike
        /// DevExpress, whose ChangingEventArgs carries OldValue beside NewValue.
        /// </summary>
        public ChangingEventArgs(object aOldValue, object aNewValue, bool aCancel = false) : base(aCancel)
        {
            NewValue = aNewValue;
        }

        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object aValue, bool aAcceptValue, PopupCloseMode aCloseMode)
        {
            Value = aValue;
            AcceptValue = aAcceptValue;
            CloseMode = aCloseMode;
        }

        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public partial class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object aEditValue, string aDisplayText)
        {
            EditValue = aEditValue;
            DisplayText = aDisplayText;
        }

        public object EditValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public partial class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public partial class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object aEditValue)
        {
            EditValue = aEditValue;
        }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public partial class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int aIndex, System.Windows.Forms.CheckState aState)
        {
            Index = aIndex;
            State = aState;
        }

        public int Index { get; }
        public System.Windows.Forms.CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public partial class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines aKind)
        {
            Kind = aKind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public partial class EditorButtonCollection : List<EditorButton>
    {
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton aButton)
        {
            Button = aButton;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }

        /// <summary>
        /// The format type, format string and alignment arguments are ignored and not kept in this
        /// stub; DevExpress stores them in the column's FormatType, FormatString and Alignment.
        /// </summary>
        public LookUpColumnInfo(string aFieldName, string aCaption, int aWidth = 20, DevExpress.Utils.FormatType aFormatType = DevExpress.Utils.FormatType.None, string aFormatString = "", bool aVisible = true, DevExpress.Utils.HorzAlignment aAlignment = DevExpress.Utils.HorzAlignment.Default)
        {
            FieldName = aFieldName;
            Caption = aCaption;
            Width = aWidth;
            Visible = aVisible;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }

    public static partial class ByteImageConverter
    {
        public static byte[] ToByteArray(Image aImage, System.Drawing.Imaging.ImageFormat aFormat)
        {
            using (MemoryStream l = new MemoryStream())
            {
                aImage.Save(l, aFormat);
                return l.ToArray();
            }
        }
    }
}
