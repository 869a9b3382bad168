namespace NSEC.Common.Controls.View
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils.Design;
    using DevExpress.Utils.Extensions;
    using DevExpress.XtraEditors;
    /// <summary>
    /// 自定义内容实体，所有自定义容器容器都继承这个容器
    /// </summary>
    public class ContentUserView : XtraUserControl
    {
        /// <summary>
        /// ContentUserView构造函数
        /// </summary>
        public ContentUserView()
        {
            // Handlers are wired only at run time, so the designer never attaches forwarding
            // handlers to the child controls it hosts.
            if (!DesignTimeTools.IsDesignMode)
            {
                HandleCreated += new EventHandler(ActiveLookAndFeel_HandleCreated);
            }
        }

        /// <summary>
        /// 透传事件 已签名
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void ActiveLookAndFeel_HandleCreated(object sender, System.EventArgs e)
        {
            // This runs when the handle is first created, so only children present at that moment are
            // wired; controls added later do not forward events.
            HandleCreated -= ActiveLookAndFeel_HandleCreated;
            WireMouseEvents(this);
        }

        /// <summary>
        /// 子容器事件注册(为容器及其所有子节点注册事件, 递归)
        /// 通过MouseEnter事件 启用mouseover 以及 mouseleave事件. 在子节点中进行递归
        /// </summary>
        /// <param name="container">控件集合</param>
        private void WireMouseEvents(Control container)
        {
            foreach (Control ctl in container.Controls)
            {
                ctl.Click += (s, e) => OnClick(e);

                ctl.MouseHover += (s, e) => OnMouseHover(e);

                ctl.MouseEnter += (s, e) => OnMouseEnter(e);

                ctl.MouseLeave += (s, e) => OnMouseLeave(e);

                ctl.MouseClick += (s, e) =>
                {
                    // The child reports the click relative to itself, so the point goes through
                    // screen coordinates into this view's client space. For example, a child at
                    // (10,20) clicked at (5,5) reports (15,25) here, assuming no border offset.
                    Point actualPoint = PointToThis((Control)s, e.Location);
                    OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, actualPoint.X, actualPoint.Y, e.Delta));
                };

                // Recursing wires grandchildren too, so a click at any depth reaches this view.
                WireMouseEvents(ctl);
            }
        }

        /// <summary>
        /// 当前点到容器点
        /// </summary>
        /// <param name="c">点所在容器控件</param>
        /// <param name="p">当前控件</param>
        /// <returns>Point.</returns>
        private Point PointToThis(Control c, Point p)
        {
            Point screenPoint = c.PointToScreen(p);
            return this.PointToClient(screenPoint);
        }

        /// <summary>
        /// 透传事件 已签名
        /// </summary>
        /// <param name="e">EventArgs参数</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            DidMouseReallyLeave(this, e);
        }

        /// <summary>
        /// 鼠标位置验证 已签名
        /// 验证鼠标指针是否仍在容器区域内, 而不是鼠标离开
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void DidMouseReallyLeave(object sender, EventArgs e)
        {
            // Moving onto a child raises MouseLeave on the parent. The leave is passed on only
            // when the cursor is truly outside this control or the owner form is inactive.
            if (ClientRectangle.Contains(PointToClient(Control.MousePosition)) && this.IsOwnerFormActive())
            {
                return;
            }
            base.OnMouseLeave(e);
        }
    }
}
