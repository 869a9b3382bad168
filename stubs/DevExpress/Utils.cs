// Stands in for DevExpress WinForms (DevExpress.Utils, DevExpress.Data, DevExpress.Skins, DevExpress.LookAndFeel):
// appearance objects, shared enums and helpers the console's views use. Not DevExpress code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False }
    public enum HorzAlignment { Default, Center, Far }
    public enum Trimming { Default, EllipsisCharacter }
    public enum FormatType { None, Numeric, DateTime }
    public enum ToolTipIconType { None, Information }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font of a part of a control; Changed lets the owning control repaint with them.</summary>
    public class AppearanceObject : IDisposable
    {
        public static Font DefaultFont => Control.DefaultFont;
        private Font font;
        private Color foreColor, backColor, borderColor;
        public event EventHandler Changed;

        public AppearanceObject() { }
        public AppearanceObject(AppearanceObject source) { Assign(source); }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        internal bool FontSet => font != null;
        public Font Font { get => font ?? DefaultFont; set { font = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public Image Image { get; set; }
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            font = source.font; foreColor = source.foreColor; backColor = source.backColor; borderColor = source.borderColor;
            Image = source.Image; TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.Trimming = source.TextOptions.Trimming;
            OnChanged();
        }

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat { LineAlignment = StringAlignment.Center };
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            if (TextOptions.Trimming == Trimming.EllipsisCharacter) f.Trimming = StringTrimming.EllipsisCharacter;
            return f;
        }

        /// <summary>Puts the set font and colours on a control (a colour the control refuses is left as it is).</summary>
        internal void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty) { try { c.BackColor = backColor; } catch (ArgumentException) { } }
        }

        public void Dispose() { }
    }

    /// <summary>Appearances of the states of an item (bar items, tiles, accordion elements).</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        public string Format(object value) => value is IFormattable f && FormatString.Length > 0 ? f.ToString(FormatString, null) : Convert.ToString(value);
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>A set of images; the resx stream of the real one is not readable here, so only added images count.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageList List { get; } = new ImageList();
        public ImageList.ImageCollection Images => List.Images;
        private ImageCollectionStreamer imageStream;
        // A streamer read from a view's resx holds the number of (blank) images, so that the
        // designer's Images.SetKeyName(i, ...) finds image i.
        public ImageCollectionStreamer ImageStream
        {
            get => imageStream;
            set { imageStream = value; for (int i = 0; value != null && i < value.Count; i++) List.Images.Add(new Bitmap(List.ImageSize.Width, List.ImageSize.Height)); }
        }
        public Size ImageSize { get => List.ImageSize; set => List.ImageSize = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer { public int Count; }

    /// <summary>Reads a streamer from its resx text: the number of images.</summary>
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
            value is string s ? new ImageCollectionStreamer { Count = int.Parse(s) } : base.ConvertFrom(context, culture, value);
    }

    public class SvgImageCollection : Component, ISupportInitialize
    {
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container?.Add(this); }
        public System.Collections.Generic.List<Svg.SvgImage> Images { get; } = new System.Collections.Generic.List<Svg.SvgImage>();
        public void Add(string name, Svg.SvgImage image) { Images.Add(image); }
        public void Add(Svg.SvgImage image) { Images.Add(image); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public void SetToolTip(Control control, string text) { tip.SetToolTip(control, text); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public enum SmartTagActionType { None, RefreshBoundsAfterExecute }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class SmartTagPropertyAttribute : Attribute
    {
        public SmartTagPropertyAttribute(string name, string category) { }
        public SmartTagPropertyAttribute(string name, string category, SmartTagActionType action) { }
        public SmartTagPropertyAttribute(string name, string category, int order, SmartTagActionType action) { }
    }

    public class ImageCollectionImagesConverter : TypeConverter { }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image kept as bytes. Nothing here renders SVG, so controls show no picture for it.</summary>
    public class SvgImage
    {
        public byte[] Data { get; private set; }
        public static SvgImage FromStream(System.IO.Stream stream)
        {
            var ms = new System.IO.MemoryStream();
            stream.CopyTo(ms);
            return new SvgImage { Data = ms.ToArray() };
        }
        public static implicit operator SvgImage(byte[] data) => data == null ? null : new SvgImage { Data = data };
    }
}

namespace DevExpress.Utils.Controls
{
    public static class DXCursors
    {
        public static System.Windows.Forms.Cursor GetCursor(System.Windows.Forms.Cursor cursor) => cursor;
    }
}

namespace DevExpress.Utils.Design
{
    public class DXInstantUpdateCollectionEditor : System.Drawing.Design.UITypeEditor { }
    public static class DesignTimeTools
    {
        /// <summary>True only inside a designer; a running program is never in design mode.</summary>
        public static bool IsDesignMode => System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Descending }
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Skins
{
    public class DpiProvider
    {
        public static DpiProvider Default { get; } = new DpiProvider();
        /// <summary>Screen DPI over 96, as DevExpress scales.</summary>
        public float DpiScaleFactor
        {
            get { using (var g = Graphics.FromHwnd(IntPtr.Zero)) return g.DpiX / 96f; }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }
    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}
