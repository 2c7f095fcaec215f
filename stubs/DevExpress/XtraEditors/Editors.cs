// Stand-in for DevExpress.XtraEditors editors (the vendor's library is not available here): each editor hosts the WinForms control that does its work; the value typed or picked is that control's value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    // src/ treats every editor as a BaseEdit (a grid's ActiveEditor), so editors are hosts of one WinForms control.
    public partial class BaseEdit : Control
    {
        protected readonly Control FInner;
        private readonly RepositoryItem FProperties;
        private object FLastValue;
        private bool FReverting;

        protected BaseEdit(Control aInner, RepositoryItem aProperties)
        {
            FInner = aInner;
            FProperties = aProperties;
            FInner.Dock = DockStyle.Fill;
            Controls.Add(FInner);
            FInner.MouseDown += (s, e) => OnMouseDown(e);
            FInner.MouseUp += (s, e) => OnMouseUp(e);
            FInner.MouseMove += (s, e) => OnMouseMove(e);
            FInner.MouseEnter += (s, e) => OnMouseEnter(e);
            FInner.MouseLeave += (s, e) => OnMouseLeave(e);
            FInner.Click += (s, e) => OnClick(e);
            FInner.DoubleClick += (s, e) => OnDoubleClick(e);
            FInner.KeyDown += (s, e) => OnKeyDown(e);
            FInner.KeyUp += (s, e) => OnKeyUp(e);
            FInner.KeyPress += (s, e) => OnKeyPress(e);
            FInner.Enter += (s, e) => FProperties.RaiseEnter(this);
            FInner.Leave += (s, e) => FProperties.RaiseLeave(this);
            FProperties.Changed += (s, e) => ApplyProperties();
            Size = new Size(100, 20);
        }

        public RepositoryItem Properties
        {
            get { return FProperties; }
        }

        /// <summary>
        /// Only stored here: no code in the stub reads it, whereas DevExpress draws the editor's
        /// border by it.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>
        /// In the stub the value is the hosted control's text, so a number set here reads back as
        /// its string, and null or DBNull reads back as an empty string. A DevExpress editor keeps
        /// and returns the object that was set, and shows Properties.NullText when the value is
        /// empty; the stub never shows NullText.
        /// </summary>
        public virtual object EditValue
        {
            get { return FInner.Text; }
            set { FInner.Text = value == null || value is DBNull ? "" : value.ToString(); }
        }

        public override string Text
        {
            get { return FInner.Text; }
            set { FInner.Text = value; }
        }

        public bool IsModified { get; set; }

        // Places the editor (aPlace) and gives it its starting value (an in-place editor the cell's): no change events, not modified.
        internal void InitEditValue(object aValue, Action aPlace)
        {
            FReverting = true;
            try
            {
                aPlace();
                EditValue = aValue;
            }
            finally { FReverting = false; }
            FLastValue = EditValue;
            IsModified = false;
        }

        // Called by the hosted control when its value changed; a cancelled EditValueChanging puts the old value back.
        protected void OnInnerValueChanged()
        {
            if (FReverting)
                return;
            object _lNew = EditValue;
            ChangingEventArgs _lArgs = new ChangingEventArgs(FLastValue, _lNew);
            EditValueChanging?.Invoke(this, _lArgs);
            FProperties.RaiseEditValueChanging(this, _lArgs);
            if (_lArgs.Cancel)
            {
                FReverting = true;
                try { EditValue = FLastValue; }
                finally { FReverting = false; }
                return;
            }
            FLastValue = _lNew;
            IsModified = true;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            FProperties.RaiseEditValueChanged(this);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            FProperties.RaiseClick(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            FProperties.RaiseKeyDown(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            FInner.Focus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyProperties();
            FLastValue = EditValue;
        }

        // Puts the settings of Properties on the hosted control.
        protected virtual void ApplyProperties()
        {
            AppearanceObject l = Enabled ? FProperties.Appearance : FProperties.AppearanceDisabled;
            if (l.Options.UseFont)
                FInner.Font = l.Font;
            if (l.Options.UseForeColor)
                FInner.ForeColor = l.ForeColor;
            // A transparent back colour shows the parent, which the hosted control does already (most refuse it).
            if (l.Options.UseBackColor && l.BackColor.A == 255)
                FInner.BackColor = l.BackColor;
            TabStop = TabStop && FProperties.AllowFocused;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyProperties();
        }

        public void SelectAll()
        {
            (FInner as TextBoxBase)?.SelectAll();
        }
    }

    public partial class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        public TextEdit(RepositoryItemTextEdit aProperties) : this(new TextBox(), aProperties) { }

        protected TextEdit(Control aInner, RepositoryItem aProperties) : base(aInner, aProperties)
        {
            aInner.TextChanged += (s, e) => OnInnerValueChanged();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected TextBox TextBox
        {
            get { return FInner as TextBox; }
        }

        public int SelectionLength
        {
            get { return TextBox.SelectionLength; }
            set { TextBox.SelectionLength = value; }
        }

        public void DeselectAll()
        {
            TextBox.DeselectAll();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (TextBox == null)
                return;
            TextBox.ReadOnly = Properties.ReadOnly;
            TextBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

        public MemoEdit(RepositoryItemMemoEdit aProperties) : base(new TextBox { Multiline = true, AcceptsReturn = true }, aProperties) { }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ScrollBars = Properties.ScrollBars;
        }
    }

    // A text box with the editor's buttons at its right; a button click raises ButtonClick.
    public partial class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel FButtons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        public ButtonEdit(RepositoryItemButtonEdit aProperties) : base(new TextBox(), aProperties)
        {
            Controls.Add(FButtons);
            FInner.BringToFront();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            FButtons.Controls.Clear();
            foreach (EditorButton _lButton in Properties.Buttons)
            {
                EditorButton _lThis = _lButton;
                Button l = new Button { Width = 20, Margin = Padding.Empty, Dock = DockStyle.Right };
                // A Glyph button shows no image here, only an empty caption, and every kind but
                // Ellipsis and Glyph shows a down arrow. ButtonsStyle is not applied, unlike in
                // DevExpress, where it sets how the buttons are drawn.
                l.Text = _lButton.Kind == ButtonPredefines.Ellipsis ? "..." : _lButton.Kind == ButtonPredefines.Glyph ? "" : "\u25BE";
                l.Click += (s, e) => OnButtonClick(_lThis);
                FButtons.Controls.Add(l);
            }
        }

        protected virtual void OnButtonClick(EditorButton aButton)
        {
            Properties.RaiseButtonClick(this, aButton);
        }
    }

    // Opens a drop-down on its button; CloseUp tells how it closed.
    public partial class PopupBaseEdit : ButtonEdit
    {
        private TDropDown FDropDown;
        private PopupCloseMode FCloseMode;

        // Closes as Escape does: Mono lets go of the drop-down's keyboard capture only on that path (a plain Close
        // leaves the disposed drop-down capturing the keys, which kills the message loop).
        private sealed class TDropDown : ToolStripDropDown
        {
            public void CloseAsEscape()
            {
                ProcessDialogKey(Keys.Escape);
            }
        }

        public PopupBaseEdit(RepositoryItemPopupBase aProperties) : base(aProperties)
        {
            if (aProperties.Buttons.Count == 0)
                aProperties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        protected override void OnButtonClick(EditorButton aButton)
        {
            base.OnButtonClick(aButton);
            if (Properties.Buttons.IndexOf(aButton) == 0)
                ShowPopup();
        }

        protected virtual Control CreatePopupContent() { return null; }

        protected virtual void ReleasePopupContent(Control aContent) { }

        protected virtual object GetPopupValue(Control aContent) { return EditValue; }

        public void ShowPopup()
        {
            if (FDropDown != null || !Properties.RaiseQueryPopUp(this))
                return;
            Control _lContent = CreatePopupContent();
            if (_lContent == null)
                return;
            ToolStripControlHost _lHost = new ToolStripControlHost(_lContent) { AutoSize = false, Size = _lContent.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            FDropDown = new TDropDown { Padding = Padding.Empty };
            FDropDown.Items.Add(_lHost);
            FCloseMode = PopupCloseMode.Immediate;
            FDropDown.Closed += (s, e) =>
            {
                ToolStripDropDown _lDrop = FDropDown;
                FDropDown = null;
                CloseUpEventArgs _lArgs = new CloseUpEventArgs(GetPopupValue(_lContent), FCloseMode == PopupCloseMode.Normal, FCloseMode);
                _lDrop.Items.Clear();
                ReleasePopupContent(_lContent);
                Properties.RaiseCloseUp(this, _lArgs);
                if (_lArgs.AcceptValue && !Properties.ReadOnly)
                    EditValue = _lArgs.Value;
                BeginInvokeDispose(_lDrop);
            };
            if (Visible && IsHandleCreated)
                FDropDown.Show(this, new Point(0, Height));
            else
                FDropDown.Show(Cursor.Position);
        }

        private void BeginInvokeDispose(ToolStripDropDown aDropDown)
        {
            if (IsHandleCreated)
                BeginInvoke((Action)aDropDown.Dispose);
        }

        public void ClosePopup()
        {
            ClosePopup(PopupCloseMode.Normal);
        }

        protected void ClosePopup(PopupCloseMode aMode)
        {
            if (FDropDown == null)
                return;
            FCloseMode = aMode;
            FDropDown.CloseAsEscape();
        }
    }

    public partial class PopupContainerEdit : PopupBaseEdit
    {
        private Control FOldParent;

        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }

        public PopupContainerEdit(RepositoryItemPopupContainerEdit aProperties) : base(aProperties) { }

        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        protected override Control CreatePopupContent()
        {
            PopupContainerControl l = Properties.PopupControl;
            if (l == null)
                return null;
            FOldParent = l.Parent;
            l.Visible = true;
            return l;
        }

        protected override void ReleasePopupContent(Control aContent)
        {
            aContent.Visible = false;
            if (FOldParent != null && !FOldParent.IsDisposed)
                FOldParent.Controls.Add(aContent);
        }

        protected override object GetPopupValue(Control aContent)
        {
            return Properties.RaiseQueryResultValue(this, EditValue);
        }
    }

    // The text is edited in the popup only: OK (or Ctrl+Enter) accepts it (PopupCloseMode.Normal), Cancel keeps the old text.
    public partial class MemoExEdit : PopupBaseEdit
    {
        private TextBox FPopupText;

        public MemoExEdit() : this(new RepositoryItemMemoExEdit()) { }

        public MemoExEdit(RepositoryItemMemoExEdit aProperties) : base(aProperties) { }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ReadOnly = true;
        }

        protected override Control CreatePopupContent()
        {
            // The popup's scroll bars are fixed to vertical and its size to the editor's width (at
            // least 200) by 150. So Properties.ScrollBars and ShowIcon have no effect in this
            // stub, unlike in DevExpress.
            FPopupText = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = Text, ReadOnly = Properties.ReadOnly };
            FPopupText.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && e.Control)
                {
                    e.SuppressKeyPress = true;
                    ClosePopup();
                }
            };
            Button _lOK = new Button { Text = "OK", Enabled = !Properties.ReadOnly };
            _lOK.Click += (s, e) => ClosePopup();
            Button _lCancel = new Button { Text = "Cancel" };
            _lCancel.Click += (s, e) => ClosePopup(PopupCloseMode.Cancel);
            FlowLayoutPanel _lButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            _lButtons.Controls.AddRange(new Control[] { _lCancel, _lOK });
            Panel l = new Panel { Size = new Size(Math.Max(Width, 200), 150) };
            l.Controls.Add(FPopupText);
            l.Controls.Add(_lButtons);
            return l;
        }

        protected override object GetPopupValue(Control aContent)
        {
            return FPopupText.Text;
        }
    }

    // A drop-down list of Properties.Items; EditValue is the item picked or the text typed.
    public partial class ComboBoxEdit : BaseEdit
    {
        /// <summary>
        /// In DevExpress ComboBoxEdit is a popup editor, but this one derives from BaseEdit. So
        /// this editor never raises QueryPopUp, CloseUp or ButtonClick of its properties, and it
        /// shows no editor buttons.
        /// </summary>
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        public ComboBoxEdit(RepositoryItemComboBox aProperties) : base(new ComboBox(), aProperties)
        {
            ComboBox.SelectedIndexChanged += (s, e) => OnInnerValueChanged();
            ComboBox.TextChanged += (s, e) => { if (ComboBox.SelectedIndex < 0) OnInnerValueChanged(); };
            aProperties.Items.Changed += (s, e) => FillItems();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        protected ComboBox ComboBox
        {
            get { return (ComboBox)FInner; }
        }

        public override object EditValue
        {
            get { return ComboBox.SelectedItem ?? ComboBox.Text; }
            set
            {
                int l = value == null ? -1 : Properties.Items.FindIndex(i => Equals(i, value) || Equals(Convert.ToString(i), Convert.ToString(value)));
                if (l < 0 && ComboBox.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    ComboBox.SelectedIndex = -1;
                    ComboBox.Text = Convert.ToString(value);
                }
                else
                    ComboBox.SelectedIndex = l;
            }
        }

        private void FillItems()
        {
            object l = EditValue;
            ComboBox.Items.Clear();
            ComboBox.Items.AddRange(Properties.Items.ToArray());
            EditValue = l;
        }

        protected override void ApplyProperties()
        {
            object l = EditValue;
            base.ApplyProperties();
            ComboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (ComboBox.Items.Count != Properties.Items.Count)
                FillItems();
            EditValue = l;
        }
    }

    // A list bound to Properties.DataSource; EditValue is the ValueMember of the row picked.
    public partial class LookUpEdit : BaseEdit
    {
        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        /// <summary>
        /// This LookUpEdit is a plain combo list derived from BaseEdit, not from the DevExpress
        /// popup base. It shows no column grid, ignores the Columns and ShowHeader of
        /// RepositoryItemLookUpEdit, and never raises QueryPopUp, CloseUp or ButtonClick.
        /// </summary>
        public LookUpEdit(RepositoryItemLookUpEditBase aProperties) : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, aProperties)
        {
            // A pick by the user changes the value; a refill of the bound list only moves the combo's index.
            ComboBox.SelectionChangeCommitted += (s, e) => OnInnerValueChanged();
        }

        public new RepositoryItemLookUpEditBase Properties
        {
            get { return (RepositoryItemLookUpEditBase)base.Properties; }
        }

        private ComboBox ComboBox
        {
            get { return (ComboBox)FInner; }
        }

        public override object EditValue
        {
            get { return ComboBox.SelectedValue; }
            set
            {
                if (ComboBox.DataSource == null)
                    ApplyProperties();
                object l = EditValue;
                if (value == null || value is DBNull)
                    ComboBox.SelectedIndex = -1;
                else
                    ComboBox.SelectedValue = value;
                if (!Equals(l, EditValue))
                    OnInnerValueChanged();
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.DataSource != null && ComboBox.DataSource != Properties.DataSource)
            {
                ComboBox.DisplayMember = Properties.DisplayMember;
                ComboBox.ValueMember = Properties.ValueMember;
                ComboBox.DataSource = Properties.DataSource;
            }
            // ReadOnly disables the combo here, so it also takes the disabled look and cannot take
            // focus, while a read-only DevExpress editor stays enabled.
            ComboBox.Enabled = !Properties.ReadOnly;
        }
    }

    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        public CheckEdit(RepositoryItemCheckEdit aProperties) : base(new CheckBox(), aProperties)
        {
            CheckBox.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); OnInnerValueChanged(); };
            CheckBox.CheckStateChanged += (s, e) => CheckStateChanged?.Invoke(this, e);
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        private CheckBox CheckBox
        {
            get { return (CheckBox)FInner; }
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        public override object EditValue
        {
            get { return CheckBox.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            set
            {
                if (Equals(value, Properties.ValueChecked) || Equals(Convert.ToString(value), Convert.ToString(Properties.ValueChecked)))
                    CheckBox.CheckState = CheckState.Checked;
                else if (value == null || value is DBNull || Equals(value, Properties.ValueGrayed))
                    CheckBox.CheckState = Properties.NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : Properties.NullStyle == StyleIndeterminate.Checked ? CheckState.Checked : CheckState.Indeterminate;
                else
                    CheckBox.CheckState = CheckState.Unchecked;
            }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; CheckBox.Text = value; }
        }

        /// <summary>
        /// The glyph rectangle is a fixed square of side 13 (or the height, if smaller) at the left
        /// edge, centred vertically. For example, a 20-pixel-high editor gives (0, 3, 13, 13).
        /// DevExpress works the rectangle out from the editor's painter and skin instead.
        /// </summary>
        public BaseEditViewInfo GetViewInfo()
        {
            int l = Math.Min(13, Height);
            return new CheckEditViewInfo(new Rectangle(0, (Height - l) / 2, l, l));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            CheckBox.Text = Properties.Caption;
            CheckBox.AutoCheck = !Properties.ReadOnly;
        }
    }

    // A link whose click raises OpenLink (and Click) with the edit value.
    public partial class HyperLinkEdit : BaseEdit
    {
        public HyperLinkEdit() : this(new RepositoryItemHyperLinkEdit()) { }

        public HyperLinkEdit(RepositoryItemHyperLinkEdit aProperties) : base(new LinkLabel { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft }, aProperties)
        {
            ((LinkLabel)FInner).LinkClicked += (s, e) => OnOpenLink();
        }

        public new RepositoryItemHyperLinkEdit Properties
        {
            get { return (RepositoryItemHyperLinkEdit)base.Properties; }
        }

        public event OpenLinkEventHandler OpenLink;

        public override string Text
        {
            get { return FInner.Text; }
            set { FInner.Text = value; }
        }

        /// <summary>
        /// The stub only raises OpenLink and opens nothing itself. DevExpress opens the link unless
        /// a handler marks the event handled.
        /// </summary>
        protected virtual void OnOpenLink()
        {
            OpenLinkEventArgs l = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, l);
            Properties.RaiseOpenLink(this, l);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.Caption != "")
                FInner.Text = Properties.Caption;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial class BaseEditViewInfo
    {
    }

    public partial class CheckObjectInfoArgs
    {
        public Rectangle GlyphRect { get; set; }
    }

    public partial class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(Rectangle aGlyphRect)
        {
            CheckInfo.GlyphRect = aGlyphRect;
        }

        public CheckObjectInfoArgs CheckInfo { get; } = new CheckObjectInfoArgs();
    }
}
