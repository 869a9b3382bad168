// Stands in for DevExpress WinForms painting hooks (DevExpress.Utils.Drawing, .Utils.Text, .Utils.Extensions, .Skins,
// XtraEditors.ViewInfo/.Drawing/.Registrator) and XtraMessageBoxArgs. The stand-in controls draw with WinForms, so the
// painter and view-info classes here are the types and overridable members subclasses build on. Not DevExpress code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Skins
{
    public interface ISkinProvider { string SkinName { get; } }
    public static class RectangleHelper
    {
        public static Rectangle GetCenterBounds(Rectangle bounds, Size size) =>
            new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
    }
}

namespace DevExpress.LookAndFeel
{
    public partial class UserLookAndFeel : Skins.ISkinProvider { }
}

namespace DevExpress.Skins.XtraForm
{
    using DevExpress.Utils.Drawing;
    /// <summary>Caption painter of a skinned form: bounds of caption and text, and the drawing steps a subclass replaces.</summary>
    public class FormPainter
    {
        public FormPainter(Control owner, ISkinProvider provider) { Owner = owner; Provider = provider; }
        public Control Owner { get; }
        public ISkinProvider Provider { get; }
        public virtual string Text => Owner?.Text;
        public virtual Rectangle CaptionBounds => Owner == null ? Rectangle.Empty : new Rectangle(0, 0, Owner.Width, SystemInformation.CaptionHeight);
        public virtual Rectangle TextBounds => Rectangle.Inflate(CaptionBounds, -8, 0);
        public virtual bool AllowHtmlDraw => false;
        public virtual AppearanceObject GetDefaultAppearance() => new AppearanceObject { Font = SystemFonts.CaptionFont, ForeColor = SystemColors.ActiveCaptionText };
        protected virtual void DrawBackground(GraphicsCache cache) => cache.FillRectangle(SystemBrushes.ActiveCaption, CaptionBounds);
        protected virtual void DrawText(GraphicsCache cache)
        {
            var ap = GetDefaultAppearance();
            cache.DrawString(Text, ap.Font, new SolidBrush(ap.ForeColor), TextBounds, ap.GetStringFormat());
        }
        protected virtual void DrawHtmlText(GraphicsCache cache, AppearanceObject appearance) =>
            cache.DrawString(Text, appearance.Font, new SolidBrush(appearance.ForeColor), TextBounds, appearance.GetStringFormat());
        protected virtual int CalcTextHeight(GraphicsCache cache, AppearanceObject appearance) => (int)Math.Ceiling(cache.Graphics.MeasureString(Text ?? "", appearance.Font).Height);
        protected virtual void DrawTextShadow(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds) { }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public void DrawEllipse(Pen pen, Rectangle r) => Graphics.DrawEllipse(pen, r);
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen pen, Rectangle r) => Graphics.DrawRectangle(pen, r);
        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) => Graphics.DrawString(text ?? "", font, brush, r, format);
        public void DrawString(string text, Font font, Brush brush, RectangleF r, StringFormat format) => Graphics.DrawString(text ?? "", font, brush, r, format);
        public void Dispose() { }
    }

    public class ObjectInfoArgs { }
    public class BaseCheckObjectInfoArgs : ObjectInfoArgs { public CheckState CheckState { get; set; } }
    public class ToggleObjectInfoArgs : BaseCheckObjectInfoArgs { public bool IsOn { get; set; } }

    public class ObjectPainter { }
    public class BaseCheckObjectPainter : ObjectPainter
    {
        protected virtual Size CalcCheckSize(BaseCheckObjectInfoArgs e) => new Size(16, 16);
        protected virtual Size CalcImageSize(BaseCheckObjectInfoArgs e) => new Size(16, 16);
    }
    public class SkinToggleObjectPainter : BaseCheckObjectPainter
    {
        public SkinToggleObjectPainter(Skins.ISkinProvider provider) { Provider = provider; }
        public Skins.ISkinProvider Provider { get; }
        protected virtual Size CalcSwitchSize(ToggleObjectInfoArgs e) => new Size(16, 16);
        protected override Size CalcImageSize(BaseCheckObjectInfoArgs e) => new Size(28, 16);
    }
}

