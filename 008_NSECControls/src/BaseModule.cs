using DevExpress.XtraEditors;
using NSEC.Core;

namespace NSEC.Controls
{
    /// <summary>
    /// Base of every console page. The frames (ContentModel, CNavigationFrame, CPanelFrame) create a
    /// page once, call ShowModule when it is first put on its page, LoadLayout on every show,
    /// HideModule when another page is chosen and ModuleRelease before it is disposed.
    /// </summary>
    public class BaseModule : XtraUserControl
    {
        /// <summary>
        /// Runs when the page is put on its frame page; a page that loads its data only once
        /// it is shown does so in PostOnShow.
        /// </summary>
        public virtual void ShowModule(bool isFirst)
        {
            PostOnShow();
        }

        public virtual void PostOnShow()
        {
        }

        public virtual void LoadLayout(object obj)
        {
        }

        public virtual void PaintLayout(object obj)
        {
        }

        public virtual object GetSaveValue()
        {
            return null;
        }

        /// <summary>
        /// True when the page holds values not yet saved.
        /// </summary>
        public virtual bool ModuleChange()
        {
            return false;
        }

        public virtual void HideModule()
        {
        }

        public virtual void ModuleRelease()
        {
        }

        public virtual void ModuleSetting(object obj)
        {
        }

        public virtual void ModulePrint()
        {
        }

        public virtual void ModuleRefresh()
        {
        }

        public virtual void ModuleDate(CNaviDate date)
        {
        }
    }
}
