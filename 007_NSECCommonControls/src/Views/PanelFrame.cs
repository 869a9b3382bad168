/*
 * Keeps a table of views registered by caption and shows one at a time, filling the panel.
 * BindView records a caption and a view type. OnShowModule builds that type on first request,
 * calls HideModule on the view currently shown, loads the new view's layout with the given args
 * and swaps it in as the panel's only child. A caption must be bound before it can be shown.
 * Dispose frees every view that has been built.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Common.Controls.Content;
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 主内容框架设计
    /// 保存各业务模块的内容窗体的内存对象
    /// 调度所有的子窗体的加载动作
    /// </summary>
    public class PanelFrame : PanelControl
    {
        /// <summary>
        /// 内容内存
        /// </summary>
        private Hashtable _contentpage = new Hashtable();
        /// <summary>
        /// 内容
        /// </summary>
        public PanelFrame()
        {
            this.BorderStyle = BorderStyles.NoBorder;
        }

        /// <summary>
        /// 初始绑定视图类型
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="type"></param>
        public void BindView(string caption, Type type)
        {
            // The view stays null until the caption is first shown, so binding is cheap.
            PanelFrameArg p = new PanelFrameArg()
            {
                id = caption,
                type = type
            };
            // Binding a caption again replaces its entry, so the next show builds a fresh
            // instance.
            _contentpage[caption] = p;
        }
        /// <summary>
        /// 显示 某个 View 对应的视图
        /// </summary>
        /// <param name="caption"></param>
        public void OnShowModule(string caption, object args)
        {
            // A caption that was never bound is ignored and the panel is left unchanged.
            if (_contentpage.Contains(caption))
            {
                var p = this._contentpage[caption] as PanelFrameArg;
                if (p == null) return;
                if (p.view == null)
                {
                    // Only types with a public parameterless constructor can be built; for any
                    // other type the view stays null and nothing is shown.
                    var con = p.type.GetConstructor(Type.EmptyTypes);
                    if (con != null)
                    {
                        p.view = con.Invoke(null) as UserView;
                        p.view.Hide();
                    }
                }
                if (p.view != null)
                {
                    // Controls.Clear below leaves at most one child, so the first control is the
                    // view currently shown.
                    if (this.Controls.Count > 0)
                    {
                        var Module = this.Controls[0] as UserView;
                        if (Module != null)
                        {
                            Module.HideModule();
                        }
                    }
                    p.view.Dock = DockStyle.Fill;
                    // LoadLayout runs on every show, including when a cached view is reused, so
                    // each call receives fresh args.
                    p.view.LoadLayout(args);
                    // Clear detaches the old view without disposing it, so its cached instance can
                    // be shown again later.
                    this.Controls.Clear();
                    this.Controls.Add(p.view);
                }
            }
        }
        /// <summary>
        /// 内容释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Every cached view is disposed here, including views that are not currently shown.
            foreach (DictionaryEntry obj in this._contentpage)
            {
                var p = obj.Value as PanelFrameArg;
                if (p != null && p.view != null)
                {
                    p.view.Dispose();
                    p.view = null;
                }
            }
            _contentpage = null;
            base.Dispose(disposing);
        }
    }
}
