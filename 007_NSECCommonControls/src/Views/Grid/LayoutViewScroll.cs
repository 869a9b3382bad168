/*
 * Layout-view counterpart of the custom grid view: LayoutViewScroll swaps in MyScrollInfo, and
 * MyLayoutViewInfoRegistrator tells the grid control how to create it under MyLayoutViewName. Both
 * ViewName getters read the same constant, which keeps the view and its registrator matched.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace NSEC.Common.Controls.Views.Grid
{
    public class LayoutViewScroll : DevExpress.XtraGrid.Views.Layout.LayoutView
    {
        internal const string MyLayoutViewName = "MyLayoutView";

        public LayoutViewScroll()
            : base()
        {
        }

        public LayoutViewScroll(DevExpress.XtraGrid.GridControl grid)
            : base(grid)
        {
        }

        protected override string ViewName
        {
            get
            {
                return MyLayoutViewName;
            }
        }


        protected override ScrollInfo CreateScrollInfo()
        {
            return new MyScrollInfo(this);
        }
    }
    public class MyLayoutViewInfoRegistrator : LayoutViewInfoRegistrator
    {


        public MyLayoutViewInfoRegistrator()
            : base()
        {

        }
        public override string ViewName
        {
            get
            {
                return LayoutViewScroll.MyLayoutViewName;
            }
        }
        /// <summary>
        /// Passes the grid to the view constructor so the new view is attached to the control that
        /// asked for it.
        /// </summary>
        public override DevExpress.XtraGrid.Views.Base.BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new LayoutViewScroll(grid);
        }
    }
}