namespace DevExpress.Utils.Text
{
    using DevExpress.Utils.Drawing;
    public class StringPainter
    {
        public static StringPainter Default { get; } = new StringPainter();
        public void DrawString(GraphicsCache cache, AppearanceObject appearance, string text, Rectangle bounds, TextOptions options, object owner)
        {
            using (var brush = new SolidBrush(appearance.ForeColor.IsEmpty ? SystemColors.ControlText : appearance.ForeColor))
                cache.Graphics.DrawString(text ?? "", appearance.Font, brush, bounds, appearance.GetStringFormat());
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>True when the form holding the control is the active form.</summary>
        public static bool IsOwnerFormActive(this Control control)
        {
            var f = control?.FindForm();
            return f != null && Form.ActiveForm == f;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class LabelControlAppearanceObject : AppearanceObject
    {
        public LabelControlAppearanceObject() { }
    }

    public partial class LabelControl
    {
        private ViewInfo.LabelControlViewInfo viewInfo;
        /// <summary>The appearance the label paints with: its Appearance, with the control's font and colour where unset.</summary>
        protected internal ViewInfo.LabelControlViewInfo ViewInfo => viewInfo ?? (viewInfo = new ViewInfo.LabelControlViewInfo(this));
    }

    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public Icon Icon { get; set; }
        public DialogResult[] Buttons { get; set; } = { DialogResult.OK };
        public IWin32Window Owner { get; set; }
        public event EventHandler<XtraMessageShowingArgs> Showing;
        internal void RaiseShowing(XtraMessageShowingArgs e) => Showing?.Invoke(this, e);
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        internal XtraMessageShowingArgs(Form form, Dictionary<DialogResult, SimpleButton> buttons) { Form = form; Buttons = buttons; }
        public Form Form { get; }
        public Dictionary<DialogResult, SimpleButton> Buttons { get; }
    }

}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class LabelControlViewInfo
    {
        private readonly LabelControl owner;
        internal LabelControlViewInfo(LabelControl owner) { this.owner = owner; }
        public AppearanceObject PaintAppearance
        {
            get
            {
                var a = new AppearanceObject(owner.Appearance);
                if (!owner.Appearance.FontSet) a.Font = owner.Font;
                if (a.ForeColor.IsEmpty) a.ForeColor = owner.ForeColor;
                return a;
            }
        }
    }

    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(Repository.RepositoryItem item) { Item = item; }
        public Repository.RepositoryItem Item { get; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class ToggleSwitchViewInfo : BaseEditViewInfo
    {
        public ToggleSwitchViewInfo(Repository.RepositoryItem item) : base(item) { }
        protected virtual Utils.Drawing.BaseCheckObjectPainter CreateCheckPainter() => new Utils.Drawing.SkinToggleObjectPainter(LookAndFeel);
    }

    public class ScrollBarViewInfo
    {
        public ScrollBarViewInfo(IScrollBar scrollBar) { ScrollBar = scrollBar; }
        public IScrollBar ScrollBar { get; }
        public virtual int ButtonWidth => SystemInformation.VerticalScrollBarArrowHeight;
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter { }
    public class ToggleSwitchPainter : BaseEditPainter { public ToggleSwitchPainter() { } }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, Drawing.BaseEditPainter painter, bool designTimeVisible)
        { Name = name; EditorType = editorType; RepositoryType = repositoryType; ViewInfoType = viewInfoType; Painter = painter; }
        public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, Drawing.BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, repositoryType, viewInfoType, painter, designTimeVisible) { }
        public string Name { get; }
        public Type EditorType { get; }
        public Type RepositoryType { get; }
        public Type ViewInfoType { get; }
        public Drawing.BaseEditPainter Painter { get; }
        public Repository.RepositoryItem CreateRepositoryItem() => (Repository.RepositoryItem)Activator.CreateInstance(RepositoryType);
    }

    public class EditorClassInfoCollection : List<EditorClassInfo>
    {
        public EditorClassInfo this[string name] => this.FirstOrDefault(e => e.Name == name);
        public bool Contains(string name) => this[name] != null;
    }

    /// <summary>Editors by type name: an editor whose EditorTypeName is registered gets that registration's repository item.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}
