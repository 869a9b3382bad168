/*
 * Scroll bar customization shared by the custom grid and layout views. MyScrollInfo builds custom
 * vertical and horizontal bars, and each bar builds a MyScrollBarViewinfo. That view info fixes
 * the arrow button width at 12, and the vertical bar size is also fixed at 12.
 */
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;

namespace NSEC.Common.Controls.Views.Grid
{
    class MyScrollInfo : DevExpress.XtraGrid.Scrolling.ScrollInfo
    {

        public MyScrollInfo(BaseView view) : base(view) { }

        protected override VCrkScrollBar CreateVScroll()
        {
            return new MyVCrkScrollBar(this);
        }
        protected override HCrkScrollBar CreateHScroll()
        {
            return new MyHCrkScrollBar(this);
        }
        /// <summary>
        /// Fixed value, not scaled by the ScreenDPI rate used elsewhere, so the bar keeps this size
        /// at any DPI.
        /// </summary>
        public override int VScrollSize { get { return 12; } }
    }
    public class MyVCrkScrollBar : VCrkScrollBar
    {
        public MyVCrkScrollBar(ScrollInfo scrollInfo) : base(scrollInfo) { }

        protected override DevExpress.XtraEditors.ViewInfo.ScrollBarViewInfo CreateScrollBarViewInfo()
        {
            return new MyScrollBarViewinfo(this);
        }
    }
    public class MyHCrkScrollBar : HCrkScrollBar
    {
        public MyHCrkScrollBar(ScrollInfo scrollInfo) : base(scrollInfo) { }

        protected override DevExpress.XtraEditors.ViewInfo.ScrollBarViewInfo CreateScrollBarViewInfo()
        {
            return new MyScrollBarViewinfo(this);
        }
    }

    public class MyScrollBarViewinfo : DevExpress.XtraEditors.ViewInfo.ScrollBarViewInfo
    {
        public MyScrollBarViewinfo(DevExpress.XtraEditors.IScrollBar scrollBar) : base(scrollBar) { }

        /// <summary>
        /// Applies to both orientations, since the vertical and horizontal bars each create this
        /// class.
        /// </summary>
        public override int ButtonWidth { get { return 12; } }
    }
}
