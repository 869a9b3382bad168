/*
 * Hosts one module per navigation page, addressed by caption, and builds each module only when its
 * page is first shown. BindView must run first for each caption; it reserves an empty page and
 * records that page's index and the module type. ShowModule releases the module on the previously
 * shown page, then builds the target page's module on first visit or reuses it, passes it the
 * arguments and selects the page. ViewSetting, ViewPrint, ViewRefresh and ViewDate pass a command
 * to a page's module only if that page already holds one.
 */
using DevExpress.XtraBars.Navigation;
using NSEC.Core;
using NSEC.Core.Models.Common;
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace NSEC.Controls.Views.CommonView
{
    public class CNavigationFrame : NavigationFrame
    {
        /// <summary>
        /// Index of the page selected by the latest ShowModule call. It starts at 0, so the first
        /// call releases whatever module sits on page 0.
        /// </summary>
        private int _lastpage;
        /// <summary>
        /// Maps each caption to its ContentPage, which holds the page index and module type; the
        /// Pages collection holds the pages themselves.
        /// </summary>
        private Hashtable _contentpage = new Hashtable();
        public CNavigationFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The record's page index is read from Pages.Count before the page is appended, so it
        /// equals the new page's index: with two pages bound, a third caption gets index 2. Binding
        /// a caption again replaces its record and still appends a page.
        /// </summary>
        public void BindView(string caption, Type type)
        {
            ContentPage contentpage = new ContentPage { id = caption, pagenum = this.Pages.Count, type = type };
            _contentpage[caption] = contentpage;
            this.Pages.Add(new NavigationPage());
        }

        /// <summary>
        /// An unknown caption leaves pagenum at 0, so page 0 is selected without any module being
        /// built or released. Any exception thrown while swapping modules is swallowed, and the
        /// selection and _lastpage updates still run.
        /// </summary>
        public void ShowModule(string caption, object args = null, bool rel = false)
        {
            int pagenum = 0;
            if (_contentpage.ContainsKey(caption))
            {
                ContentPage contentpage = _contentpage[caption] as ContentPage;
                if (contentpage != null)
                {
                    pagenum = contentpage.pagenum;
                    try
                    {
                        //do earse job here.
                        if (this.Pages[_lastpage] != null && this.Pages[_lastpage].Controls.Count > 0)
                        {
                            BaseModule module = this.Pages[_lastpage].Controls[0] as BaseModule;
                            if (module != null)
                            {
                                // The outgoing module is always released. Only with rel set is it
                                // also disposed and removed, which empties the page so the next
                                // visit constructs a new instance. Showing the same caption again
                                // with rel set therefore tears down and rebuilds its module.
                                module.ModuleRelease();
                                if (rel)
                                {
                                    module.Dispose();
                                    this.Pages[_lastpage].Controls.Clear();
                                }
                            }
                        }
                        // An empty page means a first visit or a page cleared by rel. The module
                        // is then created through the type's parameterless constructor; a type
                        // without one, or one that is not a BaseModule, leaves the page empty.
                        if (this.Pages[pagenum].Controls.Count <= 0)
                        {
                            ContentView view = new ContentView(contentpage.type);
                            if (view.View == null)
                            {
                                ConstructorInfo constructor = view.ViewType.GetConstructor(Type.EmptyTypes);
                                if (constructor != null)
                                {
                                    view.View = constructor.Invoke(null) as BaseModule;
                                }
                            }
                            if (view.View != null)
                            {
                                this.Pages[pagenum].Controls.Add(view.View);
                                view.View.Dock = DockStyle.Fill;
                                view.View.LoadLayout(args);
                            }
                        }
                        else
                        {
                            // A page that already holds a module keeps it and only reloads its
                            // layout with the new arguments.
                            BaseModule module = this.Pages[pagenum].Controls[0] as BaseModule;
                            if (module != null)
                            {
                                module.LoadLayout(args);
                            }
                        }
                    }
                    catch
                    { }

                }
            }
            this.SelectedPageIndex = pagenum;
            this._lastpage = pagenum;
        }

        /// <summary>
        /// Settings go only to a module that already exists; if the caption's page has never been
        /// shown, nothing happens. ViewPrint, ViewRefresh and ViewDate use the same lookup.
        /// </summary>
        public void ViewSetting(string caption, object obj = null)
        {
            if (_contentpage.ContainsKey(caption))
            {
                ContentPage contentpage = _contentpage[caption] as ContentPage;
                if (contentpage != null && this.Pages[contentpage.pagenum].Controls.Count > 0)
                {
                    BaseModule module = this.Pages[contentpage.pagenum].Controls[0] as BaseModule;
                    if (module != null)
                    {
                        module.ModuleSetting(obj);
                    }
                }
            }
        }

        public void ViewPrint(string caption)
        {
            if (_contentpage.ContainsKey(caption))
            {
                ContentPage contentpage = _contentpage[caption] as ContentPage;
                if (contentpage != null && this.Pages[contentpage.pagenum].Controls.Count > 0)
                {
                    BaseModule module = this.Pages[contentpage.pagenum].Controls[0] as BaseModule;
                    if (module != null)
                    {
                        module.ModulePrint();
                    }
                }
            }
        }

        public void ViewRefresh(string caption)
        {
            if (_contentpage.ContainsKey(caption))
            {
                ContentPage contentpage = _contentpage[caption] as ContentPage;
                if (contentpage != null && this.Pages[contentpage.pagenum].Controls.Count > 0)
                {
                    BaseModule module = this.Pages[contentpage.pagenum].Controls[0] as BaseModule;
                    if (module != null)
                    {
                        module.ModuleRefresh();
                    }
                }
            }
        }

        public void ViewDate(string caption, CNaviDate date)
        {
            if (_contentpage.ContainsKey(caption))
            {
                ContentPage contentpage = _contentpage[caption] as ContentPage;
                if (contentpage != null && this.Pages[contentpage.pagenum].Controls.Count > 0)
                {
                    BaseModule module = this.Pages[contentpage.pagenum].Controls[0] as BaseModule;
                    if (module != null)
                    {
                        module.ModuleDate(date);
                    }
                }
            }
        }

        /// <summary>
        /// Disposing a WinForms control removes it from its parent's Controls collection. Both
        /// loops therefore run from the last index down, which keeps the remaining indices valid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            for (int i = this.Pages.Count - 1; i >= 0; i--)
            {
                for (int j = this.Pages[i].Controls.Count - 1; j >= 0; j--)
                {
                    if (this.Pages[i].Controls[j] != null)
                    { this.Pages[i].Controls[j].Dispose(); }
                }
                this.Pages[i].Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // navigationFrame
            // 
            this.Name = "navigationFrame";
            this.SelectedPage = null;
            this.TransitionAnimationProperties.FrameInterval = 3000;
            this.ResumeLayout(false);
        }
    }
}
