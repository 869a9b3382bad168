// Stands in for DevExpress WinForms (DevExpress.XtraEditors.Controls, .Mask, .Repository): editor settings ("Properties"),
// items, buttons and event arguments of the editors. Not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ImageComboBox;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat }
    public enum ButtonPredefines { Glyph, Right, Left, Ellipsis, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum ExceptionMode { DisplayError, NoAction }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Never }
    public enum PopupBorderStyles { Default, HotFlat }
    public enum ProgressViewStyle { Solid, Broken }
    public enum BestFitMode { None, BestFit }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; } = ButtonPredefines.Ellipsis;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Caption { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { base.AddRange(buttons); }
    }

    /// <summary>A list that tells its owner editor when it changes.</summary>
    public class NotifyList<T> : Collection<T>
    {
        public event EventHandler Changed;
        public void AddRange(IEnumerable items) { foreach (T i in items) Items.Add(i); OnChanged(); }
        public void BeginUpdate() { }
        public void EndUpdate() { OnChanged(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class Collection<T> : System.Collections.ObjectModel.Collection<T> { }

    public class ComboBoxItemCollection : NotifyList<object> { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : this(Convert.ToString(value), value, -1) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(object value, int imageIndex) : this(Convert.ToString(value), value, imageIndex) { }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, description, imageIndex) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }


    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Loose.Same(this[i].Value, value)) return i; return -1; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : this(value, Convert.ToString(value), CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, bool isChecked) : this(value, Convert.ToString(value), isChecked ? CheckState.Checked : CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => Description;
    }

    public class CheckedListBoxItemCollection : NotifyList<CheckedListBoxItem> { }

    public class CalendarControl : MonthCalendar { }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) { ErrorText = errorText; Value = value; }
        public string ErrorText { get; set; }
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    /// <summary>Editors compare values loosely: a short 1, an int 1 and "1" are the same value.</summary>
    internal static class Loose
    {
        public static bool Same(object a, object b) => a == null ? b == null : b != null && (a.Equals(b) || Convert.ToString(a) == Convert.ToString(b));
    }
}

namespace DevExpress.XtraEditors.ImageComboBox
{
    using DevExpress.XtraEditors.Controls;
    public class ImageComboBoxItemCollection : NotifyList<ImageComboBoxItem>
    {
        public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }
        public ImageComboBoxItem GetItem(object value) { foreach (var i in this) if (Loose.Same(i.Value, value)) return i; return null; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }
    public class MaskProperties
    {
        public event EventHandler Changed;
        private string editMask = "";
        private MaskType maskType;
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ContextImageAlignment { Near, Far, MiddleRight }
    public enum ShowProgressInTaskBar { }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, DisplayText }

    public class ContextImageOptions
    {
        public ContextImageAlignment Alignment { get; set; }
        public DefaultBoolean AllowChangeAnimation { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>The settings of an editor; Changed tells the owning editor to take them up.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private BorderStyles borderStyle;
        public event EventHandler Changed;
        public RepositoryItem()
        {
            foreach (var a in new[] { Appearance, AppearanceFocused, AppearanceDisabled, AppearanceReadOnly }) a.Changed += (s, e) => OnChanged();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public string Name { get; set; }
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }
        public string NullText { get; set; } = "";
        public string AccessibleDescription { get; set; }
        public ExportMode ExportMode { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public Padding Padding { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;
        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        internal bool RaiseEditValueChanging(object editor, ChangingEventArgs e) { EditValueChanging?.Invoke(editor, e); return !e.Cancel; }
        internal void RaiseValidating(object editor, CancelEventArgs e) => Validating?.Invoke(editor, e);
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private CharacterCasing casing;
        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => OnChanged(); }
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        internal void RaisePopup(object editor) => Popup?.Invoke(editor, EventArgs.Empty);
        internal void RaiseCloseUp(object editor, CloseUpEventArgs e) => CloseUp?.Invoke(editor, e);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownItemHeight { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemImageComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public int DropDownItemHeight { get; set; }
    }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public object Images { get; set; }
        public ContentAlignment PictureAlignment { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public char SeparatorChar { get; set; } = ',';
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue, maxValue;
        private bool isFloatValue = true;
        public decimal MinValue { get => minValue; set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnChanged(); } }
        public decimal Increment { get; set; } = 1;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemColorEdit : RepositoryItemPopupBase { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AutoWidth { get; set; }
        public bool AllowGrayed { get; set; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnChanged(); } }
    }

    public class PictureCaption
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ContentAlignment Alignment { get; set; }
        public Padding ContentPadding { get; set; }
        public Point Offset { get; set; }
        public string Text { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        public PictureCaption Caption { get; } = new PictureCaption();
        public ContentAlignment PictureAlignment { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int maximum = 100, minimum;
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public bool ShowTitle { get; set; }
        public int FlowAnimationDuration { get; set; }
        public bool FlowAnimationEnabled { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class TrackBarLabel
    {
        public TrackBarLabel() { }
        public TrackBarLabel(string label, int value) { Label = label; Value = value; }
        public string Label { get; set; }
        public int Value { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class TrackBarLabelCollection : NotifyList<TrackBarLabel> { }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10;
        private TickStyle tickStyle = TickStyle.BottomRight;
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public TickStyle TickStyle { get => tickStyle; set { tickStyle = value; OnChanged(); } }
        public TrackBarLabelCollection Labels { get; } = new TrackBarLabelCollection();
        public bool ShowValueToolTip { get; set; }
        public bool AutoSize { get; set; } = true;
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public XtraTreeList.TreeList TreeList { get; set; } = new XtraTreeList.TreeList();
        public BestFitMode BestFitMode { get; set; }
        public bool ShowFooter { get; set; } = true;
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}
