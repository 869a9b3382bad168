// Stands in for DevExpress WinForms (DevExpress.XtraBars, .Ribbon backstage, .Navigation, .Alerter): bars and popup menus
// on ToolStrip/ContextMenuStrip items, the backstage view as a tab strip with content panels, the navigation frame as
// stacked pages. Not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom, Standalone }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemCustomDrawEventArgs : EventArgs
    {
        public BarItemCustomDrawEventArgs(Graphics g, BarItem item) { Graphics = g; Item = item; }
        public Graphics Graphics { get; }
        public BarItem Item { get; }
        public bool Handled { get; set; }
    }
    public delegate void BarItemCustomDrawEventHandler(object sender, BarItemCustomDrawEventArgs e);

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, ToolStripItem strip) { Item = item; StripItem = strip; }
        public BarItem Item { get; }
        internal ToolStripItem StripItem { get; }
        public bool BeginGroup { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>The links of a bar or a menu: each AddRange puts the items' ToolStrip items in the owner's strip.</summary>
    public class LinksInfo : List<LinkPersistInfo>
    {
        private readonly Func<ToolStripItemCollection> target;
        private readonly bool inMenu;
        internal LinksInfo(Func<ToolStripItemCollection> target, bool inMenu) { this.target = target; this.inMenu = inMenu; }
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
        public new void Add(LinkPersistInfo link)
        {
            base.Add(link);
            var items = target();
            if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
            items.Add(link.Item.CreateLink(inMenu).StripItem);
        }
    }

    public class BarItemAppearance : StateAppearances { }

    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarItemPaintStyle paintStyle;
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        public BarItem() { ImageOptions.Changed += (s, e) => Update(); ItemAppearance.Normal.Changed += (s, e) => Update(); }
        public string Caption { get => caption; set { caption = value ?? ""; Update(); } }
        public bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }
        public object Tag { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public BarManager Manager { get; set; }
        public XtraEditors.ImageOptions ImageOptions { get; } = new XtraEditors.ImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemPaintStyle PaintStyle { get => paintStyle; set { paintStyle = value; Update(); } }
        public List<BarItemLink> Links => links;
        public event ItemClickEventHandler ItemClick;

        internal BarItemLink CreateLink(bool inMenu)
        {
            var strip = CreateStripItem(inMenu);
            var link = new BarItemLink(this, strip);
            strip.Click += (s, e) => OnClick(link);
            links.Add(link);
            Update();
            return link;
        }

        protected virtual ToolStripItem CreateStripItem(bool inMenu) => inMenu ? (ToolStripItem)new ToolStripMenuItem() : new BarStripButton();

        /// <summary>A bar button as wide as a bar link: glyph, a small indent, caption, and a few pixels on each side.
        /// As on a real bar, a glyph in the Standard paint style is shown alone (its caption as the hint), CaptionGlyph shows
        /// both, and an item without a glyph shows its caption. A glyph that is a blank placeholder gives way to the caption
        /// where the bar has room for the captions (Bar.Fit); otherwise the button keeps its place and its frame is drawn.</summary>
        internal class BarStripButton : ToolStripButton
        {
            internal bool BlankGlyph;
            internal ToolStripItemDisplayStyle Style;

            internal int WidthAs(ToolStripItemDisplayStyle style)
            {
                bool glyph = Image != null && style != ToolStripItemDisplayStyle.Text;
                bool text = Text.Length > 0 && style != ToolStripItemDisplayStyle.Image;
                int glyphWidth = glyph ? (ImageScaling == ToolStripItemImageScaling.SizeToFit && Owner != null ? Owner.ImageScalingSize.Width : Image.Width) : 0;
                return glyphWidth + (glyph && text ? 3 : 0) + (text ? TextRenderer.MeasureText(Text, Font, Size.Empty, TextFormatFlags.NoPadding).Width : 0) + 6;
            }

            public override Size GetPreferredSize(Size constrainingSize) => new Size(WidthAs(DisplayStyle), base.GetPreferredSize(constrainingSize).Height);

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (BlankGlyph && DisplayStyle != ToolStripItemDisplayStyle.Text)
                    ControlPaint.DrawBorder(e.Graphics, new Rectangle(Point.Empty, Size), SystemColors.ControlDark, Enabled ? ButtonBorderStyle.Solid : ButtonBorderStyle.Dotted);
            }
        }

        private static readonly Dictionary<Image, bool> BlankArt = new Dictionary<Image, bool>();

        /// <summary>True for a glyph without a visible pixel (the blank placeholder of missing art).</summary>
        private static bool IsBlank(Image image)
        {
            if (!(image is Bitmap b)) return false;
            lock (BlankArt)
            {
                if (!BlankArt.TryGetValue(image, out var blank))
                {
                    blank = true;
                    for (int y = 0; y < b.Height && blank; y++)
                        for (int x = 0; x < b.Width && blank; x++) blank = b.GetPixel(x, y).A == 0;
                    BlankArt[image] = blank;
                }
                return blank;
            }
        }

        internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        public void PerformClick() => OnClick(links.FirstOrDefault());

        protected internal virtual void Update()
        {
            foreach (var l in links)
            {
                var s = l.StripItem;
                s.Text = caption;
                s.Enabled = enabled;
                s.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
                s.Image = ImageOptions.Image;
                s.ToolTipText = Hint;
                s.DisplayStyle = ImageOptions.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
                if (s is BarStripButton b)
                {
                    b.BlankGlyph = IsBlank(ImageOptions.Image);
                    b.Style = ImageOptions.Image == null ? ToolStripItemDisplayStyle.Text
                        : PaintStyle == BarItemPaintStyle.CaptionGlyph || caption.Length == 0 ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                    if (Hint == null) b.ToolTipText = caption;
                    b.DisplayStyle = b.BlankGlyph && caption.Length > 0 ? ToolStripItemDisplayStyle.Text : b.Style;
                    (b.Owner?.Tag as Bar)?.Fit();
                }
                if (ItemAppearance.Normal.FontSet) s.Font = ItemAppearance.Normal.Font;
                if (!ItemAppearance.Normal.ForeColor.IsEmpty) s.ForeColor = ItemAppearance.Normal.ForeColor;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        private bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public event ItemClickEventHandler DownChanged;

        /// <summary>Down of a check button; within a GroupIndex only one button is down.</summary>
        public bool Down
        {
            get => down;
            set
            {
                if (down == value) return;
                down = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarButtonItem>().Where(b => b != this && b.GroupIndex == GroupIndex)) other.Down = false;
                Update();
                DownChanged?.Invoke(this, new ItemClickEventArgs(this, Links.FirstOrDefault()));
            }
        }

        internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
                Down = GroupIndex != 0 && !AllowAllUp ? true : !Down;
            base.OnClick(link);
        }

        protected internal override void Update()
        {
            base.Update();
            foreach (var l in Links)
            {
                if (l.StripItem is ToolStripButton b) b.Checked = down;
                if (l.StripItem is ToolStripMenuItem m) m.Checked = down;
            }
        }
    }

    public class BarSubItem : BarItem
    {
        private readonly List<ToolStripItemCollection> menus = new List<ToolStripItemCollection>();
        public BarSubItem() { LinksPersistInfo = new LinksInfo(() => NewItems(), true); }
        public LinksInfo LinksPersistInfo { get; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
        public event EventHandler Popup;

        protected override ToolStripItem CreateStripItem(bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (var l in LinksPersistInfo) item.DropDownItems.Add(l.Item.CreateLink(true).StripItem);
            item.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            menus.Add(item.DropDownItems);
            return item;
        }

        private ToolStripItemCollection NewItems() => menus.Count > 0 ? menus[0] : new ToolStrip().Items;

        public BarItemLink AddItem(BarItem item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(item));
            var link = item.Links.Last();
            ItemLinks.Add(link);
            return link;
        }

        internal override void OnClick(BarItemLink link) { }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowRename { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar: a ToolStrip shown in its StandaloneBarDockControl, or in the manager's dock control on its side.</summary>
    public class Bar
    {
        private StandaloneBarDockControl standalone;
        private BarDockStyle dockStyle = BarDockStyle.Top;
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Fill, AutoSize = true };
        public Bar() { LinksPersistInfo = new LinksInfo(() => Strip.Items, false); Strip.Tag = this; Strip.SizeChanged += (s, e) => Fit(); }
        public Bar(BarManager manager) : this() { Manager = manager; manager?.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get => Strip.Text; set => Strip.Text = value; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool Visible { get => Strip.Visible; set => Strip.Visible = value; }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public LinksInfo LinksPersistInfo { get; }
        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; Place(); } }
        public StandaloneBarDockControl StandaloneBarDockControl { get => standalone; set { standalone = value; Place(); } }
        public BarItemLink AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); return item.Links.Last(); }

        /// <summary>Blank-glyph buttons show their captions while all the bar's items fit its width, else their glyph alone.</summary>
        internal void Fit()
        {
            var buttons = Strip.Items.OfType<BarItem.BarStripButton>().Where(b => b.Available).ToList();
            int room = Strip.DisplayRectangle.Width;
            bool captions = room <= 0 || buttons.Sum(b => b.WidthAs(b.BlankGlyph && b.Text.Length > 0 ? ToolStripItemDisplayStyle.Text : b.Style)) <= room;
            // Without room for the captions a blank glyph is shown alone, framed, its caption as the hint.
            var style = captions ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            var changed = buttons.Where(b => b.BlankGlyph && b.Text.Length > 0 && b.DisplayStyle != style).ToList();
            foreach (var b in changed) b.DisplayStyle = style;
            if (changed.Count > 0) Strip.PerformLayout();
        }

        internal void Place()
        {
            Control host = dockStyle == BarDockStyle.Standalone ? (Control)standalone
                : Manager?.DockControls.FirstOrDefault(d => d.Dock == (dockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top));
            if (host == null || Strip.Parent == host) return;
            if (Strip.Parent is BarDockControl old && old.AutoSizeToBars) { old.Controls.Remove(Strip); old.Height = old.Controls.Count == 0 ? 0 : old.Height; }
            host.Controls.Add(Strip);
            if (host is BarDockControl d && d.AutoSizeToBars) d.Height = Strip.PreferredSize.Height;
        }
    }

    /// <summary>A manager's dock control: it takes no room until a bar docks in it (a standalone one keeps its own bounds).</summary>
    public class BarDockControl : Panel
    {
        private BarManager manager;
        public BarDockControl() { if (AutoSizeToBars) Size = Size.Empty; }
        internal virtual bool AutoSizeToBars => true;
        public BarManager Manager { get => manager; set { manager = value; foreach (var b in value?.Bars ?? new List<Bar>()) b.Place(); } }
    }

    public class StandaloneBarDockControl : BarDockControl
    {
        public StandaloneBarDockControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        internal override bool AutoSizeToBars => false;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class BarItems : List<BarItem>
    {
        private readonly BarManager manager;
        internal BarItems(BarManager m) { manager = m; }
        public new void Add(BarItem item) { item.Manager = manager; if (!Contains(item)) base.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class Bars : List<Bar>
    {
        private readonly BarManager manager;
        internal Bars(BarManager m) { manager = m; }
        public new void Add(Bar bar) { bar.Manager = manager; if (!Contains(bar)) base.Add(bar); bar.Place(); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
    }

    public class BarDockControls : List<BarDockControl>
    {
        private readonly BarManager manager;
        internal BarDockControls(BarManager m) { manager = m; }
        private static readonly System.Windows.Forms.DockStyle[] Sides = { System.Windows.Forms.DockStyle.Top, System.Windows.Forms.DockStyle.Bottom, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Right };

        /// <summary>A dock control added without a side takes the next one in the designer's order: top, bottom, left, right.</summary>
        public new void Add(BarDockControl c)
        {
            int side = this.Count(d => d.AutoSizeToBars);
            base.Add(c);
            if (c.AutoSizeToBars && c.Dock == System.Windows.Forms.DockStyle.None && side < Sides.Length) c.Dock = Sides[side];
            c.Manager = manager;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public object Images { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event BarItemCustomDrawEventHandler CustomDrawItem;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { }
        public void EndInit() { foreach (var b in Bars) b.Place(); }
    }

    /// <summary>PopupMenu on a ContextMenuStrip holding its links.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        public PopupMenu() { LinksPersistInfo = new LinksInfo(() => menu.Items, true); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); var l = item.Links.Last(); ItemLinks.Add(l); return l; }
        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (!e.Cancel) menu.Show(screenPoint);
        }
        public bool Visible => menu.Visible;
        protected override void Dispose(bool disposing) { if (disposing) menu.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlColorScheme { Default, Yellow }

    public class BackstageViewItemBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        internal BackstageViewControl Owner;
    }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        private BackstageViewClientControl content;
        public BackstageViewClientControl ContentControl { get => content; set { content = value; Owner?.Layout2(); } }
        public bool Selected
        {
            get => Owner != null && Owner.SelectedTab == this;
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }
    }

    public class BackstageViewButtonItem : BackstageViewItemBase
    {
        public event EventHandler ItemClick;
        internal void RaiseItemClick() => ItemClick?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A tab's content: scrolls to the fields that lie beyond its visible part.</summary>
    public class BackstageViewClientControl : Panel { public BackstageViewClientControl() { AutoScroll = true; } }

    public class BackstageViewControlItemCollecton : List<BackstageViewItemBase>
    {
        private readonly BackstageViewControl owner;
        internal BackstageViewControlItemCollecton(BackstageViewControl o) { owner = o; }
        public new void Add(BackstageViewItemBase item) { item.Owner = owner; base.Add(item); owner.Layout2(); }
        public void AddRange(BackstageViewItemBase[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>The backstage view as a column of tab buttons on the left and the selected tab's content beside it.</summary>
    public class BackstageViewControl : Panel, ISupportInitialize
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 140, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private BackstageViewTabItem selected;
        private bool building;
        public BackstageViewControl() { Items = new BackstageViewControlItemCollecton(this); Controls.Add(strip); Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public BackstageViewControlItemCollecton Items { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RibbonControlColorScheme ColorScheme { get; set; }
        public bool VisibleInDesignTime { get; set; }
        public object Ribbon { get; set; }
        public event EventHandler SelectedTabChanged;
        public BackstageViewTabItem SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected) return;
                selected = value;
                Layout2();
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public int SelectedTabIndex
        {
            get => selected == null ? -1 : Items.OfType<BackstageViewTabItem>().ToList().IndexOf(selected);
            set { var tabs = Items.OfType<BackstageViewTabItem>().ToList(); if (value >= 0 && value < tabs.Count) SelectedTab = tabs[value]; }
        }
        internal void Layout2()
        {
            if (building) return;
            if (selected == null) selected = Items.OfType<BackstageViewTabItem>().FirstOrDefault();
            // the buttons are made again only when the items change; a new selection checks its button
            var visible = Items.Where(i => i.Visible).ToList();
            if (!strip.Controls.Cast<Control>().Select(c => c.Tag).SequenceEqual(visible))
            {
                strip.Controls.Clear();
                // the tab column is as wide as its widest caption
                strip.Width = visible.Select(i => TextRenderer.MeasureText(i.Caption ?? "", i.Appearance.FontSet ? i.Appearance.Font : Font).Width + 30).DefaultIfEmpty(140).Max();
                foreach (var item in visible)
                {
                    var b = new RadioButton { Appearance = System.Windows.Forms.Appearance.Button, Text = item.Caption, Width = strip.Width - 6, Height = 32, Enabled = item.Enabled, Tag = item, FlatStyle = FlatStyle.Flat };
                    if (item.Appearance.FontSet) b.Font = item.Appearance.Font;
                    var tab = item as BackstageViewTabItem;
                    b.Click += (s, e) => { if (tab != null) SelectedTab = tab; else (item as BackstageViewButtonItem)?.RaiseItemClick(); };
                    strip.Controls.Add(b);
                }
            }
            foreach (RadioButton b in strip.Controls) b.Checked = b.Tag == selected;
            foreach (var tab in Items.OfType<BackstageViewTabItem>().Where(t => t.ContentControl != null))
            {
                var c = tab.ContentControl;
                if (c.Parent != this) Controls.Add(c);
                c.Dock = DockStyle.Fill;
                c.Visible = tab == selected;
                if (tab == selected) c.BringToFront();
            }
        }
        public void BeginInit() { building = true; }
        public void EndInit() { building = false; Layout2(); }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ScrollBarMode { Default, Hidden }
    public enum HeaderElementType { Image, Text, HeaderControl, ContextButtons }
    public enum ElementStyle { Group, Item }

    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
    }

    public class NavigationPage : NavigationPageBase { }

    public class NavigationPageCollection : List<NavigationPageBase>
    {
        private readonly NavigationFrame owner;
        internal NavigationPageCollection(NavigationFrame o) { owner = o; }
        public new void Add(NavigationPageBase page) { base.Add(page); owner.AddPage(page); }
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
    }

    public class TransitionAnimationProperties
    {
        public int FrameInterval { get; set; }
    }

    /// <summary>NavigationFrame on a Panel holding its pages; only the selected page shows.</summary>
    public class NavigationFrame : Panel, ISupportInitialize
    {
        private NavigationPageBase selected;
        public NavigationFrame() { Pages = new NavigationPageCollection(this); }
        public NavigationPageCollection Pages { get; }
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();
        public event EventHandler SelectedPageChanged;
        internal void AddPage(NavigationPageBase page)
        {
            page.Dock = DockStyle.Fill;
            if (page.Parent != this) Controls.Add(page);
            page.Visible = selected == null || page == selected;
            if (selected == null) selected = page;
        }
        public NavigationPageBase SelectedPage
        {
            get => selected;
            set
            {
                selected = value;
                foreach (var p in Pages) p.Visible = p == value;
                value?.BringToFront();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public int SelectedPageIndex { get => Pages.IndexOf(selected); set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) { Type = type; }
        public HeaderElementType Type { get; }
    }

    public class HeaderTemplate : List<HeaderElementInfo>
    {
        public void AddRange(HeaderElementInfo[] items) { base.AddRange(items); }
    }

    public class AccordionContentContainer : Panel { }

    public class AccordionControlElement : Component
    {
        private bool expanded;
        internal AccordionControl Owner;
        internal readonly Button Header = new Button { Dock = DockStyle.Top, Height = 32, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
        public AccordionControlElement() { Header.Click += (s, e) => Owner?.RaiseElementClick(this); }
        public AccordionControlElement(ElementStyle style) : this() { Style = style; }
        public string Name { get; set; }
        public string Text { get => Header.Text; set => Header.Text = value; }
        public object Tag { get; set; }
        public ElementStyle Style { get; set; }
        public bool Visible { get => Header.Visible; set => Header.Visible = value; }
        private AccordionContentContainer content;
        public AccordionContentContainer ContentContainer { get => content; set { content = value; Owner?.PlaceContent(this); } }
        public HeaderTemplate HeaderTemplate { get; } = new HeaderTemplate();
        public StateAppearances Appearance { get; } = new StateAppearances();
        public XtraEditors.ImageOptions ImageOptions { get; } = new XtraEditors.ImageOptions();
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection(null);
        public bool Expanded
        {
            get => expanded;
            set { expanded = value; if (ContentContainer != null) ContentContainer.Visible = value; }
        }
    }

    public class AccordionControlElementCollection : List<AccordionControlElement>
    {
        private readonly AccordionControl owner;
        internal AccordionControlElementCollection(AccordionControl o) { owner = o; }
        public void AddRange(AccordionControlElement[] items) { foreach (var i in items) { base.Add(i); owner?.AddElement(i); } }
        public new void Add(AccordionControlElement i) => AddRange(new[] { i });
    }

    public class ElementClickEventArgs : EventArgs
    {
        public ElementClickEventArgs(AccordionControlElement element) { Element = element; }
        public AccordionControlElement Element { get; }
    }
    public delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);

    /// <summary>AccordionControl on a Panel: each element is a header button over its content container.</summary>
    public class AccordionControl : Panel, ISupportInitialize
    {
        public AccordionControl() { Elements = new AccordionControlElementCollection(this); AutoScroll = true; }
        public AccordionControlElementCollection Elements { get; }
        public ScrollBarMode ScrollBarMode { get; set; }
        public AccordionControlElement SelectedElement { get; set; }
        public event ElementClickEventHandler ElementClick;
        internal void RaiseElementClick(AccordionControlElement e)
        {
            SelectedElement = e;
            ElementClick?.Invoke(this, new ElementClickEventArgs(e));
            if (e.ContentContainer != null) e.Expanded = !e.Expanded;
        }
        internal void AddElement(AccordionControlElement e)
        {
            e.Owner = this;
            Controls.Add(e.Header);
            e.Header.BringToFront();
            PlaceContent(e);
        }
        /// <summary>An element's content sits under its header, shown while the element is expanded.</summary>
        internal void PlaceContent(AccordionControlElement e)
        {
            if (e.ContentContainer == null) return;
            e.ContentContainer.Dock = DockStyle.Top;
            Controls.Add(e.ContentContainer);
            e.ContentContainer.BringToFront();
            e.ContentContainer.Visible = e.Expanded;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    /// <summary>AlertControl: shows a small caption/text window near the bottom right of the screen for a while.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public int AutoFormDelay { get; set; } = 7000;
        public void Show(Form owner, string caption, string text)
        {
            var f = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, Text = caption, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(300, 120), TopMost = true };
            f.Controls.Add(new Label { Dock = DockStyle.Fill, Text = text });
            var area = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Right - f.Width, area.Bottom - f.Height);
            var t = new Timer { Interval = AutoFormDelay };
            t.Tick += (s, e) => { t.Dispose(); f.Close(); };
            f.Show(owner);
            t.Start();
        }
        public void Show(Form owner, AlertInfo info) => Show(owner, info.Caption, info.Text);
    }
}
