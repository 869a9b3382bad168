using NSEC.Common.Controls.Core;
using NSEC.Common.Controls.Enum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 左侧导航栏: DataBind 的每一项一行, 点击(或 PerformClick)选中该项并触发 ItemClickEvent
    /// </summary>
    public class NavigationBar : DevExpress.XtraEditors.XtraUserControl, ISupportInitialize
    {
        public delegate void ItemClick2(object sender, TileDataArg e);

        public event ItemClick2 ItemClickEvent;

        private List<TileDataArg> dataBind;
        private readonly List<DevExpress.XtraEditors.LabelControl> items = new List<DevExpress.XtraEditors.LabelControl>();
        private TileDataArg selected;

        public NavigationBar()
        {
            this.BackColor = Color.White;
        }

        public NavigationBar(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 项的字体
        /// </summary>
        public Font BarFont { get; set; } = new Font("微软雅黑", 9F);

        /// <summary>
        /// 项的高度
        /// </summary>
        public int BarHeight { get; set; } = 40;

        /// <summary>
        /// 导航项; 设置后重建各行, 不触发点击
        /// </summary>
        public List<TileDataArg> DataBind
        {
            get { return dataBind; }
            set
            {
                dataBind = value;
                this.selected = null;
                this.SuspendLayout();
                foreach (var l in items)
                {
                    this.Controls.Remove(l);
                    l.Dispose();
                }
                items.Clear();
                // Docked to the top in reverse order, so the first item is the top row.
                foreach (var data in (value ?? new List<TileDataArg>()).AsEnumerable().Reverse())
                {
                    var l = new DevExpress.XtraEditors.LabelControl
                    {
                        AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                        Dock = DockStyle.Top,
                        Height = BarHeight,
                        Font = BarFont,
                        Text = data.Caption,
                        Tag = data,
                        Padding = new Padding(16, 0, 0, 0),
                        TextAlign = ContentAlignment.MiddleLeft,
                        Cursor = Cursors.Hand,
                    };
                    l.Click += (s, e) => this.Select(data);
                    l.MouseEnter += (s, e) => this.Paint(l, BarItemState.hover);
                    l.MouseLeave += (s, e) => this.Paint(l, data == selected ? BarItemState.selected : BarItemState.normal);
                    this.Paint(l, BarItemState.normal);
                    items.Insert(0, l);
                    this.Controls.Add(l);
                }
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 选中 Id 对应的项并触发 ItemClickEvent; 没有该 Id 时不做任何事
        /// </summary>
        public void PerformClick(string id)
        {
            var data = dataBind?.FirstOrDefault(d => d.Id == id);
            if (data != null) this.Select(data);
        }

        private void Select(TileDataArg data)
        {
            this.selected = data;
            foreach (var l in items) this.Paint(l, l.Tag == data ? BarItemState.selected : BarItemState.normal);
            ItemClickEvent?.Invoke(this, data);
        }

        private void Paint(DevExpress.XtraEditors.LabelControl l, BarItemState state)
        {
            l.BackColor = state == BarItemState.selected ? Color.FromArgb(0, 106, 184) : state == BarItemState.hover ? Color.FromArgb(229, 241, 251) : Color.White;
            l.ForeColor = state == BarItemState.selected ? Color.White : Color.FromArgb(51, 51, 51);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
