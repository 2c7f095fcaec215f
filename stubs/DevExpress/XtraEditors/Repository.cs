// Stand-in for DevExpress.XtraEditors.Repository (the vendor's library is not available here): the settings and events of editors, shared by stand-alone and in-place editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private bool FReadOnly;

        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get { return FReadOnly; }
            // Of the settings here only ReadOnly (and EndInit) raises Changed. So Appearance,
            // AllowFocused or BorderStyle set after an editor's handle exists reach the hosted
            // control only at the next ReadOnly change, EndInit or enabled change. DevExpress
            // editors take up any property change at once.
            set { FReadOnly = value; OnChanged(); }
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event EventHandler Click;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;

        // Editors that use these settings re-apply them when they change.
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanging(object aSender, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(aSender, e);
        }

        internal void RaiseEditValueChanged(object aSender)
        {
            EditValueChanged?.Invoke(aSender, EventArgs.Empty);
        }

        internal void RaiseClick(object aSender) { Click?.Invoke(aSender, EventArgs.Empty); }
        internal void RaiseEnter(object aSender) { Enter?.Invoke(aSender, EventArgs.Empty); }
        internal void RaiseLeave(object aSender) { Leave?.Invoke(aSender, EventArgs.Empty); }
        internal void RaiseKeyDown(object aSender, KeyEventArgs e) { KeyDown?.Invoke(aSender, e); }

        // The editor control that edits a value with these settings (grids use it in their cells).
        public virtual BaseEdit CreateEditor()
        {
            return new TextEdit(new RepositoryItemTextEdit { ReadOnly = ReadOnly, NullText = NullText });
        }

        // The text a cell shows for a value.
        public virtual string GetDisplayText(object aValue)
        {
            return aValue == null || aValue is DBNull ? NullText : aValue.ToString();
        }

        /// <summary>
        /// Empty here, so settings changed before EndInit still raise Changed one by one. In
        /// DevExpress, BeginInit holds back updates until EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            OnChanged();
        }
    }

    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public override BaseEdit CreateEditor()
        {
            return new TextEdit(this);
        }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;

        public override BaseEdit CreateEditor()
        {
            return new MemoEdit(this);
        }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public BorderStyles ButtonsStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object aSender, EditorButton aButton)
        {
            ButtonClick?.Invoke(aSender, new ButtonPressedEventArgs(aButton));
        }

        public override BaseEdit CreateEditor()
        {
            return new ButtonEdit(this);
        }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;

        internal bool RaiseQueryPopUp(object aSender)
        {
            CancelEventArgs l = new CancelEventArgs();
            QueryPopUp?.Invoke(aSender, l);
            return !l.Cancel;
        }

        internal void RaiseCloseUp(object aSender, CloseUpEventArgs e) { CloseUp?.Invoke(aSender, e); }
    }

    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;

        internal object RaiseQueryResultValue(object aSender, object aValue)
        {
            QueryResultValueEventArgs l = new QueryResultValueEventArgs { Value = aValue };
            QueryResultValue?.Invoke(aSender, l);
            return l.Value;
        }

        public override string GetDisplayText(object aValue)
        {
            QueryDisplayTextEventArgs l = new QueryDisplayTextEventArgs(aValue, base.GetDisplayText(aValue));
            QueryDisplayText?.Invoke(this, l);
            return l.DisplayText;
        }

        public override BaseEdit CreateEditor()
        {
            return new PopupContainerEdit(this);
        }
    }

    public partial class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool ShowIcon { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            return new MemoExEdit(this);
        }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit(this);
        }
    }

    public partial class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
    }

    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";

        public override BaseEdit CreateEditor()
        {
            return new LookUpEdit(this);
        }

        // The display text of the data source row whose ValueMember equals the value.
        public override string GetDisplayText(object aValue)
        {
            if (aValue != null && !(aValue is DBNull) && DataSource != null && ValueMember != "")
            {
                BindingContext _lContext = new BindingContext();
                CurrencyManager _lManager = (CurrencyManager)_lContext[DataSource];
                PropertyDescriptorCollection _lProps = _lManager.GetItemProperties();
                PropertyDescriptor _lValue = _lProps.Find(ValueMember, true);
                PropertyDescriptor _lDisplay = _lProps.Find(DisplayMember != "" ? DisplayMember : ValueMember, true);
                if (_lValue != null && _lDisplay != null)
                {
                    foreach (object _lRow in _lManager.List)
                    {
                        if (Equals(Convert.ToString(_lValue.GetValue(_lRow)), Convert.ToString(aValue)))
                            return Convert.ToString(_lDisplay.GetValue(_lRow));
                    }
                }
            }
            return base.GetDisplayText(aValue);
        }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;

        // One column a field of the data source.
        public void PopulateColumns()
        {
            Columns.Clear();
            if (DataSource == null)
                return;
            foreach (PropertyDescriptor _lProp in new BindingContext()[DataSource].GetItemProperties())
                Columns.Add(new LookUpColumnInfo(_lProp.Name, _lProp.DisplayName));
        }
    }

    public partial class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        /// <summary>
        /// Never used by the stub: CreateEditor gives a LookUpEdit, which is a plain combo list,
        /// not a grid drop-down as in DevExpress.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; set; }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = "";
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new CheckEdit(this);
        }

        public override string GetDisplayText(object aValue)
        {
            return Equals(aValue, ValueChecked) ? "Checked" : "Unchecked";
        }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; } = "";

        public event OpenLinkEventHandler OpenLink;

        internal void RaiseOpenLink(object aSender, OpenLinkEventArgs e)
        {
            OpenLink?.Invoke(aSender, e);
        }
    }

    public partial class ComboBoxItemCollection : List<object>
    {
        /// <summary>
        /// Only Add, AddRange and Clear raise Changed. Insert, Remove, RemoveAt and the indexer,
        /// inherited from List, change the items without the ComboBoxEdit refilling its list. In
        /// DevExpress, every change of the items reaches the editor.
        /// </summary>
        internal event EventHandler Changed;

        public new void Add(object aItem)
        {
            base.Add(aItem);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public new void AddRange(IEnumerable<object> aItems)
        {
            base.AddRange(aItems);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public new void Clear()
        {
            base.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
