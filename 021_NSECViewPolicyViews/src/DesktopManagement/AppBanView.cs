/*
 * Edits one policy's application-ban settings on four tabs: general settings in normalView, an
 * all-time or custom time-range choice, the banned-application list, and an application whitelist.
 * LoadLayout parses the stored XML in param.additional through AppWhiteData.GetData into the
 * shared data object and the _timeSelecteds list, then binds both to the grids. Checking and
 * unchecking the tree, the add and delete buttons, and the whitelist form all change those same
 * lists and then refresh the grids. GetSaveValue validates the tabs, rebuilds the XML through
 * GetAdditional, and on success starts a background thread that merges newly created applications
 * into the application library.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Controls;
using System.Threading;
using System.Xml.Linq;
using System.Linq;
using System.Text;
using NSEC.Core.Models.Common;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Core2;
using NSEC.Core;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core2.Views.PolicySetting;
using NSEC.Core.Models.NetManagement;
using NSEC.View.Policy.CommonControls;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    public class AppBanView : BaseModule
    {
        /// <summary>
        /// Time string that selects rgTime index 0. GetAdditional also writes it when no custom
        /// range exists.
        /// </summary>
        private const string Livetime = "000000240000;";
        /// <summary>
        /// Custom time ranges bound to gcTime. Each entry holds a display string and a 12-digit
        /// timetmp. The add handler allows at most three entries.
        /// </summary>
        private readonly List<TimeSelected> _timeSelecteds = new List<TimeSelected>();
        /// <summary>
        /// Holds the banned apps (softinfo), the whitelist (white) and the whitelist switch
        /// (whiteOn). LoadLayout may replace it, so the grids are bound only after that step.
        /// </summary>
        private AppCtrlInfo data = new AppCtrlInfo();

        public AppBanView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A param that is not a CommonParam leaves every control untouched. An empty additional
        /// means a new policy, which keeps the default data and seeds it with the built-in
        /// whitelist.
        /// </summary>
        public override void LoadLayout(Object obj)
        {
            CommonParam param = obj as CommonParam;
            if (param == null)
            {
                return;
            }
            normalView.LoadLayout(param);
            if (!string.IsNullOrEmpty(param.additional))
            {
                string time = string.Empty;
                data = AppWhiteData.GetData(param.additional, ref time);
                // Only an exact match with Livetime selects all-time mode. Any other string,
                // including one listing several ranges, selects custom mode.
                rgTime.SelectedIndex = time.Equals(Livetime) ? 0 : 1;
                if (rgTime.SelectedIndex == 1)
                {
                    // Splitting on ';' leaves an empty last piece, which is dropped. For example,
                    // "080000120000;130000180000;" yields two ranges.
                    foreach (string vals in time.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray())
                    {

                        // Timeformat reads 12 characters, so a shorter piece throws
                        // ArgumentOutOfRangeException here.
                        _timeSelecteds.Add(new TimeSelected { time = Timeformat(vals), timetmp = vals });
                    }
                }
                // Passes the stored app ids to the tree so that DrawTreeList can tick them.
                tlSoftBan.SetIds(data.softinfo.Select(item => item.ID).ToList());
            }
            else
            {
                data.white.AddRange(AppWhiteData.WindowsData());
            }
            // Drawn after SetIds: the tree ticks the ids only when it reloads.
            tlSoftBan.DrawTreeList();
            ceWhite.EditValue = data.whiteOn;
            // The handlers are called directly so the button and editor states match the loaded
            // values even when setting a value raised no change event.
            this.rgTime_SelectedIndexChanged(null, null); ;
            ceWhite_CheckedChanged(null, null);
            gcApp.DataSource = data.softinfo;
            gcTime.DataSource = _timeSelecteds;
            gcWhite.DataSource = data.white;
            this.GetEnabled();
        }

        /// <summary>
        /// Splits the 12-digit value into two HH:mm:ss halves. For example, "083000173000" becomes
        /// "08:30:00-17:30:00".
        /// </summary>
        private String Timeformat(String time)
        {
            return String.Format("{0}:{1}:{2}-{3}:{4}:{5}", time.Substring(0, 2), time.Substring(2, 2), time.Substring(4, 2), time.Substring(6, 2), time.Substring(8, 2), time.Substring(10, 2));
        }

        /// <summary>
        /// The range editors and the Add button work only in custom mode (index 1). Delete is also
        /// disabled while no range exists.
        /// </summary>
        private void rgTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            teTo.Enabled = teFrom.Enabled = bbiAdd.Enabled = (rgTime.SelectedIndex == 1);
            if (rgTime.SelectedIndex == 1)
            {
                bbiDel.Enabled = _timeSelecteds.Count > 0;
            }
            else
            {
                bbiDel.Enabled = false;
            }
        }

        /// <summary>
        /// Handles bbiAdd, which adds a time range. Both times must be filled, and the end must be
        /// strictly later than the start, so equal times show IWebBan002.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(teTo.Text) && !string.IsNullOrEmpty(teFrom.Text))
            {
                if (Convert.ToDateTime(teTo.Text).CompareTo(Convert.ToDateTime(teFrom.Text)) <= 0)
                {
                    lbcNote.Text = TextResources.IWebBan002;
                    return;
                }
                lbcNote.Text = "";

                // A fourth range is refused with IWebBan003.
                if (_timeSelecteds.Count < 3)
                {
                    // PadLeft(8,'0') turns "8:30:00" into "08:30:00", and the substrings at 0, 3
                    // and 6 drop the colons. With a start of "8:30:00" and an end of "17:00:00",
                    // timetmp becomes "083000170000".
                    String time = teFrom.Text.PadLeft(8, '0').Substring(0, 2) + teFrom.Text.PadLeft(8, '0').Substring(3, 2) + teFrom.Text.PadLeft(8, '0').Substring(6, 2);
                    time = time + teTo.Text.PadLeft(8, '0').Substring(0, 2) + teTo.Text.PadLeft(8, '0').Substring(3, 2) + teTo.Text.PadLeft(8, '0').Substring(6, 2);
                    var items = new TimeSelected { time = teFrom.Text + "-" + teTo.Text, timetmp = time };
                    _timeSelecteds.Add(items);
                    gcTime.RefreshDataSource();
                    lbcNote.Text = "";
                    bbiDel.Enabled = true;
                }
                else
                {
                    lbcNote.Text = TextResources.IWebBan003;
                }
            }
        }

        private void bbiDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_timeSelecteds.Count < 0)
            {
                return;
            }
            // gvTime is bound to _timeSelecteds, so the delete acts on that list and the count on
            // the next line is read after it.
            gvTime.DeleteSelectedRows();
            bbiDel.Enabled = (_timeSelecteds.Count > 0);
            lbcNote.Text = "";
        }

        /// <summary>
        /// Validation runs in this order: a custom range must exist, then the app list must be
        /// non-empty unless the whitelist is on, then the whitelist needs an admin entry. Each
        /// failure switches to its tab and sets retValue and retError. The param is returned either
        /// way, so callers must check retError.
        /// </summary>
        public override object GetSaveValue()
        {
            bool valide = true;
            CommonParam param = normalView.GetSaveValue() as CommonParam;
            if (param == null)
            {
                param = new CommonParam();
            }
            // Uses else-if, so the app-list check runs only when the time check passed.
            if (rgTime.SelectedIndex == 1 && gvTime.RowCount <= 0)
            {
                valide = false;
                bvcmain.SelectedTab = bvtiSelfNormal;
                param.retValue = TextResources.IWebBan004;
                param.retError = CommonError.Error;
            }
            else if (gvApp.RowCount <= 0 && !ceWhite.Checked)
            {
                valide = false;
                bvcmain.SelectedTab = bvtiSetting;
                param.retValue = TextResources.TransFile001;
                param.retError = CommonError.Error;
            }
            // Only entries the admin added (Insert.select) count. A list holding only built-in
            // entries fails the check.
            if (ceWhite.Checked)
            {
                if (data.white.Count(x => x.insert == Insert.select) <= 0)
                {
                    valide = false;
                    bvcmain.SelectedTab = bvtiWhite;
                    param.retValue = TextResources.AppWhite1;
                    param.retError = CommonError.Error;
                }
            }
            // Only on success are the XML built and the library update started. GetAdditional also
            // writes whiteOn back into data.
            if (valide)
            {
                param.retError = CommonError.Success;
                param.additional = this.GetAdditional();
                // SaveAppFile reads data.softinfo on this thread while the view stays usable.
                // IsBackground keeps the thread from holding the process open.
                new Thread(this.SaveAppFile) { IsBackground = true }.Start();
            }
            return param;
        }

        /// <summary>
        /// Appends copies of the apps created in AppLibAddForm (Flg insert) to the current library.
        /// The copies carry no Keyword or Flg.
        /// </summary>
        private void SaveAppFile()
        {
            //策略设置如果做了修改，应用库有变化正式通知软件控制目录xml文件更新
            List<SoftInfoItem> list = AppBanData.DrawAppList();
            // The count before appending shows whether any new app was added. When none were, the
            // library file is neither rewritten nor reloaded.
            var count = list.Count;
            list.AddRange(data.softinfo.Where(info => info.Flg == SoftInfoItem.AppFlg.insert)
                                                .Select(info => new SoftInfoItem
                                                {
                                                    ID = info.ID,
                                                    Cat = info.Cat,
                                                    Name = info.Name,
                                                    Softtype = info.Softtype,
                                                    Sig = info.Sig
                                                }));
            if (list.Count != count)
            {
                //应用库发生变化
                AppBanData.CreateXmlFile(list);
                AppBanData.GetAppLib();
            }
        }





        /// <summary>
        /// Sets the app-delete button from the current softinfo count.
        /// </summary>
        private void GetEnabled()
        {
            bbiAppDelete.Enabled = data.softinfo.Count > 0;
        }

        /// <summary>
        /// Builds the XML stored as param.additional. ceWhite maps checked and unchecked to 1 and
        /// 0, which become whiteOn.
        /// </summary>
        private string GetAdditional()
        {
            data.whiteOn = Convert.ToInt16(ceWhite.EditValue);
            // Custom mode joins each timetmp with a trailing ';', for example
            // "080000120000;130000180000;". An empty join falls back to Livetime.
            string time = (rgTime.SelectedIndex == 0 ? Livetime :
                        _timeSelecteds.Aggregate("", (current, selected) => current + string.Format("{0};", selected.timetmp)));
            return AppWhiteData.CreateXML(data, string.IsNullOrEmpty(time) ? Livetime : time);
        }


        /// <summary>
        /// Receives each app created in AppLibAddForm. Value1 to Value4 fill Cat, Name, Softtype
        /// and Sig. The ID is a random value as eight uppercase hex digits, so 255 gives
        /// "000000FF". Flg insert marks the app for SaveAppFile.
        /// </summary>
        private void AfterSaveAgent(object sender, CommonArgs e)
        {
            var item = new SoftInfoItem
            {
                Cat = e.Value1,
                Name = e.Value2,
                Sig = e.Value4,
                ID = string.Format("{0:X8}", CommonUtil.GetRadValue(int.MaxValue)),
                Softtype = e.Value3,
                Flg = SoftInfoItem.AppFlg.insert
            };
            // The Softtype values 0, 1 and 2 each choose a keyword prefix joined to the signature.
            // Any other value leaves Keyword unset.
            switch (Convert.ToInt16(item.Softtype))
            {
                case 0:
                    item.Keyword = TextResources.ISoftBan001 + e.Value4;
                    break;
                case 1:
                    item.Keyword = TextResources.ISoftBan002 + e.Value4;
                    break;
                case 2:
                    item.Keyword = TextResources.ISoftBan003 + e.Value4;
                    break;
            }
            data.softinfo.Add(item);
            gcApp.RefreshDataSource();
        }

        /// <summary>
        /// Designer wiring attaches this handler to bbiAppAdd, not bbiAdd. bbiAdd uses
        /// barButtonItem1_ItemClick.
        /// </summary>
        private void bbiAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AppLibAddForm form = new AppLibAddForm();
            form.TransmitEvent += this.AfterSaveAgent;
            form.ShowDialog();
            form.Dispose();
            GC.SuppressFinalize(this);
            bbiAppDelete.Enabled = data.softinfo.Count > 0;
        }

        /// <summary>
        /// Ticking a tree node adds the app with Flg exist unless its ID is already listed, so the
        /// list holds no duplicate IDs. Unticking removes the entry with that ID.
        /// </summary>
        private void tlSoftBan_AfterCheckNodeEvent(object sender, SoftBanTreeEventArgs e)
        {
            if (e.Check)
            {
                if (!data.softinfo.Any(item => e.ItemId.Equals(item.ID)))
                {
                    var item = new SoftInfoItem
                    {
                        Cat = e.Cat,
                        Name = e.Name,
                        ID = e.ItemId,
                        Sig = e.Sig,
                        Softtype = e.Softtype,
                        Flg = SoftInfoItem.AppFlg.exist
                    };
                    switch (Convert.ToInt16(e.Softtype))
                    {
                        case 0:
                            item.Keyword = TextResources.ISoftBan001 + e.Sig;
                            break;
                        case 1:
                            item.Keyword = TextResources.ISoftBan002 + e.Sig;
                            break;
                        case 2:
                            item.Keyword = TextResources.ISoftBan003 + e.Sig;
                            break;
                    }
                    data.softinfo.Add(item);
                }
            }
            else
            {
                foreach (SoftInfoItem item in data.softinfo)
                {

                    if (e.ItemId.Equals(item.ID))
                    {
                        // The break is required because changing the list inside foreach would
                        // make the next iteration throw InvalidOperationException.
                        data.softinfo.Remove(item);
                        bbiAppDelete.Enabled = data.softinfo.Count > 0;
                        break;
                    }
                }
            }

            gcApp.RefreshDataSource();
        }

        /// <summary>
        /// The ID is read before the delete, because the focused row changes afterwards. The ID is
        /// then passed to the tree so its node state follows the removal.
        /// </summary>
        private void bbiDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gvApp.FocusedRowHandle < 0)
            {
                return;
            }
            string softId = gvApp.GetFocusedRowCellValue("ID").ToString();
            gvApp.DeleteSelectedRows();
            tlSoftBan.SetCheckNode(softId, 1);
            bbiAppDelete.Enabled = gvApp.DataRowCount > 0;
        }

        /// <summary>
        /// Keeps the app-delete button in step with the grid whenever its row count changes.
        /// </summary>
        private void gvApp_RowCountChanged(object sender, EventArgs e)
        {
            bbiAppDelete.Enabled = data.softinfo.Count > 0;
        }

        #region 应用白名单

        /// <summary>
        /// AppWhiteForm fills the new item in place. The item joins the whitelist only when the
        /// dialog returns OK.
        /// </summary>
        private void bbiWhiteAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var item = new WhiteItemInfo();
            var form1 = new AppWhiteForm(item);

            if (form1.ShowDialog() == DialogResult.OK)
            {
                data.white.Add(item);
                gcWhite.RefreshDataSource();
            }
            form1.Dispose();
            // Delete is enabled only when the admin's own entries (Insert.select) exist. Built-in
            // entries (Insert.none) cannot be deleted or edited.
            bbiWhiteDel.Enabled = data.white.Count(x => x.insert == Insert.select) > 0;
        }

        /// <summary>
        /// Built-in entries (Insert.none) are ignored here, so only admin entries can be removed.
        /// </summary>
        private void bbiWhiteDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WhiteItemInfo dets = gvWhite.GetFocusedRow() as WhiteItemInfo;
            if (dets == null)
            {
                return;
            }
            if (dets.insert == Insert.none)
            {
                return;
            }
            data.white.Remove(dets);
            gcWhite.RefreshDataSource();
            bbiWhiteDel.Enabled = data.white.Count(x => x.insert == Insert.select) > 0;
        }

        /// <summary>
        /// Turning the whitelist off disables its add and delete buttons. Turning it on enables add
        /// and enables delete only when admin entries exist.
        /// </summary>
        private void ceWhite_CheckedChanged(object sender, EventArgs e)
        {
            if (ceWhite.Checked)
            {
                ceinteractive.Enabled = bbiWhiteAdd.Enabled = true;
                bbiWhiteDel.Enabled = data.white.Count(x => x.insert == Insert.select) > 0;
            }
            else
            {
                bbiWhiteAdd.Enabled = bbiWhiteDel.Enabled = false;
            }
        }

        /// <summary>
        /// The form edits the focused row object itself, so the grid is refreshed after the dialog
        /// closes. Built-in entries do not open the form.
        /// </summary>
        private void gvWhite_DoubleClick(object sender, EventArgs e)
        {
            WhiteItemInfo dets = gvWhite.GetFocusedRow() as WhiteItemInfo;
            if (dets == null)
            {
                return;
            }
            if (dets.insert == Insert.none)
            {
                return;
            }
            var form1 = new AppWhiteForm(dets);
            form1.ShowDialog();
            form1.Dispose();
            gcWhite.RefreshDataSource();
        }


        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four backstage tabs. bvtiNormal holds normalView, bvtiSelfNormal the time ranges,
        /// bvtiSetting the app tree and grid, and bvtiWhite the whitelist. It also wires the
        /// button, tree, check and grid events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppBanView));
            this.bvcmain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcCustom = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bmRight = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiAppAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAppDelete = new DevExpress.XtraBars.BarButtonItem();
            this.sbdcBar1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bbiDel = new DevExpress.XtraBars.BarButtonItem();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.bbiWhiteAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWhiteDel = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl3 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gcTime = new DevExpress.XtraGrid.GridControl();
            this.gvTime = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbcNote = new DevExpress.XtraEditors.LabelControl();
            this.teFrom = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teTo = new DevExpress.XtraEditors.TimeEdit();
            this.rgTime = new DevExpress.XtraEditors.RadioGroup();
            this.lcTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcApp = new DevExpress.XtraGrid.GridControl();
            this.gvApp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gckeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcflg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pcWeblist = new DevExpress.XtraEditors.PanelControl();
            this.tlSoftBan = new NSEC.View.Collection.View.DesktopManagement.AppBanListView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.bvccWhite = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.lcinteractive = new DevExpress.XtraEditors.LabelControl();
            this.gcWhite = new DevExpress.XtraGrid.GridControl();
            this.gvWhite = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcWhiteType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ceinteractive = new DevExpress.XtraEditors.CheckEdit();
            this.ceWhite = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiSelfNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiSetting = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiWhite = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.bvcmain)).BeginInit();
            this.bvcmain.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.backstageViewClientControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcCustom)).BeginInit();
            this.pcCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTime.Properties)).BeginInit();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcWeblist)).BeginInit();
            this.pcWeblist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.bvccWhite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceinteractive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWhite.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bvcmain
            // 
            this.bvcmain.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvcmain.Appearance.Font")));
            this.bvcmain.Appearance.Options.UseFont = true;
            this.bvcmain.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
            this.bvcmain.Controls.Add(this.backstageViewClientControl1);
            this.bvcmain.Controls.Add(this.backstageViewClientControl3);
            this.bvcmain.Controls.Add(this.backstageViewClientControl2);
            this.bvcmain.Controls.Add(this.bvccWhite);
            resources.ApplyResources(this.bvcmain, "bvcmain");
            this.bvcmain.Items.Add(this.bvtiNormal);
            this.bvcmain.Items.Add(this.bvtiSelfNormal);
            this.bvcmain.Items.Add(this.bvtiSetting);
            this.bvcmain.Items.Add(this.bvtiWhite);
            this.bvcmain.Name = "bvcmain";
            this.bvcmain.SelectedTab = this.bvtiNormal;
            this.bvcmain.SelectedTabIndex = 0;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.pcNormal);
            resources.ApplyResources(this.backstageViewClientControl1, "backstageViewClientControl1");
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            // 
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.normalView);
            resources.ApplyResources(this.pcNormal, "pcNormal");
            this.pcNormal.Name = "pcNormal";
            // 
            // normalView
            // 
            resources.ApplyResources(this.normalView, "normalView");
            this.normalView.Name = "normalView";
            this.normalView.ZoomFactor = 1F;
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Controls.Add(this.pcCustom);
            this.backstageViewClientControl3.Controls.Add(this.rgTime);
            this.backstageViewClientControl3.Controls.Add(this.lcTime);
            this.backstageViewClientControl3.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.backstageViewClientControl3, "backstageViewClientControl3");
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            // 
            // pcCustom
            // 
            this.pcCustom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcCustom.Controls.Add(this.panelControl4);
            this.pcCustom.Controls.Add(this.panelControl3);
            this.pcCustom.Controls.Add(this.gcTime);
            this.pcCustom.Controls.Add(this.lbcNote);
            this.pcCustom.Controls.Add(this.teFrom);
            this.pcCustom.Controls.Add(this.labelControl1);
            this.pcCustom.Controls.Add(this.teTo);
            resources.ApplyResources(this.pcCustom, "pcCustom");
            this.pcCustom.Name = "pcCustom";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.standaloneBarDockControl2);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl2, "standaloneBarDockControl2");
            this.standaloneBarDockControl2.Manager = this.bmRight;
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            // 
            // bmRight
            // 
            this.bmRight.AllowShowToolbarsPopup = false;
            this.bmRight.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3,
            this.bar4});
            this.bmRight.DockControls.Add(this.barDockControlTop);
            this.bmRight.DockControls.Add(this.barDockControlBottom);
            this.bmRight.DockControls.Add(this.barDockControlLeft);
            this.bmRight.DockControls.Add(this.barDockControlRight);
            this.bmRight.DockControls.Add(this.sbdcBar1);
            this.bmRight.DockControls.Add(this.standaloneBarDockControl1);
            this.bmRight.DockControls.Add(this.standaloneBarDockControl2);
            this.bmRight.DockControls.Add(this.standaloneBarDockControl3);
            this.bmRight.Form = this;
            this.bmRight.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAppAdd,
            this.bbiAppDelete,
            this.bbiAdd,
            this.bbiDel,
            this.bbiWhiteAdd,
            this.bbiWhiteDel});
            this.bmRight.MaxItemId = 9;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAppAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAppDelete)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.StandaloneBarDockControl = this.sbdcBar1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bbiAppAdd
            // 
            resources.ApplyResources(this.bbiAppAdd, "bbiAppAdd");
            this.bbiAppAdd.Id = 1;
            this.bbiAppAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAppAdd.ImageOptions.Image")));
            this.bbiAppAdd.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiAppAdd.ImageOptions.LargeImage")));
            this.bbiAppAdd.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppAdd.ItemAppearance.Disabled.Font")));
            this.bbiAppAdd.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiAppAdd.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppAdd.ItemAppearance.Hovered.Font")));
            this.bbiAppAdd.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiAppAdd.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppAdd.ItemAppearance.Normal.Font")));
            this.bbiAppAdd.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiAppAdd.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppAdd.ItemAppearance.Pressed.Font")));
            this.bbiAppAdd.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiAppAdd.Name = "bbiAppAdd";
            this.bbiAppAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAdd_ItemClick);
            // 
            // bbiAppDelete
            // 
            resources.ApplyResources(this.bbiAppDelete, "bbiAppDelete");
            this.bbiAppDelete.Id = 3;
            this.bbiAppDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAppDelete.ImageOptions.Image")));
            this.bbiAppDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiAppDelete.ImageOptions.LargeImage")));
            this.bbiAppDelete.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppDelete.ItemAppearance.Disabled.Font")));
            this.bbiAppDelete.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiAppDelete.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppDelete.ItemAppearance.Hovered.Font")));
            this.bbiAppDelete.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiAppDelete.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppDelete.ItemAppearance.Normal.Font")));
            this.bbiAppDelete.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiAppDelete.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiAppDelete.ItemAppearance.Pressed.Font")));
            this.bbiAppDelete.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiAppDelete.Name = "bbiAppDelete";
            this.bbiAppDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // sbdcBar1
            // 
            this.sbdcBar1.CausesValidation = false;
            resources.ApplyResources(this.sbdcBar1, "sbdcBar1");
            this.sbdcBar1.Manager = this.bmRight;
            this.sbdcBar1.Name = "sbdcBar1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAdd)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.AllowRename = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bbiAdd
            // 
            resources.ApplyResources(this.bbiAdd, "bbiAdd");
            this.bbiAdd.Id = 5;
            this.bbiAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAdd.ImageOptions.Image")));
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Manager = this.bmRight;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 3";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDel)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.AllowRename = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.StandaloneBarDockControl = this.standaloneBarDockControl2;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // bbiDel
            // 
            resources.ApplyResources(this.bbiDel, "bbiDel");
            this.bbiDel.Id = 6;
            this.bbiDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDel.ImageOptions.Image")));
            this.bbiDel.Name = "bbiDel";
            this.bbiDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDel_ItemClick);
            // 
            // bar4
            // 
            this.bar4.BarName = "Custom 4";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar4.FloatLocation = new System.Drawing.Point(283, 309);
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWhiteAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWhiteDel)});
            this.bar4.Offset = 1;
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.AllowRename = true;
            this.bar4.OptionsBar.DrawDragBorder = false;
            this.bar4.StandaloneBarDockControl = this.standaloneBarDockControl3;
            resources.ApplyResources(this.bar4, "bar4");
            // 
            // bbiWhiteAdd
            // 
            resources.ApplyResources(this.bbiWhiteAdd, "bbiWhiteAdd");
            this.bbiWhiteAdd.Id = 7;
            this.bbiWhiteAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWhiteAdd.ImageOptions.Image")));
            this.bbiWhiteAdd.Name = "bbiWhiteAdd";
            this.bbiWhiteAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiWhiteAdd_ItemClick);
            // 
            // bbiWhiteDel
            // 
            resources.ApplyResources(this.bbiWhiteDel, "bbiWhiteDel");
            this.bbiWhiteDel.Id = 8;
            this.bbiWhiteDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWhiteDel.ImageOptions.Image")));
            this.bbiWhiteDel.Name = "bbiWhiteDel";
            this.bbiWhiteDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiWhiteDel_ItemClick);
            // 
            // standaloneBarDockControl3
            // 
            this.standaloneBarDockControl3.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl3, "standaloneBarDockControl3");
            this.standaloneBarDockControl3.Manager = this.bmRight;
            this.standaloneBarDockControl3.Name = "standaloneBarDockControl3";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.bmRight;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.bmRight;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.bmRight;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.bmRight;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.standaloneBarDockControl1);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // gcTime
            // 
            resources.ApplyResources(this.gcTime, "gcTime");
            this.gcTime.MainView = this.gvTime;
            this.gcTime.Name = "gcTime";
            this.gcTime.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTime});
            // 
            // gvTime
            // 
            this.gvTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvTime.GridControl = this.gcTime;
            this.gvTime.Name = "gvTime";
            this.gvTime.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTime.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTime.OptionsBehavior.Editable = false;
            this.gvTime.OptionsBehavior.ReadOnly = true;
            this.gvTime.OptionsCustomization.AllowColumnMoving = false;
            this.gvTime.OptionsCustomization.AllowColumnResizing = false;
            this.gvTime.OptionsCustomization.AllowFilter = false;
            this.gvTime.OptionsCustomization.AllowGroup = false;
            this.gvTime.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvTime.OptionsCustomization.AllowSort = false;
            this.gvTime.OptionsView.ShowColumnHeaders = false;
            this.gvTime.OptionsView.ShowGroupPanel = false;
            this.gvTime.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvTime.OptionsView.ShowIndicator = false;
            this.gvTime.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvTime.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "time";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "timetmp";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // lbcNote
            // 
            resources.ApplyResources(this.lbcNote, "lbcNote");
            this.lbcNote.Name = "lbcNote";
            // 
            // teFrom
            // 
            resources.ApplyResources(this.teFrom, "teFrom");
            this.teFrom.Name = "teFrom";
            this.teFrom.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teFrom.Properties.Appearance.Font")));
            this.teFrom.Properties.Appearance.Options.UseFont = true;
            this.teFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("teFrom.Properties.Buttons"))))});
            this.teFrom.Properties.Mask.EditMask = resources.GetString("teFrom.Properties.Mask.EditMask");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // teTo
            // 
            resources.ApplyResources(this.teTo, "teTo");
            this.teTo.Name = "teTo";
            this.teTo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teTo.Properties.Appearance.Font")));
            this.teTo.Properties.Appearance.Options.UseFont = true;
            this.teTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("teTo.Properties.Buttons"))))});
            this.teTo.Properties.Mask.EditMask = resources.GetString("teTo.Properties.Mask.EditMask");
            // 
            // rgTime
            // 
            resources.ApplyResources(this.rgTime, "rgTime");
            this.rgTime.Name = "rgTime";
            this.rgTime.Properties.AllowFocused = false;
            this.rgTime.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgTime.Properties.Appearance.BackColor")));
            this.rgTime.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rgTime.Properties.Appearance.Font")));
            this.rgTime.Properties.Appearance.Options.UseBackColor = true;
            this.rgTime.Properties.Appearance.Options.UseFont = true;
            this.rgTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgTime.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgTime.Properties.Items"), resources.GetString("rgTime.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgTime.Properties.Items2"), resources.GetString("rgTime.Properties.Items3"))});
            this.rgTime.SelectedIndexChanged += new System.EventHandler(this.rgTime_SelectedIndexChanged);
            // 
            // lcTime
            // 
            this.lcTime.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcTime.Appearance.Font")));
            this.lcTime.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcTime, "lcTime");
            this.lcTime.Name = "lcTime";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.panelControl1);
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            resources.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcApp);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // gcApp
            // 
            resources.ApplyResources(this.gcApp, "gcApp");
            this.gcApp.MainView = this.gvApp;
            this.gcApp.Name = "gcApp";
            this.gcApp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvApp});
            // 
            // gvApp
            // 
            this.gvApp.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvApp.Appearance.EvenRow.BackColor")));
            this.gvApp.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvApp.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvApp.Appearance.HeaderPanel.Font")));
            this.gvApp.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvApp.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gvApp.Appearance.HorzLine.BackColor")));
            this.gvApp.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvApp.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("gvApp.Appearance.Row.Font")));
            this.gvApp.Appearance.Row.Options.UseFont = true;
            this.gvApp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvApp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCat,
            this.gcName,
            this.gckeyword,
            this.gcID,
            this.gcflg});
            this.gvApp.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvApp.GridControl = this.gcApp;
            this.gvApp.Name = "gvApp";
            this.gvApp.OptionsBehavior.Editable = false;
            this.gvApp.OptionsCustomization.AllowColumnMoving = false;
            this.gvApp.OptionsCustomization.AllowGroup = false;
            this.gvApp.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvApp.OptionsView.EnableAppearanceEvenRow = true;
            this.gvApp.OptionsView.ShowGroupPanel = false;
            this.gvApp.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvApp.OptionsView.ShowIndicator = false;
            this.gvApp.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvApp.RowHeight = 25;
            this.gvApp.RowCountChanged += new System.EventHandler(this.gvApp_RowCountChanged);
            // 
            // gcCat
            // 
            resources.ApplyResources(this.gcCat, "gcCat");
            this.gcCat.FieldName = "Cat";
            this.gcCat.Name = "gcCat";
            this.gcCat.OptionsColumn.AllowFocus = false;
            this.gcCat.OptionsColumn.AllowShowHide = false;
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "Name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowShowHide = false;
            // 
            // gckeyword
            // 
            resources.ApplyResources(this.gckeyword, "gckeyword");
            this.gckeyword.FieldName = "Keyword";
            this.gckeyword.Name = "gckeyword";
            this.gckeyword.OptionsColumn.AllowFocus = false;
            this.gckeyword.OptionsColumn.AllowShowHide = false;
            // 
            // gcID
            // 
            resources.ApplyResources(this.gcID, "gcID");
            this.gcID.FieldName = "ID";
            this.gcID.Name = "gcID";
            this.gcID.OptionsColumn.AllowFocus = false;
            this.gcID.OptionsColumn.AllowShowHide = false;
            // 
            // gcflg
            // 
            resources.ApplyResources(this.gcflg, "gcflg");
            this.gcflg.FieldName = "Flg";
            this.gcflg.Name = "gcflg";
            this.gcflg.OptionsColumn.AllowFocus = false;
            this.gcflg.OptionsColumn.AllowShowHide = false;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.sbdcBar1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.pcWeblist);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1364, 448, 650, 400);
            this.layoutControl1.OptionsView.ShareLookAndFeelWithChildren = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // pcWeblist
            // 
            this.pcWeblist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcWeblist.Controls.Add(this.tlSoftBan);
            resources.ApplyResources(this.pcWeblist, "pcWeblist");
            this.pcWeblist.Name = "pcWeblist";
            // 
            // tlSoftBan
            // 
            this.tlSoftBan.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tlSoftBan.Appearance.Font")));
            this.tlSoftBan.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.tlSoftBan, "tlSoftBan");
            this.tlSoftBan.Name = "tlSoftBan";
            this.tlSoftBan.ZoomFactor = 1F;
            this.tlSoftBan.AfterCheckNodeEvent += new NSEC.View.Collection.View.DesktopManagement.AppBanListView.AfterCheckNodeEventHandler(this.tlSoftBan_AfterCheckNodeEvent);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.simpleSeparator1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(220, 363);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pcWeblist;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(218, 363);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(218, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(2, 363);
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcTitle.Appearance.Font")));
            this.lcTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lcTitle.Appearance.ForeColor")));
            this.lcTitle.Appearance.Options.UseFont = true;
            this.lcTitle.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lcTitle, "lcTitle");
            this.lcTitle.Name = "lcTitle";
            // 
            // bvccWhite
            // 
            this.bvccWhite.Controls.Add(this.lcinteractive);
            this.bvccWhite.Controls.Add(this.gcWhite);
            this.bvccWhite.Controls.Add(this.standaloneBarDockControl3);
            this.bvccWhite.Controls.Add(this.labelControl3);
            this.bvccWhite.Controls.Add(this.ceinteractive);
            this.bvccWhite.Controls.Add(this.ceWhite);
            this.bvccWhite.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.bvccWhite, "bvccWhite");
            this.bvccWhite.Name = "bvccWhite";
            // 
            // lcinteractive
            // 
            this.lcinteractive.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcinteractive.Appearance.Font")));
            this.lcinteractive.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lcinteractive.Appearance.ForeColor")));
            this.lcinteractive.Appearance.Options.UseFont = true;
            this.lcinteractive.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lcinteractive, "lcinteractive");
            this.lcinteractive.Name = "lcinteractive";
            // 
            // gcWhite
            // 
            this.gcWhite.BackgroundImage = NSEC.View.Policy.Properties.Resources.noData;
            resources.ApplyResources(this.gcWhite, "gcWhite");
            this.gcWhite.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcWhite.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcWhite.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcWhite.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcWhite.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcWhite.MainView = this.gvWhite;
            this.gcWhite.Name = "gcWhite";
            this.gcWhite.ShowOnlyPredefinedDetails = true;
            this.gcWhite.UseEmbeddedNavigator = true;
            this.gcWhite.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWhite});
            // 
            // gvWhite
            // 
            this.gvWhite.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWhite.Appearance.Empty.BackColor")));
            this.gvWhite.Appearance.Empty.Options.UseBackColor = true;
            this.gvWhite.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWhite.Appearance.EvenRow.BackColor")));
            this.gvWhite.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWhite.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("gvWhite.Appearance.GroupRow.Font")));
            this.gvWhite.Appearance.GroupRow.Options.UseFont = true;
            this.gvWhite.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvWhite.Appearance.HeaderPanel.Font")));
            this.gvWhite.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvWhite.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWhite.Appearance.HorzLine.BackColor")));
            this.gvWhite.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWhite.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcWhiteType,
            this.gcRule,
            this.gcDes});
            this.gvWhite.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvWhite.GridControl = this.gcWhite;
            this.gvWhite.Name = "gvWhite";
            this.gvWhite.OptionsBehavior.Editable = false;
            this.gvWhite.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvWhite.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWhite.OptionsView.ShowGroupPanel = false;
            this.gvWhite.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWhite.OptionsView.ShowIndicator = false;
            this.gvWhite.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWhite.RowHeight = 25;
            this.gvWhite.DoubleClick += new System.EventHandler(this.gvWhite_DoubleClick);
            // 
            // gcWhiteType
            // 
            resources.ApplyResources(this.gcWhiteType, "gcWhiteType");
            this.gcWhiteType.FieldName = "type";
            this.gcWhiteType.Name = "gcWhiteType";
            this.gcWhiteType.OptionsColumn.AllowFocus = false;
            this.gcWhiteType.OptionsColumn.AllowShowHide = false;
            // 
            // gcRule
            // 
            resources.ApplyResources(this.gcRule, "gcRule");
            this.gcRule.FieldName = "content";
            this.gcRule.Name = "gcRule";
            this.gcRule.OptionsColumn.AllowFocus = false;
            this.gcRule.OptionsColumn.AllowShowHide = false;
            // 
            // gcDes
            // 
            resources.ApplyResources(this.gcDes, "gcDes");
            this.gcDes.FieldName = "des";
            this.gcDes.Name = "gcDes";
            this.gcDes.OptionsColumn.AllowFocus = false;
            this.gcDes.OptionsColumn.AllowShowHide = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ceinteractive
            // 
            resources.ApplyResources(this.ceinteractive, "ceinteractive");
            this.ceinteractive.MenuManager = this.bmRight;
            this.ceinteractive.Name = "ceinteractive";
            this.ceinteractive.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ceinteractive.Properties.Appearance.Font")));
            this.ceinteractive.Properties.Appearance.Options.UseFont = true;
            this.ceinteractive.Properties.Caption = resources.GetString("ceinteractive.Properties.Caption");
            this.ceinteractive.Properties.ValueChecked = 1;
            this.ceinteractive.Properties.ValueUnchecked = 0;
            // 
            // ceWhite
            // 
            resources.ApplyResources(this.ceWhite, "ceWhite");
            this.ceWhite.MenuManager = this.bmRight;
            this.ceWhite.Name = "ceWhite";
            this.ceWhite.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ceWhite.Properties.Appearance.Font")));
            this.ceWhite.Properties.Appearance.Options.UseFont = true;
            this.ceWhite.Properties.Caption = resources.GetString("ceWhite.Properties.Caption");
            this.ceWhite.Properties.ValueChecked = 1;
            this.ceWhite.Properties.ValueUnchecked = 0;
            this.ceWhite.CheckedChanged += new System.EventHandler(this.ceWhite_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // bvtiNormal
            // 
            this.bvtiNormal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.Appearance.Font")));
            this.bvtiNormal.Appearance.Options.UseFont = true;
            this.bvtiNormal.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.AppearanceHover.Font")));
            this.bvtiNormal.AppearanceHover.Options.UseFont = true;
            this.bvtiNormal.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.AppearanceSelected.Font")));
            this.bvtiNormal.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.bvtiNormal, "bvtiNormal");
            this.bvtiNormal.ContentControl = this.backstageViewClientControl1;
            this.bvtiNormal.Name = "bvtiNormal";
            this.bvtiNormal.Selected = true;
            // 
            // bvtiSelfNormal
            // 
            this.bvtiSelfNormal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSelfNormal.Appearance.Font")));
            this.bvtiSelfNormal.Appearance.Options.UseFont = true;
            this.bvtiSelfNormal.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSelfNormal.AppearanceDisabled.Font")));
            this.bvtiSelfNormal.AppearanceDisabled.Options.UseFont = true;
            this.bvtiSelfNormal.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSelfNormal.AppearanceHover.Font")));
            this.bvtiSelfNormal.AppearanceHover.Options.UseFont = true;
            this.bvtiSelfNormal.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSelfNormal.AppearanceSelected.Font")));
            this.bvtiSelfNormal.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.bvtiSelfNormal, "bvtiSelfNormal");
            this.bvtiSelfNormal.ContentControl = this.backstageViewClientControl3;
            this.bvtiSelfNormal.Name = "bvtiSelfNormal";
            // 
            // bvtiSetting
            // 
            this.bvtiSetting.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSetting.Appearance.Font")));
            this.bvtiSetting.Appearance.Options.UseFont = true;
            this.bvtiSetting.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSetting.AppearanceDisabled.Font")));
            this.bvtiSetting.AppearanceDisabled.Options.UseFont = true;
            this.bvtiSetting.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSetting.AppearanceHover.Font")));
            this.bvtiSetting.AppearanceHover.Options.UseFont = true;
            this.bvtiSetting.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiSetting.AppearanceSelected.Font")));
            this.bvtiSetting.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.bvtiSetting, "bvtiSetting");
            this.bvtiSetting.ContentControl = this.backstageViewClientControl2;
            this.bvtiSetting.Name = "bvtiSetting";
            // 
            // bvtiWhite
            // 
            this.bvtiWhite.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWhite.Appearance.Font")));
            this.bvtiWhite.Appearance.Options.UseFont = true;
            this.bvtiWhite.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWhite.AppearanceDisabled.Font")));
            this.bvtiWhite.AppearanceDisabled.Options.UseFont = true;
            this.bvtiWhite.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWhite.AppearanceHover.Font")));
            this.bvtiWhite.AppearanceHover.Options.UseFont = true;
            this.bvtiWhite.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWhite.AppearanceSelected.Font")));
            this.bvtiWhite.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.bvtiWhite, "bvtiWhite");
            this.bvtiWhite.ContentControl = this.bvccWhite;
            this.bvtiWhite.Name = "bvtiWhite";
            // 
            // AppBanView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bvcmain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AppBanView";
            ((System.ComponentModel.ISupportInitialize)(this.bvcmain)).EndInit();
            this.bvcmain.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.backstageViewClientControl3.ResumeLayout(false);
            this.backstageViewClientControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcCustom)).EndInit();
            this.pcCustom.ResumeLayout(false);
            this.pcCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTime.Properties)).EndInit();
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcWeblist)).EndInit();
            this.pcWeblist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.bvccWhite.ResumeLayout(false);
            this.bvccWhite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceinteractive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWhite.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.BackstageViewControl bvcmain;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNormal;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiSetting;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiSelfNormal;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private NSEC.View.Policy.CommonControls.PolicyNormalView normalView;
        private DevExpress.XtraEditors.PanelControl pcCustom;
        /// <summary>
        /// Bound to _timeSelecteds. Its columns read the time and timetmp fields.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LabelControl lbcNote;
        private DevExpress.XtraEditors.TimeEdit teFrom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TimeEdit teTo;
        /// <summary>
        /// Index 0 is all-time mode and index 1 is custom ranges. LoadLayout, GetSaveValue and
        /// GetAdditional all branch on this index.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgTime;
        private DevExpress.XtraEditors.LabelControl lcTime;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pcWeblist;
        /// <summary>
        /// App tree. Its check event drives tlSoftBan_AfterCheckNodeEvent, and it receives stored
        /// ids through SetIds.
        /// </summary>
        private NSEC.View.Collection.View.DesktopManagement.AppBanListView tlSoftBan;
        /// <summary>
        /// Bound to data.softinfo in LoadLayout.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcApp;
        private DevExpress.XtraGrid.Views.Grid.GridView gvApp;
        private DevExpress.XtraGrid.Columns.GridColumn gcCat;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gckeyword;
        private DevExpress.XtraGrid.Columns.GridColumn gcID;
        private DevExpress.XtraGrid.Columns.GridColumn gcflg;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdcBar1;
        private DevExpress.XtraBars.BarManager bmRight;
        private DevExpress.XtraBars.Bar bar1;
        /// <summary>
        /// Opens AppLibAddForm through bbiAdd_ItemClick.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbiAppAdd;
        private DevExpress.XtraBars.BarButtonItem bbiAppDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar2;
        /// <summary>
        /// Adds a time range through barButtonItem1_ItemClick.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbiAdd;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem bbiDel;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccWhite;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiWhite;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit ceinteractive;
        /// <summary>
        /// Whitelist switch. Its EditValue of 1 or 0 is stored as whiteOn.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ceWhite;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl3;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarButtonItem bbiWhiteAdd;
        private DevExpress.XtraBars.BarButtonItem bbiWhiteDel;
        /// <summary>
        /// Bound to data.white, which mixes built-in and admin entries.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcWhite;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWhite;
        private DevExpress.XtraGrid.Columns.GridColumn gcWhiteType;
        private DevExpress.XtraGrid.Columns.GridColumn gcRule;
        private DevExpress.XtraGrid.Columns.GridColumn gcDes;
        private DevExpress.XtraEditors.LabelControl lcinteractive;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;

        #endregion

    }
}
