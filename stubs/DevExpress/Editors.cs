// Stands in for DevExpress WinForms (DevExpress.XtraEditors): forms, labels, panels, buttons and editors, each on the
// nearest WinForms control; EditValue, Properties and the editor events map onto the control's own. Not DevExpress code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, Shadow }
    public enum LabelAutoSizeMode { Default, None, Vertical }
    public enum TileItemContentAlignment { Default, TopLeft }

    [AttributeUsage(AttributeTargets.All)]
    public class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category) : base(category) { }
    }

    public class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Icon Icon { get; set; }
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class ImageOptions
    {
        public event EventHandler Changed;
        private Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public ContentAlignment Location { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormBorderEffect FormBorderEffect { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public float ZoomFactor { get; set; } = 1f;
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);

        /// <summary>A message box built from the args: icon, text and one button per result; Showing may rename the buttons.</summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var f = new XtraForm { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
                if (args.Icon != null) table.Controls.Add(new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
                table.Controls.Add(new Label { Text = args.Text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(8) }, 1, 0);
                var flow = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                var buttons = new System.Collections.Generic.Dictionary<DialogResult, SimpleButton>();
                foreach (var r in args.Buttons.Reverse()) { var b = new SimpleButton { Text = r.ToString(), DialogResult = r }; buttons[r] = b; flow.Controls.Add(b); }
                table.Controls.Add(flow, 1, 1);
                f.Controls.Add(table);
                args.RaiseShowing(new XtraMessageShowingArgs(f, buttons));
                return args.Owner == null ? f.ShowDialog() : f.ShowDialog(args.Owner);
            }
        }
    }

    public partial class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); AlignText(); };
        }
        /// <summary>A set horizontal alignment of the appearance places the text (it may be set after the font).</summary>
        private void AlignText()
        {
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default && TextAlign != Align(Appearance.TextOptions.HAlignment)) TextAlign = Align(Appearance.TextOptions.HAlignment);
        }
        protected override void OnPaint(PaintEventArgs e) { AlignText(); base.OnPaint(e); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public object StyleController { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        /// <summary>The controller whose tooltips this label shows; a label with none shows none.</summary>
        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { if (toolTipController != null && value == null) toolTipController.SetToolTip(this, null); toolTipController = value; }
        }
        private ToolTipController toolTipController;
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }
        internal static ContentAlignment Align(HorzAlignment a) =>
            a == HorzAlignment.Center ? ContentAlignment.MiddleCenter : a == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.FromArgb(0, 102, 204); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            ImageOptions.Changed += (s, e) => Image = ImageOptions.Image;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public object StyleController { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;
    }

    /// <summary>TextEdit on a TextBox: EditValue is the text; Properties carry font, colours, read-only, length, casing.</summary>
    public class TextEdit : TextBox, ISupportInitialize
    {
        private RepositoryItemTextEdit properties;
        private BorderStyles borderStyle;
        private string lastText = "";
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit p)
        {
            properties = p;
            p.Changed += PropertiesChanged;
        }
        private void PropertiesChanged(object sender, EventArgs e) => ApplyProperties();
        /// <summary>Takes up another editor's settings (a grid column's in-place editor).</summary>
        internal void ShareItem(RepositoryItemTextEdit p)
        {
            properties.Changed -= PropertiesChanged;
            properties = p;
            p.Changed += PropertiesChanged;
            ApplyProperties();
        }
        public RepositoryItemTextEdit Properties => properties;
        protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            ReadOnly = properties.ReadOnly;
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            CharacterCasing = properties.CharacterCasing;
            if (properties.PasswordChar != '\0') PasswordChar = properties.PasswordChar;
            UseSystemPasswordChar = properties.UseSystemPasswordChar;
            base.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder || borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; ApplyProperties(); } }
        public virtual object EditValue { get => Text; set => Text = value == null ? "" : Convert.ToString(value); }
        public bool IsEditorActive => Focused;
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        /// <summary>EditValueChanging comes with the old and the new text; a cancel puts the old text back.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == lastText) return;
            var args = new ChangingEventArgs(lastText, Text);
            EditValueChanging?.Invoke(this, args);
            if (!args.Cancel && !properties.RaiseEditValueChanging(this, args)) args.Cancel = true;
            if (args.Cancel) { Text = lastText; return; }
            lastText = Text;
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : base(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItemButtonEdit p) : base(p) { }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && Properties.Buttons.Count > 0) ButtonClick?.Invoke(this, new ButtonPressedEventArgs(Properties.Buttons[0]));
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void ApplyProperties() { base.ApplyProperties(); ScrollBars = Properties.ScrollBars; }
    }

    /// <summary>HyperLinkEdit on a Label: its text shown as a link; a click raises OpenLink.</summary>
    public class HyperLinkEdit : Label, ISupportInitialize
    {
        public HyperLinkEdit()
        {
            AutoSize = true;
            Cursor = Cursors.Hand;
            ForeColor = Color.FromArgb(0, 102, 204);
            Properties.Changed += (s, e) => ApplyProperties();
        }
        public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();
        private void ApplyProperties()
        {
            var a = Enabled || !Properties.AppearanceDisabled.FontSet ? Properties.Appearance : Properties.AppearanceDisabled;
            a.ApplyTo(this);
            if (!Enabled && !Properties.AppearanceDisabled.ForeColor.IsEmpty) ForeColor = Properties.AppearanceDisabled.ForeColor;
            BorderStyle = Properties.BorderStyle == BorderStyles.Simple ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
        }
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }
        public bool IsEditorActive => Focused;
        public object StyleController { get; set; }
        public event OpenLinkEventHandler OpenLink;
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyProperties(); }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Enabled) OpenLink?.Invoke(this, new OpenLinkEventArgs(EditValue));
        }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>PictureEdit on a PictureBox: EditValue is an Image (or its bytes); NullText and a simple border are drawn.</summary>
    public class PictureEdit : PictureBox, ISupportInitialize
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;
        private BorderStyles borderStyle;
        public PictureEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Properties.Changed += (s, e) => ApplyProperties();
        }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        private void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            SizeMode = Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
            Invalidate();
        }
        public object EditValue
        {
            get => Image;
            set
            {
                Image = value is byte[] b ? (b.Length == 0 ? null : Image.FromStream(new System.IO.MemoryStream(b))) : value as Image;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
        public string ToolTip { get => toolTipText; set { toolTipText = value; toolTip.SetToolTip(this, value); } }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public bool IsEditorActive => Focused;
        public event EventHandler EditValueChanged;
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var a = Properties.Appearance;
            if (Image == null && !string.IsNullOrEmpty(Properties.NullText))
                TextRenderer.DrawText(pe.Graphics, Properties.NullText, a.Font, ClientRectangle, a.ForeColor.IsEmpty ? ForeColor : a.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            var bs = borderStyle != BorderStyles.Default ? borderStyle : Properties.BorderStyle;
            if (bs == BorderStyles.Simple || bs == BorderStyles.Flat)
                using (var pen = new Pen(a.BorderColor.IsEmpty ? Color.Gray : a.BorderColor))
                    pe.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>CheckEdit on a CheckBox: EditValue maps to Checked through ValueChecked/ValueUnchecked.</summary>
    public class CheckEdit : CheckBox, ISupportInitialize
    {
        private RepositoryItemCheckEdit item;
        /// <summary>The settings, made on first use: those of the editor registered under EditorTypeName, if any.</summary>
        public RepositoryItemCheckEdit Properties
        {
            get
            {
                if (item != null) return item;
                item = Registrator.EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() as RepositoryItemCheckEdit ?? CreateDefaultItem();
                item.Changed += (s, e) => ApplyProperties();
                return item;
            }
        }
        private RepositoryItemCheckEdit properties => Properties;
        public virtual string EditorTypeName => "CheckEdit";
        internal virtual RepositoryItemCheckEdit CreateDefaultItem() => new RepositoryItemCheckEdit();
        protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            if (properties.Caption != null) Text = properties.Caption;
            AutoCheck = !properties.ReadOnly;
            if (properties.AutoWidth) AutoSize = true;
        }
        /// <summary>The caption is never cut: the box is at least as wide as the check glyph and the caption on one line.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!AutoSize && Text.Length > 0) width = Math.Max(width, TextRenderer.MeasureText(Text, Font).Width + 19);
            base.SetBoundsCore(x, y, width, height, specified);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Width); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Width); }
        public object EditValue
        {
            get => CheckState == CheckState.Indeterminate ? properties.ValueGrayed : Checked ? properties.ValueChecked : properties.ValueUnchecked;
            set
            {
                if (Loose.Same(value, properties.ValueChecked)) CheckState = CheckState.Checked;
                else if (Loose.Same(value, properties.ValueUnchecked)) CheckState = CheckState.Unchecked;
                else CheckState = properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            }
        }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public bool IsEditorActive => Focused;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        protected override void OnClick(EventArgs e)
        {
            if (EditValueChanging != null && AutoCheck)
            {
                var args = new ChangingEventArgs(EditValue, Checked ? properties.ValueUnchecked : properties.ValueChecked);
                EditValueChanging(this, args);
                if (args.Cancel) return;
                EditValue = args.NewValue;
                return;
            }
            base.OnClick(e);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>ToggleSwitch: a CheckEdit drawn as a push button showing OnText/OffText; EditValueChanging comes before the change.</summary>
    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch() { Appearance = System.Windows.Forms.Appearance.Button; }
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;
        public bool IsOn { get => Checked; set => Checked = value; }
        public override string EditorTypeName => "ToggleSwitch";
        internal override RepositoryItemCheckEdit CreateDefaultItem() => new RepositoryItemToggleSwitch();
        public event EventHandler Toggled;
        protected override void ApplyProperties() { base.ApplyProperties(); Text = Checked ? Properties.OnText : Properties.OffText; }
        protected override void OnCheckedChanged(EventArgs e)
        {
            Text = Checked ? Properties.OnText : Properties.OffText;
            base.OnCheckedChanged(e);
            Toggled?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>RadioGroup on a Panel of RadioButtons, one per item, laid out in Properties.Columns columns.</summary>
    public class RadioGroup : Panel, ISupportInitialize
    {
        private int selectedIndex = -1;
        private BorderStyles borderStyle;
        public RadioGroup() { Properties.Changed += (s, e) => Rebuild(); }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex) return;
                selectedIndex = value;
                var buttons = Controls.OfType<RadioButton>().ToList();
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object EditValue
        {
            get => selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null;
            set { pendingValue = value; SelectedIndex = Properties.Items.GetItemIndexByValue(value); }
        }
        // A value set before its items exist (a view's resx applies EditValue before Items.AddRange).
        private object pendingValue;
        private void Rebuild()
        {
            if (selectedIndex < 0 && pendingValue != null) selectedIndex = Properties.Items.GetItemIndexByValue(pendingValue);
            Properties.Appearance.ApplyTo(this);
            SuspendLayout();
            foreach (Control c in Controls.OfType<RadioButton>().ToList()) { Controls.Remove(c); c.Dispose(); }
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                int index = i;
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, Checked = i == selectedIndex, AutoCheck = !Properties.ReadOnly };
                rb.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) SelectedIndex = index; };
                Controls.Add(rb);
            }
            ResumeLayout(false);
            PlaceButtons();
        }
        private void PlaceButtons()
        {
            var buttons = Controls.OfType<RadioButton>().ToList();
            if (buttons.Count == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns : buttons.Count;
            int rows = (buttons.Count + cols - 1) / cols;
            int w = Math.Max(1, ClientSize.Width / cols), h = Math.Max(1, ClientSize.Height / rows);
            for (int i = 0; i < buttons.Count; i++) buttons[i].SetBounds(i % cols * w + 2, i / cols * h, w - 2, h);
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceButtons(); }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }

    /// <summary>ComboBoxEdit on a ComboBox; DisableTextEditor makes it a drop-down list.</summary>
    public class ComboBoxEdit : ComboBox, ISupportInitialize
    {
        private readonly RepositoryItemComboBox properties;
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox p) { properties = p; p.Changed += (s, e) => ApplyProperties(); }
        public RepositoryItemComboBox Properties => properties;
        protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            var text = Text;
            Items.Clear();
            foreach (var i in properties.Items) Items.Add(i);
            if (DropDownStyle == ComboBoxStyle.DropDown) Text = text; else SelectedItem = properties.Items.FirstOrDefault(i => Convert.ToString(i) == text);
            Enabled = Enabled;
        }
        public object EditValue
        {
            get => DropDownStyle == ComboBoxStyle.DropDownList ? SelectedItem : Text;
            set { if (DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = Items.IndexOf(Items.Cast<object>().FirstOrDefault(i => Loose.Same(i, value))); else Text = Convert.ToString(value); }
        }
        public bool IsEditorActive => Focused;
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); properties.RaiseEditValueChanged(this); }
        protected override void OnDropDown(EventArgs e) { base.OnDropDown(e); properties.RaisePopup(this); }
        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue)); }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>ImageComboBoxEdit on a drop-down-list ComboBox holding the ImageComboBoxItems; EditValue is the selected item's Value.</summary>
    public class ImageComboBoxEdit : ComboBox, ISupportInitialize
    {
        private bool filling;
        public ImageComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (s, e) => ApplyProperties();
        }
        public RepositoryItemImageComboBox Properties { get; } = new RepositoryItemImageComboBox();
        private void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            if (Properties.DropDownItemHeight > 0) ItemHeight = Properties.DropDownItemHeight;
            if (Items.Cast<object>().SequenceEqual(Properties.Items)) return;
            var value = EditValue ?? pendingValue;
            filling = true;
            Items.Clear();
            foreach (var i in Properties.Items) Items.Add(i);
            filling = false;
            if (value != null) EditValue = value;
        }
        public object EditValue
        {
            get => (SelectedItem as ImageComboBoxItem)?.Value;
            set { var item = Properties.Items.GetItem(value); pendingValue = item == null ? value : null; SelectedIndex = item == null ? -1 : Items.IndexOf(item); }
        }
        // A value set before its items exist (a view's resx applies EditValue before Items.AddRange).
        private object pendingValue;
        public bool IsEditorActive => Focused;
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;
        public event CloseUpEventHandler CloseUp;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (filling) return;
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        protected override void OnDropDown(EventArgs e) { base.OnDropDown(e); Properties.RaisePopup(this); }
        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            var args = new CloseUpEventArgs(EditValue);
            CloseUp?.Invoke(this, args);
            Properties.RaiseCloseUp(this, args);
        }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>CheckedComboBoxEdit on a ComboBox whose drop-down is a CheckedListBox; EditValue is the checked values joined by SeparatorChar.</summary>
    public class CheckedComboBoxEdit : ComboBox, ISupportInitialize
    {
        private readonly ToolStripDropDown popup = new ToolStripDropDown();
        private readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
        public CheckedComboBoxEdit()
        {
            popup.Items.Add(new ToolStripControlHost(list) { AutoSize = false });
            popup.Closed += (s, e) => { for (int i = 0; i < list.Items.Count; i++) ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i); UpdateText(); };
            Properties.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
        }
        public RepositoryItemCheckedComboBoxEdit Properties { get; } = new RepositoryItemCheckedComboBoxEdit();
        public object EditValue { get => Text; set => SetEditValue(value); }
        public void SetEditValue(object value)
        {
            var parts = Convert.ToString(value).Split(Properties.SeparatorChar).Select(p => p.Trim()).ToList();
            foreach (var i in Properties.Items) i.CheckState = parts.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            UpdateText();
        }
        private void UpdateText()
        {
            Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler EditValueChanged;
        public object MenuManager { get; set; }
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new Action(() =>
            {
                DroppedDown = false;
                list.Items.Clear();
                foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState);
                ((ToolStripControlHost)popup.Items[0]).Size = list.Size = new Size(Width, Math.Min(200, Math.Max(20, list.ItemHeight * (list.Items.Count + 1))));
                popup.Show(this, new Point(0, Height));
            }));
        }
        protected override void Dispose(bool disposing) { if (disposing) popup.Dispose(); base.Dispose(disposing); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>SpinEdit on a NumericUpDown: Value and EditValue are the number; MinValue = MaxValue = 0 means no limits.</summary>
    public class SpinEdit : NumericUpDown, ISupportInitialize
    {
        public SpinEdit() { Properties.Changed += (s, e) => ApplyProperties(); Minimum = decimal.MinValue; Maximum = decimal.MaxValue; }
        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        private void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            bool limits = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Minimum = limits ? Properties.MinValue : decimal.MinValue;
            Maximum = limits ? Properties.MaxValue : decimal.MaxValue;
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            ReadOnly = Properties.ReadOnly;
            Increment = Properties.Increment;
        }
        public object EditValue { get => Value; set => Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToDecimal(value))); }
        private TextBox Box => Controls.OfType<TextBox>().FirstOrDefault();
        public int SelectionLength { get => Box?.SelectionLength ?? 0; set { if (Box != null) Box.SelectionLength = value; } }
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>TimeEdit on a DateTimePicker; the mask (for example "yyyy-MM-dd HH:mm") is its custom format.</summary>
    public class TimeEdit : DateTimePicker, ISupportInitialize
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm:ss";
            ShowUpDown = true;
            Properties.Changed += (s, e) => ApplyProperties();
        }
        public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();
        private void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            var f = Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : Properties.EditFormat.FormatString;
            if (f.Length > 0) CustomFormat = f;
        }
        public DateTime Time { get => Value; set => Value = value < MinDate ? MinDate : value; }
        public object EditValue { get => Value; set => Time = value == null ? DateTime.Now : Convert.ToDateTime(value); }
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
    }

    /// <summary>ColorEdit on a Button showing the colour; a click opens a ColorDialog.</summary>
    public class ColorEdit : Button, ISupportInitialize
    {
        private Color color = Color.Black;
        public RepositoryItemColorEdit Properties { get; } = new RepositoryItemColorEdit();
        public Color Color { get => color; set { color = value; BackColor = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public object EditValue { get => color; set => Color = value is Color c ? c : Color.FromName(Convert.ToString(value)); }
        public event EventHandler EditValueChanged;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var d = new ColorDialog { Color = color }) if (d.ShowDialog(this) == DialogResult.OK) Color = d.Color;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ProgressBarControl : ProgressBar, ISupportInitialize
    {
        public ProgressBarControl() { Properties.Changed += (s, e) => { Minimum = Properties.Minimum; Maximum = Properties.Maximum; }; }
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
        public object EditValue { get => Value; set => Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToInt32(value))); }
        public bool ShowProgressInTaskBar { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TrackBarControl : TrackBar, ISupportInitialize
    {
        public TrackBarControl() { Properties.Changed += (s, e) => { Minimum = Properties.Minimum; Maximum = Properties.Maximum; TickStyle = Properties.TickStyle; }; }
        public RepositoryItemTrackBar Properties { get; } = new RepositoryItemTrackBar();
        public object EditValue { get => Value; set => Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToInt32(value))); }
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TileItemElement
    {
        public TileItemElement() { }
        public StateAppearances Appearance { get; } = new StateAppearances();
        public string Text { get; set; }
        public Point TextLocation { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public Image Image { get; set; }
    }
}
