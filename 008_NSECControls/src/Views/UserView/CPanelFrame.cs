/*
 * Keeps a keyed table of view entries, each holding a view type, and shows one entry's view at a
 * time, filling the panel. ChangeView looks the key up; on the first show it builds the view
 * through its public parameterless constructor and passes in the caller's arguments. It then hides
 * the current control, swaps the new one in and loads its layout. Built views stay cached for
 * reuse until RefreshBind clears them. GetSaveValue and Dispose walk the same table.
 */
using System;
using System.Collections;
using System.Reflection;
using DevExpress.XtraEditors;
using NSEC.Controls.Views.CommonView;

namespace NSEC.Controls.Views.UserView
{
    /// <summary>
    /// PanelControl 扩充
    /// </summary>
    public class CPanelFrame : PanelControl
    {
        /// <summary>
        /// 界面视图容器
        /// </summary>
        private readonly Hashtable _viewHashtable = new Hashtable();

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CPanelFrame()
        {
              
        }

        /// <summary>
        /// 绑定视图
        /// </summary>
        /// <param name="key">索引键</param>
        /// <param name="type">视图类</param>
        public void BindView(string key, Type type)
        {
            // Hashtable.Add throws on a duplicate or null key, so each key can be bound only once.
            _viewHashtable.Add(key, new ContentView(type));
        }

        /// <summary>
        /// 刷新绑定
        /// </summary>
        public void RefreshBind()
        {
            foreach (DictionaryEntry entry in _viewHashtable)
            {
                var contentView = entry.Value as ContentView;
                if (null != contentView)
                {
                    contentView.View = null;
                }
            }
        }

        /// <summary>
        /// 切换界面
        /// </summary>
        /// <param name="key">索引键</param>
        /// <param name="args">传入参数或为null</param>
        public void ChangeView(string key, object args)
        {
            // The Hashtable indexer returns null for an unbound key, so OnShowModule then returns
            // and leaves the panel unchanged.
            var view = _viewHashtable[key] as ContentView;
            OnShowModule(view, args);
        }

        private void OnShowModule(ContentView view, object args)
        {
            if (view == null)
                return;
            var initView = (null == view.View);
            if (initView)
            {
                // If the type has no public parameterless constructor, or the result is not a
                // BaseModule, View stays null and the current content remains.
                var constructor = (view.ViewType.GetConstructor(Type.EmptyTypes));
                if (null != constructor)
                    view.View = constructor.Invoke(null) as BaseModule;
                // The panel stays hidden from here until the method ends.
                Visible = false;
            }

            if (null != view.View)
            {
                if (Controls.Count > 0)
                {
                    var baseModule = Controls[0] as BaseModule;
                    baseModule?.HideModule();
                }

                // Clear only detaches the old control; it stays cached in the table for the next
                // ChangeView.
                Controls.Clear();
                Controls.Add(view.View);
                view.View.Dock = System.Windows.Forms.DockStyle.Fill;
                // Arguments reach LoadLayout only on the first build: ChangeView("a", x) passes x,
                // a later ChangeView("a", y) passes null.
                var parameter = initView ? args : null;
                view.View.LoadLayout(parameter);
            }

            Visible = true;
        }

        /// <summary>
        /// 获取保存数据
        /// </summary>
        /// <returns></returns>
        public Hashtable GetSaveValue()
        {
            // Keys whose view was never built, or was cleared by RefreshBind, are left out.
            Hashtable table = new Hashtable();
            foreach (DictionaryEntry entry in _viewHashtable)
            {
                var contentView = entry.Value as ContentView;
                if (null != contentView && null != contentView.View)
                {
                    table[entry.Key] = contentView.View.GetSaveValue();
                }
            }
            return table;
        }

        /// <summary>
        /// 重写资源销毁
        /// </summary>
        /// <param name="disposing">打开</param>
        protected override void Dispose(bool disposing)
        {
            if (Controls.Count > 0)
            {
                var baseModule = Controls[0] as BaseModule;
                baseModule?.Dispose();
            }
            // Built views that are not on screen are released here as well.
            foreach (DictionaryEntry entry in _viewHashtable)
            {
                var contentView = entry.Value as ContentView;
                contentView?.View?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
