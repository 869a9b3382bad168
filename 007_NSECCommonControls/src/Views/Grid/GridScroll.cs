/*
 * Grid control that registers two custom view kinds with narrowed scroll bars, in addition to the
 * views the base class registers. Designers and code can then create those views by the names
 * their registrators report.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views.Grid
{
    /// <summary>
    /// 自定义滚动条控件
    /// </summary>
    public class GridScroll : DevExpress.XtraGrid.GridControl
    {
        public GridScroll() { }

        protected override void RegisterAvailableViewsCore(DevExpress.XtraGrid.Registrator.InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            // Added after the base registrations, so the built-in entries stay available alongside
            // the custom ones.
            collection.Add(new MyGridViewInfoRegistrator());
            collection.Add(new MyLayoutViewInfoRegistrator());
        }
    }
}
