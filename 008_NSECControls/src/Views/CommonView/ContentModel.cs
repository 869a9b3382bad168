/*
 * Drives the ribbon navigation through one process-wide instance that owns a NavigationFrame and
 * maps module identifiers to frame pages. BindView runs once per ribbon button; it gates the
 * button by activation state and access rights and reserves a page for check-style buttons.
 * BindSubView reserves pages for child views. RibbonButonClicked, MainViewClicked and
 * SubViewClicked route clicks into OnShowModule, which builds or reuses the page's module, hides
 * or disposes the module shown before, and selects the page. _lastid, strLastDownID and the
 * two-slot button history are the shared state that turns repeated clicks into no-ops and lets
 * LastMainpage_Select go back.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Services;
using NSEC.MP.Common;
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace NSEC.Controls.Views.CommonView
{
    public class ContentModel
    {
        /// <summary>
        /// The singleton. GetInstance() returns null until GetInstance(frame) has run once, and any
        /// frame passed in later is ignored.
        /// </summary>
        private static ContentModel _model;
        private NavigationFrame _frame;
        public static ContentModel GetInstance()
        {
            return _model;
        }

        public static ContentModel GetInstance(NavigationFrame frame)
        {
            return _model ?? (_model = new ContentModel(frame));
        }

        /// <summary>
        /// Identifier of the last button put down; RibbonButonDowning ignores a click on the same
        /// identifier.
        /// </summary>
        private string strLastDownID = "";
        /// <summary>
        /// Identifier of the page currently shown. Clicks on it are ignored, and OnShowModule uses
        /// it to find the module to hide or dispose.
        /// </summary>
        private string _lastid = "";
        /// <summary>
        /// Button history: index 0 is the previous main button and index 1 the current one. A null
        /// entry stands for a page opened through MainViewClicked.
        /// </summary>
        private BarButtonItem[] _lastbutton = new BarButtonItem[2];
        /// <summary>
        /// All registered pages, keyed by their own identifier.
        /// </summary>
        private Hashtable _content = new Hashtable();
        /// <summary>
        /// For each top-level identifier (a sub-view's parent id, or a page's own id), the page
        /// last shown under it. This lets a ribbon button reopen the sub-view that was left open.
        /// </summary>
        private Hashtable _contentpage = new Hashtable();
        private ContentModel(NavigationFrame frame)
        {
            _frame = frame;
        }
        /// <summary>
        /// Disposes in reverse order because a disposed control leaves its parent's collection. The
        /// frame itself is disposed last; the static reference still points to this instance
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            for (int i = _frame.Pages.Count - 1; i >= 0; i--)
            {
                for (int j = _frame.Pages[i].Controls.Count - 1; j >= 0; j--)
                {
                    if (_frame.Pages[i].Controls[j] != null)
                    { _frame.Pages[i].Controls[j].Dispose(); }
                }
                _frame.Pages[i].Dispose();
            }
            _frame.Dispose();
        }
        public void BindView(BarButtonItem item, object tag, Type type)
        {
            if (item != null)
            {
                BarButtonItemTagObject tagObj = tag as BarButtonItemTagObject;
                if (tagObj != null)
                {
                    // The activation gate applies only outside the NonActivated and Activation
                    // states, and only to identifiers other than the two listed. In the
                    // Termination or Experience state such buttons are returned from untouched.
                    if (AppProfile.ActivationState.State != ActivationState.NonActivated
                        && AppProfile.ActivationState.State != ActivationState.Activation
                        && !tagObj.ID.Equals("3F8D3AE4-9E1C-BD07-BCBB-DBEF1A8FF681")
                        && !tagObj.ID.Equals("59774E84-74F5-A119-6175-D4A0532D3A56"))
                    {

                        if (AppProfile.ActivationState.State == ActivationState.Termination)
                        {
                            return;
                        }
                        else if (AppProfile.ActivationState.State == ActivationState.Experience)
                        {
                            return;
                        }
                    }

                    // A denied button is also left untouched: its Tag is not set and no page is
                    // reserved for it.
                    if (!ContentDao.IsModuleAccessable(tagObj.ID))
                    {
                        return;
                    }
                    // Check-style buttons open a page, and Group records the index of the page
                    // appended next, because Pages.Count is read before Add. Other buttons get
                    // Group -1 and no page; RibbonButonClicked returns their identifier to the
                    // caller instead.
                    if (tagObj.Check)
                    {
                        tagObj.View = new ContentView(type);
                        item.ButtonStyle = BarButtonStyle.Check;
                        tagObj.Group = _frame.Pages.Count;
                        _frame.Pages.Add(new NavigationPage());
                        InsertNewPage(tagObj.ID, tagObj.Group, type);
                    }
                    else
                    {
                        tagObj.Group = -1;
                    }
                    item.Caption = tagObj.Text;
                    // Visibility uses a narrower test than IsModuleAccessable. A module allowed
                    // only through an empty AccessGroup or the Setting flag is bound but hidden,
                    // unless the user is super admin or the token lists it.
                    bool isAllow = global::NSEC.Core.AppProfile.Token.SuperAdmin || global::NSEC.Core.AppProfile.Token.AccessibleModules.Contains(tagObj.ID);
                    item.Visibility = (tagObj.Visable && isAllow) ? BarItemVisibility.Always : BarItemVisibility.Never;
                    item.GroupIndex = tagObj.Check ? 1 : 0;
                    Image img = ResourceManager.GetInstance().GetModuleIcon(tagObj.ID);
                    if (img != null)
                    {
                        item.LargeGlyph = img;
                        item.Glyph = img;
                    }
                    item.Tag = tagObj; ;
                }
            }
        }

        /// <summary>
        /// Uses the same index rule as BindView, reading the page count before the page is added.
        /// The parent id links the sub-view back to its ribbon button.
        /// </summary>
        public void BindSubView(string parentid, string thisid, Type type)
        {
            InsertNewPage(thisid, this._frame.Pages.Count, type, parentid);
            _frame.Pages.Add(new NavigationPage());
        }

        /// <summary>
        /// Sub-view clicks pass flag 1, so a sub-view being left is disposed rather than hidden.
        /// The page is then remembered under its parent, so the parent button reopens it.
        /// </summary>
        public void SubViewClicked(string thisid, object args = null)
        {
            if (_content.Contains(thisid))
            {
                ContentPage page = _content[thisid] as ContentPage;
                if (page != null && !page.id.Equals(_lastid))
                {
                    ContentView tag = new ContentView(page.type);
                    this.OnShowModule(tag, page.pagenum, args, 1);
                    this._lastid = thisid;
                    string rk = string.IsNullOrEmpty(page.parentid) ? page.id : page.parentid;
                    _contentpage[rk] = page;
                }
            }
        }

        /// <summary>
        /// A null is pushed into the button history, so LastMainpage_Select called after this lands
        /// on the previous ribbon button.
        /// </summary>
        public void MainViewClicked(string thisid)
        {
            if (_content.Contains(thisid))
            {
                ContentPage page = _content[thisid] as ContentPage;
                if (page != null && !page.id.Equals(_lastid))
                {
                    this.strLastDownID = thisid;
                    this.ArrangementButton(null);
                    ContentView tag = new ContentView(page.type);
                    this.OnShowModule(tag, page.pagenum);
                    this._lastid = thisid;
                    string rk = string.IsNullOrEmpty(page.parentid) ? page.id : page.parentid;
                    this._contentpage[rk] = page;
                }
            }
        }

        /// <summary>
        /// Shifts the history by one: the current entry becomes the previous one and the given
        /// button becomes current. Example: after clicking A and then B, the slots hold A and B.
        /// </summary>
        private void ArrangementButton(BarButtonItem buttonItem)
        {
            this._lastbutton[0] = this._lastbutton[1];
            this._lastbutton[1] = buttonItem;
        }

        /// <summary>
        /// Clicks the previous button, or the current one if there is no previous one, through the
        /// button's normal click path.
        /// </summary>
        public void LastMainpage_Select()
        {
            if (this._lastbutton[0] != null)
            {
                this._lastbutton[0].PerformClick();
            }
            else if (this._lastbutton[1] != null)
            {
                this._lastbutton[1].PerformClick();
            }
        }
        /// <summary>
        /// Returns the module identifier only for a non-check button that passes every check, so
        /// the caller handles that button itself. Check buttons and every refusal return an empty
        /// string. On refusal, check buttons are forced up so the ribbon does not show them
        /// pressed.
        /// </summary>
        public string RibbonButonClicked(BarButtonItem buttonItem)
        {
            string modid = string.Empty;
            BarButtonItemTagObject tagObj = buttonItem.Tag as BarButtonItemTagObject;
            if (tagObj == null)
            {
                XtraMessageBox.Show(TextResources.unAuthError, TextResources.Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return modid;
            }
            if (AppProfile.ActivationState.State != ActivationState.NonActivated
                && AppProfile.ActivationState.State != ActivationState.Activation
                && !tagObj.ID.Equals("3F8D3AE4-9E1C-BD07-BCBB-DBEF1A8FF681")
                && !tagObj.ID.Equals("59774E84-74F5-A119-6175-D4A0532D3A56"))
            {
                if (tagObj.Check)
                {
                    buttonItem.Down = false;
                }

                if (AppProfile.ActivationState.State == ActivationState.Experience)
                {
                    XtraMessageBox.Show(TextResources.trialExpired, TextResources.Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return modid;
                }
                else if (AppProfile.ActivationState.State == ActivationState.Termination)
                {
                    XtraMessageBox.Show(TextResources.productDeadline, TextResources.Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return modid;
                }
            }


            if (!ContentDao.IsModuleAccessable(tagObj.ID))
            {
                if (tagObj.Check)
                {
                    buttonItem.Down = false;
                }
                XtraMessageBox.Show(TextResources.unAuthInfo, TextResources.Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return modid;
            }

            // CurrentBarButtonItem is set only after all checks pass.
            CurrentBarButtonItem.id = tagObj.ID;
            CurrentBarButtonItem.text = tagObj.Text;
            if (tagObj.Check)
            {
                buttonItem.Down = true;
                this.RibbonButonDowning(buttonItem);
            }
            else
            {
                buttonItem.Down = false;
                modid = tagObj.ID;
            }
            return modid;
        }

        private void RibbonButonDowning(BarButtonItem buttonItem)
        {
            BarButtonItemTagObject tagObj = buttonItem.Tag as BarButtonItemTagObject;
            // A repeated click on the button already down does nothing, so the history and the
            // shown page stay as they are.
            if (tagObj.ID == strLastDownID)
            {
                return;
            }
            this.ArrangementButton(buttonItem);
            this.strLastDownID = tagObj.ID;
            if (tagObj.View != null)
            {
                int gp = tagObj.Group;
                string thisid = tagObj.ID;
                // If a sub-view was last shown under this button, that sub-view's page index and
                // id replace the button's own.
                if (_contentpage.Contains(tagObj.ID))
                {
                    ContentPage page = _contentpage[tagObj.ID] as ContentPage;
                    if (page != null)
                    {
                        gp = page.pagenum;
                        thisid = page.id;
                    }
                }
                this.OnShowModule(tagObj.View, gp);
                this._lastid = thisid;
            }
        }

        /// <summary>
        /// flg 1 marks a sub-view click. Example: leaving sub-view S (parentid set) for another
        /// sub-view disposes S's module and clears its page; leaving S for a main view only hides
        /// it.
        /// </summary>
        private void OnShowModule(ContentView view, int pagenum, object args = null, int flg = 0)
        {
            if (view == null)
                return;
            // A page that already holds its module reuses it instead of building another.
            if (view.View == null && _frame.Pages[pagenum].Controls.Count > 0)
                view.View = _frame.Pages[pagenum].Controls[0] as BaseModule;
            // isfirst is true only when the module is constructed here, and it is passed to
            // ShowModule. A type without a parameterless constructor, or one that is not a
            // BaseModule, leaves View null, and nothing is shown.
            bool isfirst = view.View == null;
            if (isfirst)
            {
                ConstructorInfo constructor = view.ViewType.GetConstructor(Type.EmptyTypes);
                if (constructor != null)
                {
                    view.View = constructor.Invoke(null) as BaseModule;
                }
            }
            if (view.View != null)
            {
                // The previous page is found through _lastid before the new module is added, so
                // the outgoing module is hidden or disposed before the new one appears.
                if (!string.IsNullOrEmpty(_lastid))
                {
                    if (_content.ContainsKey(this._lastid))
                    {
                        ContentPage page = _content[this._lastid] as ContentPage;
                        if (page != null && _frame.Pages[page.pagenum] != null)
                        {
                            BaseModule module = _frame.Pages[page.pagenum].Controls[0] as BaseModule;
                            if (module != null)
                            {
                                if (!string.IsNullOrEmpty(page.parentid) && flg == 1)
                                {
                                    module.ModuleRelease();
                                    module.Dispose();
                                    _frame.Pages[page.pagenum].Controls.Clear();
                                }
                                else
                                {
                                    module.HideModule();
                                }
                            }
                        }
                    }
                }

                // The module is added and ShowModule is called only when the page is empty.
                // LoadLayout runs on every show with the given arguments.
                if (_frame.Pages[pagenum].Controls.Count <= 0)
                {
                    _frame.Pages[pagenum].Controls.Add(view.View);
                    view.View.Dock = DockStyle.Fill;
                    view.View.ShowModule(isfirst);
                }
                view.View.LoadLayout(args);
                _frame.SelectedPageIndex = pagenum;
            }
        }

        /// <summary>
        /// Registering an id again overwrites its entry; parentid stays null for top-level pages.
        /// </summary>
        private void InsertNewPage(string id, int pagenum, Type view = null, string parentid = null)
        {
            ContentPage page = new ContentPage { parentid = parentid, id = id, pagenum = pagenum, type = view };
            _content[id] = page;
        }
    }
    /// <summary>
    /// Page record shared by ContentModel and CNavigationFrame: the identifier, the parent
    /// identifier (null for top-level pages), the index in the frame's Pages, and the module type
    /// to construct.
    /// </summary>
    class ContentPage
    {
        public string parentid;
        public string id;
        public int pagenum;
        public Type type;
    }
}
