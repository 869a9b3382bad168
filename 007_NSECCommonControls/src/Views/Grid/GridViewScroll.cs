/*
 * Grid view whose scroll handling is replaced by MyScrollInfo, plus the registrator that lets a
 * GridControl create that view. The view's ViewName and the registrator's ViewName both return
 * MyGridViewName, and CreateView builds the view for a given grid. The two names must stay equal
 * for a lookup by name to resolve to this class.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Grid;

namespace NSEC.Common.Controls.Views.Grid
{
    public class GridViewScroll : DevExpress.XtraGrid.Views.Grid.GridView
    {
        internal const string MyGridViewName = "MyGridView";
        public GridViewScroll()
            : base()
        {

        }

        public GridViewScroll(DevExpress.XtraGrid.GridControl grid)
            : base(grid)
        {

        }

        protected override string ViewName
        {
            get
            {
                return MyGridViewName;
            }
        }
        /// <summary>
        /// Called by the base view to build its scroll handling; returning MyScrollInfo gives this
        /// view the fixed-size bars.
        /// </summary>
        protected override ScrollInfo CreateScrollInfo()
        {
            return new MyScrollInfo(this);
        }
    }
    public class MyGridViewInfoRegistrator : GridInfoRegistrator
    {

        public MyGridViewInfoRegistrator()
            : base()
        {

        }
        public override string ViewName
        {
            get
            {
                return GridViewScroll.MyGridViewName;
            }
        }
        public override DevExpress.XtraGrid.Views.Base.BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new GridViewScroll(grid);
        }
    }
}
