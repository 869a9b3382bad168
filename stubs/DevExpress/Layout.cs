// Stands in for DevExpress WinForms (DevExpress.XtraLayout, DevExpress.XtraEditors.DXErrorProvider): a LayoutControl that
// places each item's control at the item's Location and Size, and a validation provider over ErrorProvider that checks
// its rules. Not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;
    public enum SizeConstraintsType { Default, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public Padding Padding { get; set; } = new Padding(5, 5, 5, 5);
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public LayoutVisibility Visibility { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        internal virtual void Place(Point origin) { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        internal override void Place(Point origin)
        {
            if (Control == null) return;
            Control.Visible = Visibility != LayoutVisibility.Never;
            int textW = TextVisible && TextSize.Width > 0 ? TextSize.Width + 5 : 0;
            Control.SetBounds(origin.X + Location.X + Padding.Left + textW, origin.Y + Location.Y + Padding.Top,
                Math.Max(1, Size.Width - Padding.Left - Padding.Right - textW), Math.Max(1, Size.Height - Padding.Top - Padding.Bottom));
        }
    }

    public class EmptySpaceItem : BaseLayoutItem { }
    public class SimpleSeparator : BaseLayoutItem { }

    public class LayoutItemCollection : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) { base.AddRange(items); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        internal override void Place(Point origin)
        {
            var o = new Point(origin.X + Location.X, origin.Y + Location.Y);
            foreach (var i in Items) i.Place(o);
        }
    }

    public class OptionsView2 { public bool ShareLookAndFeelWithChildren { get; set; } = true; }
    public class OptionsCustomizationForm { public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; } }

    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; } = new LayoutControlGroup();
        public bool AllowCustomization { get; set; } = true;
        public OptionsView2 OptionsView { get; } = new OptionsView2();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public void BeginInit() { }
        public void EndInit() { Root?.Place(Point.Empty); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Root?.Place(Point.Empty); }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); Root?.Place(Point.Empty); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Critical }
    public enum ConditionOperator { None, Greater, Contains, IsNotBlank }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public abstract bool Validate(Control control, object value);
    }

    public class ValidationRule : ValidationRuleBase
    {
        public override bool Validate(Control control, object value) => true;
    }

    /// <summary>Checks a value against Value1/Value2 with the chosen operator (text and numbers compared as text or numbers).</summary>
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionValidationRule() { }
        public ConditionValidationRule(string name, ConditionOperator op) { ConditionOperator = op; }
        public ConditionValidationRule(string name, ConditionOperator op, object value1) { ConditionOperator = op; Value1 = value1; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool CaseSensitive { get; set; }

        public override bool Validate(Control control, object value)
        {
            var s = Convert.ToString(value) ?? "";
            var v1 = Convert.ToString(Value1) ?? "";
            var cmp = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int Compare(object other) => decimal.TryParse(s, out var a) && decimal.TryParse(Convert.ToString(other), out var b) ? a.CompareTo(b) : string.Compare(s, Convert.ToString(other), cmp);
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank: return s.Trim().Length > 0;
                case ConditionOperator.Greater: return Compare(Value1) > 0;
                case ConditionOperator.Contains: return s.IndexOf(v1, cmp) >= 0;
                default: return true;
            }
        }
    }

    /// <summary>DXValidationProvider over an ErrorProvider: Validate runs each control's rule on its value and shows the rule's text.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public void SetValidationRule(Control control, ValidationRuleBase rule) { if (rule == null) rules.Remove(control); else rules[control] = rule; }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => provider.SetIconAlignment(control, alignment);
        public bool Validate() => rules.Keys.ToList().Select(Validate).ToList().All(ok => ok);
        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule)) return true;
            bool ok = rule.Validate(control, ValueOf(control));
            provider.SetError(control, ok ? "" : rule.ErrorText);
            return ok;
        }
        public void RemoveControlError(Control control) => provider.SetError(control, "");
        private static object ValueOf(Control c)
        {
            var p = c.GetType().GetProperty("EditValue");
            return p != null ? p.GetValue(c, null) : c.Text;
        }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
