/*
 * A DevExpress user control that lists the policy records of one module, chosen by an integer
 * flag, shows the focused record in a detail pane, and lets the operator add, edit, delete, switch
 * on or off, and re-target records to users. SetFlg or PostOnShow call InitView, which runs
 * InitData: InitData maps the flag to a user type and a log category pair, then GetPolicy2Datas
 * loads the records into the grid and into htPolicy2, keyed by Id. Row focus flows through
 * ClickRow and gvPolicy2_RowClick to ShowDetail, which stores the shown record in lcName.Tag. The
 * edit, delete, toggle and user-selection handlers read that tag, write through
 * CommonMonitorPolicyData and reload. For operators who are not super admins, GetUsers splits a
 * record's users into those the operator may change and the rest, and that split decides whether
 * an action rewrites the whole record or only its user list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Common.Controls.Core;
using NSEC.Controls;
using NSEC.Controls.Views;
using NSEC.Core;
using static NSEC.Core.AppProfile;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Core2.ReportForm;
using NSEC.MP.Common;
using NSEC.OneDLP.Views;
using NSEC.OneDLP.Views.DLPSetting;
using NSEC.View.Collection2.Views.DesktopManagement;
using NSEC.View.Policy.Views.Operations;
using NSEC.View.Policy.Views.StorageDevice;

namespace NSEC.View.Collection2.Views.CommonControls
{
    public partial class CommonPolicy2View : BaseModule
    {
        /// <summary>
        /// Signature for BindCollection so it can be queued with Control.BeginInvoke and run later
        /// on the grid's UI thread.
        /// </summary>
        private delegate void UpdateGridHandler(List<Policy2Datas> details);

        /// <summary>
        /// Maps record Id to the Policy2Datas object of the latest load. It is rebuilt by every
        /// GetPolicy2Datas call and handed to the add/edit forms. ShowDetail, the user-selection
        /// handler and sbAdd_Click enumerate or look it up, so it must stay in step with the grid's
        /// data source.
        /// </summary>
        private readonly Hashtable htPolicy2 = new Hashtable(); //展示详情
        /// <summary>
        /// Module flag that selects user type, log category and edit form. Zero means "not set
        /// yet", so InitData then reads it from CurrentBarButtonItem.
        /// </summary>
        private int _bbiFlg;
        /// <summary>
        /// Module caption, used as the name of records whose Name is empty and as the module text
        /// in admin log messages.
        /// </summary>
        private string _policytext = "";
        /// <summary>
        /// Set by MouseDown and cleared once a change is handled or cancelled, so only a user's
        /// click saves anything. ShowDetail assigning tsIsOpenMon.IsOn does not save, because the
        /// flag is false at that time.
        /// </summary>
        private bool _isToggled;//状态切换是否变化
        /// <summary>
        /// Records to save with UpdatePolicy when a restricted operator switches a record off.
        /// EditValueChanging clears and fills it, and the Toggled handler that follows reads it.
        /// </summary>
        private readonly Hashtable htcommit = new Hashtable();//开关变化后值
        /// <summary>
        /// User type chosen by InitData per flag and passed to GetPolicy2Infos and to
        /// UserPolicyForm.
        /// </summary>
        private UserType _usertype;
        private int _group;//日志分的大类
        private int _type;//日志分的小类
        /// <summary>
        /// Row handle that BindCollection and the DataSourceChanged handler focus after the next
        /// bind. After one use BindCollection resets it to -1, and -1 means "refocus the row with
        /// the previously focused Id". InitView sets it to 0, and sbAdd_Click sets it to the old
        /// record count.
        /// </summary>
        private int _focusindex = -1;//焦点

        //自身权限
        private bool modify = false;
        /// <summary>
        /// EditValueChanging sets these two, and tsIsOpenMon_Toggled reads them. With openOrclose
        /// true and modify false, the record's State is saved as a whole. Any other pair, for a
        /// non-super-admin, saves htcommit instead.
        /// </summary>
        private bool openOrclose = false;

        /// <summary>
        /// pcBack stays hidden until InitData has run, so the panel is not shown before a module
        /// flag is resolved.
        /// </summary>
        public CommonPolicy2View()
        {
            InitializeComponent();
            pcBack.Visible = false;
        }

        /// <summary>
        /// Entry point for hosts that know the module flag and caption. A nonzero bbiflg skips the
        /// CurrentBarButtonItem lookup in InitData. It then shows the bottom separator, drops the
        /// back panel border and loads the data.
        /// </summary>
        public void SetFlg(int bbiflg, string text)
        {
            this._bbiFlg = bbiflg;
            this._policytext = text;
            this.simpleSeparator3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.simpleSeparator3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.pcBack.BorderStyle = BorderStyles.NoBorder;
            InitView();
        }

        /// <summary>
        /// Focus goes to the first row (handle 0) on the first bind. The DataSourceChanged handler
        /// is attached before loading so that the detail pane is filled when data arrives; the
        /// handler detaches itself after it runs.
        /// </summary>
        private void InitView()
        {
            this._focusindex = 0;
            this.gcPolicy2.DataSourceChanged += gcPolicy2_DataSourceChanged;
            InitData();
        }

        /// <summary>
        /// Called by the BaseModule host each time the module is shown, so the list reloads from
        /// the database on every show.
        /// </summary>
        public override void PostOnShow()
        {
            InitView();
        }

        /// <summary>
        /// Resolves the module flag, sets _usertype, _group and _type for it, and loads the
        /// records. A flag not listed in the switch leaves all three fields as they were. Flags 28,
        /// 29 and 35 set only the user type, so _group and _type keep earlier values (0 on a new
        /// instance) and those go into the admin log entries.
        /// </summary>
        private void InitData()
        {
            if (_bbiFlg == 0)
            {
                // Falls back to the globally selected bar button when SetFlg was not called or was
                // given 0.
                _bbiFlg = CurrentBarButtonItem.GetInstance().GetPolicy();
                _policytext = CurrentBarButtonItem.text;
            }

            switch (_bbiFlg)
            {
                case 28: //数据防护-短信
                    _usertype = UserType.User;
                    break;
                case 29: //数据防护-信息查看
                    _usertype = UserType.User;
                    break;
                case 9: // 存储管理 - U盘管理 
                    _usertype = UserType.Dept;
                    _group = 9;
                    _type = 139;
                    // Flag 9 shows only the settings bar item, with a caption from resources, and
                    // hides the key-manager and create items. The bar's width then depends on that
                    // caption text.
                    bbiSettting.Caption = TextResources.OtherItem003;
                    bbiSettting.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    bbiKeyManager.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    bbiCreate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    // The bar width is scaled by the screen DPI rate, and Math.Round rounds halves
                    // to even. At a rate of 1.25 this branch gives 114 × 1.25 = 142.5 → 142 wide
                    // and 40 × 1.25 = 50 high, while the else branch gives 140 × 1.25 = 175 wide.
                    if (bbiSettting.Caption.Equals("移动存储授权"))
                    {
                        tlpSetting.Size = new Size(
                            (int)Math.Round(ScreenDPI.GetInstance().DPIRate * 114),
                            (int)Math.Round(ScreenDPI.GetInstance().DPIRate * 40));
                    }
                    else
                    {
                        tlpSetting.Size = new Size(
                            (int)Math.Round(ScreenDPI.GetInstance().DPIRate * 140),
                            (int)Math.Round(ScreenDPI.GetInstance().DPIRate * 40));
                    }
                    tlpSetting.Visible = true;
                    break;
                case 4: // 桌面管理 - 桌面配置
                    _usertype = UserType.Computer;
                    _group = 3;
                    _type = 110;
                    break;
                case 6: // 应用管理 - 进程控制
                    _usertype = UserType.Computer;
                    _group = 2;
                    _type = 106;
                    break;
                case 5: // 存储管理 - 文件分类
                    _usertype = UserType.Computer;
                    _group = 9;
                    _type = 140;
                    break;
                case 7: // 存储管理 - 设备控制
                    _usertype = UserType.Dept;
                    _group = 9;
                    _type = 141;
                    break;
                case 21: // 终端安全 - 系统控件域
                    _usertype = UserType.Computer;
                    _group = 8;
                    _type = 133;
                    break;
                case 16: // 桌面管理 - a.更改系统桌面图标
                    _usertype = UserType.Computer;
                    _group = 5;
                    _type = 118;
                    break;
                case 35: // 网络管理 - IPSec控制
                    _usertype = UserType.Computer;
                    break;
                case 36: // 终端安全 - 窗口控制
                    _usertype = UserType.Computer;
                    _group = 8;
                    _type = 134;
                    break;
                case 30: // 安全设置-文件管控
                    _usertype = UserType.Computer;
                    _group = 10;
                    _type = 146;
                    break;
                case 38: // 终端安全 - 鼠标限制
                    _usertype = UserType.Computer;
                    _group = 10;
                    _type = 148;
                    break;
                case 25: // 存储管理 - 保险库管理
                    _usertype = UserType.Computer;
                    _group = 7;
                    _type = 124;
                    break;
                case 40: // 存储管理 - 网络驱动器
                    _usertype = UserType.Computer;
                    _group = 7;
                    _type = 127;
                    break;
                case 42: // UDisk数据加密
                    _usertype = UserType.Computer;
                    _group = 9;
                    _type = 139;
                    // For flag 42 the settings item gets a caption but stays hidden. The
                    // key-manager and create items are shown in a wider bar: 180 × 1.25 = 225 at a
                    // DPI rate of 1.25.
                    bbiSettting.Caption = "密钥管理";
                    bbiSettting.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    bbiKeyManager.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    bbiCreate.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    tlpSetting.Size = new Size(
                        (int)Math.Round(ScreenDPI.GetInstance().DPIRate * 180),
                        (int)Math.Round(ScreenDPI.GetInstance().DPIRate * 40));
                    tlpSetting.Visible = true;
                    break;
                case 43:
                    _usertype = UserType.Dept;
                    _group = 7;
                    _type = 152;
                    break;
                case 15: // 系统维护 - 网络维护
                    _usertype = UserType.Computer;
                    _group = 4;
                    _type = 113;
                    break;
                case 1: // 移动存储 - 移动存储授权
                    _usertype = UserType.Computer;
                    _group = 3;
                    _type = 154;
                    break;
                case 3: // 文件分析 - 自定义文件类型
                    _usertype = UserType.Computer;
                    _group = 5;
                    _type = 155;
                    break;
                case 12: // 存储管理 - 聚合磁盘
                    _usertype = UserType.Computer;
                    _group = 7;
                    _type = 156;
                    break;
                case 27: // 存储管理 - 可写软盘
                    _usertype = UserType.Computer;
                    _group = 7;
                    _type = 160;
                    break;
                case 2: // 系统维护 - 连接设置
                    _usertype = UserType.Computer;
                    _group = 4;
                    _type = 157;
                    break;
                case 17: // 系统维护 - 补丁管理
                    _usertype = UserType.Computer;
                    _group = 7;
                    _type = 159;
                    break;
                case 18: // 系统维护 - 更新服务
                    _usertype = UserType.Computer;
                    _group = 6;
                    _type = 161;
                    break;
                case 11: // 系统维护 - 自动关机
                    _usertype = UserType.Computer;
                    _group = 7;
                    _type = 158;
                    break;
                case 8:
                    _usertype = UserType.Computer;
                    _group = 6;
                    _type = 162;
                    break;
                case 37:
                    _usertype = UserType.Computer;
                    _group = 8;
                    _type = 163;
                    break;
                case 33:
                    _usertype = UserType.Computer;
                    _group = 8;
                    _type = 163;
                    break;
                case 47:
                    _usertype = UserType.Computer;
                    _group = 8;
                    _type = 163;
                    break;
                case 50:
                    _usertype = UserType.Computer;
                    _group = 11;
                    _type = 163;
                    break;
                case 51:
                    _usertype = UserType.Computer;
                    _group = 9;
                    _type = 165;
                    break;
            }

            // No load happens when the flag is still 0, even after the CurrentBarButtonItem
            // lookup, so the grid keeps whatever source it had.
            if (_bbiFlg != 0)
            {
                GetPolicy2Datas();
            }

            // The back panel becomes visible whether or not data was loaded.
            pcBack.Visible = true;
        }

        /// <summary>
        /// Clears the lookup first, so afterwards it holds only the records of this load. If
        /// anything in the try throws, an error box is shown; the grid keeps its previous source,
        /// and htPolicy2 may be left empty or partly filled.
        /// </summary>
        private void GetPolicy2Datas()
        {
            htPolicy2.Clear();
            try
            {
                var lst = CommonMonitorPolicyData.GetPolicy2Infos(_bbiFlg, _usertype);
                // A null or empty result is still bound, so the grid shows its empty background
                // image. Delete is disabled and the list/detail separator is hidden. pcInfo's
                // visibility is not changed on this path.
                if (null == lst || lst.Count <= 0)
                {
                    gcPolicy2.DataSource = lst;
                    gvPolicy2.Appearance.Empty.BackColor = Color.Transparent;
                    sbDelete.Enabled = false;
                    this.simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    gvPolicy2.Appearance.Empty.BackColor = Color.White;
                    sbDelete.Enabled = true;
                    pcInfo.Visible = true;
                    this.simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // A later record with the same Id overwrites an earlier one in the table,
                    // though both stay in the grid's list.
                    foreach (var item in lst)
                    {
                        htPolicy2[item.Id] = item;
                    }

                    //名称为空时使用模块名
                    foreach (var item in lst)
                    {
                        // The table holds the same objects as the list, since Policy2Datas is a
                        // reference type, so the substituted name is seen both in the grid and in
                        // ShowDetail.
                        if (string.IsNullOrEmpty(item.Name))
                        {
                            item.Name = _policytext;
                        }
                    }

                    // When the grid has a window handle, binding is queued through BeginInvoke so
                    // that BindCollection can keep focus and scroll position. Code that runs right
                    // after GetPolicy2Datas in the same handler therefore still sees the previous
                    // rows, RowCount included. Before the handle exists, BeginInvoke cannot be
                    // used, so the list is bound directly.
                    if (gcPolicy2.IsHandleCreated)
                    {
                        gcPolicy2.BeginInvoke(new UpdateGridHandler(BindCollection), new object[] { lst });
                    }
                    else
                    {
                        gcPolicy2.DataSource = lst;
                    }
                }
            }
            catch
            {
                XtraMessageBox.Show(TextResources.EDatabase003_Error, TextResources.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebinds the grid while keeping the user's place. It records the focused handle, top
        /// visible row and focused Id, binds the new list, then chooses the row to focus. With
        /// _focusindex at -1 it looks for the same Id: if Id 7 was at handle 2 and is now at handle
        /// 3, handle 3 is focused. If the Id is gone, the old handle is reused. Otherwise
        /// _focusindex is used once and reset.
        /// </summary>
        private void BindCollection(List<Policy2Datas> details)
        {
            var focusRowHandle = 0;
            var topIndex = 0;
            var index = 0;
            bool sign = true;
            if (this.gvPolicy2 != null)
            {
                focusRowHandle = gvPolicy2.FocusedRowHandle;
                topIndex = gvPolicy2.TopRowIndex;
                // With no focused row the cell value is null, and Convert.ToInt32 turns null into
                // 0, so the search below then looks for Id 0.
                index = Convert.ToInt32(gvPolicy2.GetFocusedRowCellValue(gvPolicy2.Columns["Id"]));
            }
            // BeginUpdate/EndUpdate group the rebind and refocus into one repaint.
            gcPolicy2.BeginUpdate();
            // Assigning the source raises DataSourceChanged here, before _focusindex is reset
            // below, so a pending handler still sees the index that InitView or sbAdd_Click set.
            gcPolicy2.DataSource = details;
            gcPolicy2.RefreshDataSource();
            if (this.gvPolicy2 != null)
            {
                if (_focusindex == -1)
                {
                    for (int i = 0; i < gvPolicy2.RowCount; i++)
                    {
                        if (Convert.ToInt32(gvPolicy2.GetRowCellValue(i, gvPolicy2.Columns["Id"])) == index)
                        {
                            gvPolicy2.FocusedRowHandle = i;
                            sign = false;
                            break;
                        }
                    }
                }
                else
                {
                    // The index that InitView or sbAdd_Click set wins over the Id search. It is
                    // consumed so the next reload goes back to the Id search.
                    focusRowHandle = _focusindex;
                    _focusindex = -1;
                }
                if (sign)
                {
                    gvPolicy2.FocusedRowHandle = focusRowHandle;
                }
                // The scroll position is restored after focus changes, which could otherwise
                // scroll the focused row into view.
                gvPolicy2.TopRowIndex = topIndex;
            }
            gcPolicy2.EndUpdate();
        }

        /// <summary>
        /// Runs once per subscription: it selects the row in _focusindex so the detail pane is
        /// filled for the first bound data, then detaches itself. A null source skips the click but
        /// still detaches.
        /// </summary>
        private void gcPolicy2_DataSourceChanged(object sender, EventArgs e)
        {
            if (gcPolicy2.DataSource != null)
            {
                ClickRow(_focusindex);
            }
            gcPolicy2.DataSourceChanged -= gcPolicy2_DataSourceChanged;
        }

        /// <summary>
        /// Reads the Id of the focused row, not of a hit-tested row, so ClickRow can call this with
        /// null sender and args after it sets focus. Without a focused row it returns and leaves
        /// the detail pane as it was.
        /// </summary>
        private void gvPolicy2_RowClick(object sender, RowClickEventArgs e)
        {
            if (gvPolicy2.GetFocusedRowCellValue("Id") == null)
                return;
            var id = Convert.ToInt32(gvPolicy2.GetFocusedRowCellValue("Id"));
            ShowDetail(id);

        }

        /// <summary>
        /// Fills the detail pane from htPolicy2. An Id not in the table, or an entry that is not a
        /// Policy2Datas, hides the pane instead of showing stale values.
        /// </summary>
        private void ShowDetail(int id)
        {
            if (!htPolicy2.Contains(id))
            {
                pcDetail.Visible = false;
                return;
            }

            var item = htPolicy2[id] as Policy2Datas;
            if (null != item)
            {
                // The shown record is kept in the label's Tag; the user-selection, modify, delete
                // and toggle handlers all act on this object.
                lcName.Tag = item;
                string display = Truncate.getDes(item.Name, 20);
                // When the shortened name contains "...", the full name is put in a tooltip with
                // an info icon. Otherwise the tooltip and its controller are removed, so a tooltip
                // from an earlier long name does not stay.
                if (display.Contains("..."))
                {
                    toolTip.SetToolTip(lcName, item.Name);
                    lcName.ToolTipIconType = ToolTipIconType.Information;
                    lcName.ToolTipController = toolTip;
                }
                else
                {
                    toolTip.SetToolTip(lcName, "");
                    lcName.ToolTipIconType = ToolTipIconType.None;
                    lcName.ToolTipController = null;
                }
                lcName.Text = display;
                lcTime.Text = item.Time.ToString("yyyy-MM-dd HH:mm:ss");
                // State is an integer: 0 shows the switch off in red, and any other value shows it
                // on in green. This assignment does not save, because _isToggled is false unless
                // the mouse was pressed.
                tsIsOpenMon.IsOn = Convert.ToBoolean(item.State);
                tsIsOpenMon.Properties.Appearance.ForeColor = Convert.ToBoolean(item.State) ? Color.Green : Color.Red;
                // User selection and editing are allowed only while the record is switched on.
                slSelectUser.Enabled = sfModify.Enabled = Convert.ToBoolean(item.State);


                // The link reads "all users" when Uid is "*" or when the modifiable user count
                // reaches the number of computers in TerminalPool. Otherwise it shows the count in
                // a wider link, e.g. 130 × 1.5 = 195 pixels against 72 × 1.5 = 108 at a DPI rate
                // of 1.5.
                if (item.Uid.Equals("*"))
                {
                    slSelectUser.Text = TextResources.AllUserNote;
                    slSelectUser.Width = (int)Math.Round(72 * ScreenDPI.GetInstance().DPIRate);
                }
                else if (item.UidModifyList.Count >= TerminalPool.GetInstance().GetNisComputers_A().Count)
                {
                    slSelectUser.Text = TextResources.AllUserNote;
                    slSelectUser.Width = (int)Math.Round(72 * ScreenDPI.GetInstance().DPIRate);
                }
                else
                {
                    slSelectUser.Text = string.Format(TextResources.UserSelect, item.UidModifyList.Count);
                    slSelectUser.Width = (int)Math.Round(130 * ScreenDPI.GetInstance().DPIRate);
                }
                pcDetail.Visible = true;
            }
            else
            {
                pcDetail.Visible = false;
            }
        }

        /// <summary>
        /// Lets the operator choose the users of the shown record. It then rewrites the user
        /// strings of this and the other records, and saves only those records whose Uid changed.
        /// otheruids gathers the users of every other record in the table and is passed to
        /// UserPolicyForm along with the user type.
        /// </summary>
        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var item = lcName.Tag as Policy2Datas;
            if (null == item)
                return;
            var otheruids = new List<string>();
            foreach (DictionaryEntry kv in htPolicy2)
            {
                if (Convert.ToInt32(kv.Key) == item.Id)
                    continue;
                var oobject = kv.Value as Policy2Datas;
                if (null != oobject)
                {
                    otheruids.AddRange(oobject.UidList);
                }
            }

            // The record's own UidModifyList object is passed by ref, so the dialog's choice is
            // read back through _UidModify.
            var _UidModify = item.UidModifyList;
            // A restricted operator on a record held by "*" works on the record's whole user list,
            // so the unmodifiable remainder below is worked out from it.
            if (!Token.SuperAdmin && item.Uid.Equals("*"))
                item.UidList = item.UidWhole;

            // Users of this record that the operator cannot change; they are kept on the record
            // whatever is selected. Example: UidList {a,b,c} with modifiable {a,b} gives {c}.
            var _otheruids = item.UidList.Except(item.UidModifyList.Select(x => x.Uid)).ToList();

            var mPolicy2ModuleUserSelectForm = new UserPolicyForm(ref _UidModify, otheruids, _usertype);
            mPolicy2ModuleUserSelectForm.ShowDialog();
            // An empty selection saves nothing and only resets the link text.
            if (_UidModify.Count > 0)
            {
                var newUids = _UidModify.Select(userConBasic => userConBasic.Uid).ToList();

                // compareList is the newly chosen users not yet on the record plus the record's
                // current users. Continuing the example, a selection of {a,d} gives {d} + {a,b,c}
                // = 4 entries against UidList's 3, which counts as a change. newUids then becomes
                // {a,d,c}, with the kept users added.
                List<String> compareList = newUids.Except(item.UidList).ToList();
                compareList.AddRange(item.UidList);
                newUids.AddRange(_otheruids);

                if (compareList.Count != item.UidList.Count ||
                (compareList.Count != item.UidModifyList.Count + _otheruids.Count))
                {
                    var tempHashtable = new Hashtable();
                    // When the selected plus kept users reach the computer count, this record
                    // becomes "*" and every other record's UidModify is emptied, so those records
                    // are saved with an empty Uid.
                    if (_UidModify.Count + _otheruids.Count >= TerminalPool.GetInstance().GetNisComputers_A().Count)
                    {
                        item.UidModify = "*";
                        foreach (DictionaryEntry kv in htPolicy2)
                        {
                            if (Convert.ToInt32(kv.Key) == item.Id)
                                continue;
                            var oobject = kv.Value as Policy2Datas;
                            if (null != oobject)
                            {
                                oobject.UidModify = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise this record gets the selected and kept users as a
                        // ';'-terminated string, e.g. "a;d;c;". Every other record loses those
                        // users: a restricted operator's records restart from UidWhole, and their
                        // strings are rebuilt the same way.
                        foreach (DictionaryEntry kv in htPolicy2)
                        {
                            if (Convert.ToInt32(kv.Key) == item.Id)
                            {
                                item.UidModify = string.Empty;
                                foreach (var modifyUserConBasic in newUids)
                                {
                                    item.UidModify += string.Format(@"{0};", modifyUserConBasic);
                                }
                            }
                            else
                            {
                                var tmp = kv.Value as Policy2Datas;
                                if (null != tmp)
                                {
                                    if (!Token.SuperAdmin)
                                        tmp.UidList = tmp.UidWhole;
                                    tmp.UidList = tmp.UidList.Except(newUids).ToList();
                                    tmp.UidModify = string.Empty;
                                    foreach (var modifyUserConBasic in tmp.UidList)
                                    {
                                        tmp.UidModify += string.Format(@"{0};", modifyUserConBasic);
                                    }
                                }
                            }
                        }
                    }
                    // Only records whose Uid really differs from the rebuilt UidModify are copied
                    // back and collected, so UpdatePolicy writes just the changed ones.
                    foreach (DictionaryEntry kv in htPolicy2)
                    {
                        var value = kv.Value as Policy2Datas;
                        if (null != value && !value.Uid.Equals(value.UidModify))
                        {
                            value.Uid = value.UidModify;
                            tempHashtable[value.Id] = value;
                        }
                    }
                    // Focus is taken before the reload so the same row handle can be reselected
                    // afterwards.
                    var tempFocus = gvPolicy2.FocusedRowHandle;
                    // A positive result means at least one record was written. Clients in
                    // compareList (old plus newly added users) are notified, the change is logged
                    // with the new user count, and the list is reloaded.
                    if (CommonMonitorPolicyData.UpdatePolicy(tempHashtable, null, null) > 0)
                    {
                        if (newUids.Count > 0)
                        {
                            ClientNotify.PushClientNotify(0x01, compareList);
                            var msg = Singleton.NewEvent(
                                TextResources.alterOne,
                                _policytext,
                                newUids.Count.ToString(),
                                "");
                            new AdminOperateLogInfo(Token.ID, _group, _type, msg, DateTime.Now);
                            GetPolicy2Datas();

                            ClickRow(tempFocus);
                        }
                    }
                }

            }
            else
            {
                // Nothing was selected, so the link text goes back to the no-selection wording at
                // the narrow width.
                slSelectUser.Text = TextResources.UserSelect1;
                slSelectUser.Width = (int)Math.Round(72 * ScreenDPI.GetInstance().DPIRate);
            }
        }

        /// <summary>
        /// Opens the edit form for the shown record and reloads on OK. The focused handle is taken
        /// first so the same row is reselected after the reload.
        /// </summary>
        private void sfModify_OpenLink(object sender, OpenLinkEventArgs e)
        {
            int focusRowHandle = this.gvPolicy2.FocusedRowHandle;
            var item = lcName.Tag as Policy2Datas;
            if (null == item)
                return;
            // A restricted operator editing a record that also covers users they cannot change is
            // not allowed to edit it in place. They are asked whether to create a new policy
            // instead, which runs the add flow, and the edit is dropped either way.
            if(!Token.SuperAdmin)
            {
                List<string> _UidModify = new List<string>();
                List<string> _otheruids = new List<string>();
                GetUsers(item, ref _UidModify, ref _otheruids);
                if (_otheruids.Count > 0)
                {
                    if (XtraMessageBox.Show(TextResources.CommonNew001, TextResources.Tip,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) 
                        == DialogResult.Cancel)
                    {
                        return;
                    }
                    sbAdd_Click(null, null);
                    return;
                }
            }

            // Stays Cancel for any flag without a case, so nothing is reloaded or logged.
            var dresult = DialogResult.Cancel;
            // Flags 28, 29 and 35 use dedicated forms; every other listed flag uses
            // PolicySelectForm with the caption and flag. Each form gets htPolicy2 and the
            // existing record, and is disposed once its modal dialog closes. Flags 23 and 52 have
            // cases here and in sbAdd_Click but not in InitData, so their user type and log
            // category stay as they were before.
            switch (_bbiFlg)
            {
                case 28:
                    var dataProtect = new DLPPolicyForm(htPolicy2, item);
                    dresult = dataProtect.ShowDialog();
                    dataProtect.Dispose();
                    break;
                case 29:
                    var msgCheck = new DLPBackupForm(htPolicy2, item);
                    dresult = msgCheck.ShowDialog();
                    msgCheck.Dispose();
                    break;
                case 9:
                    var storageManage1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = storageManage1.ShowDialog();
                    storageManage1.Dispose();
                    break;
                case 4:
                    var deskManage1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = deskManage1.ShowDialog();
                    deskManage1.Dispose();
                    break;
                case 6:
                    var procManage = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = procManage.ShowDialog();
                    procManage.Dispose();
                    break;
                case 5:
                    var storageManage2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = storageManage2.ShowDialog();
                    storageManage2.Dispose();
                    break;
                case 51: //文件类型分析
                    var fileType = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = fileType.ShowDialog();
                    fileType.Dispose();
                    break;
                case 7:
                    var storageManage3 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = storageManage3.ShowDialog();
                    storageManage3.Dispose();
                    break;
                case 21:
                    var terminalSecurity1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = terminalSecurity1.ShowDialog();
                    terminalSecurity1.Dispose();
                    break;
                case 16:
                    var deskManage2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = deskManage2.ShowDialog();
                    deskManage2.Dispose();
                    break;
                case 35:
                    var netManage = new IPSecForm(htPolicy2, item);
                    dresult = netManage.ShowDialog();
                    netManage.Dispose();
                    break;
                case 36:
                    var terminalSecurity2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = terminalSecurity2.ShowDialog();
                    terminalSecurity2.Dispose();
                    break;
                case 30:
                    var safeSetting1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = safeSetting1.ShowDialog();
                    safeSetting1.Dispose();
                    break;
                case 38:
                    var terminalSecurity3 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = terminalSecurity3.ShowDialog();
                    terminalSecurity3.Dispose();
                    break;
                case 25:
                    var storageManage4 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = storageManage4.ShowDialog();
                    storageManage4.Dispose();
                    break;
                case 40:
                    var storageManage5 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = storageManage5.ShowDialog();
                    storageManage5.Dispose();
                    break;
                case 42:
                    var storageManage6 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = storageManage6.ShowDialog();
                    storageManage6.Dispose();
                    break;
                case 43:
                    var dSMManage1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = dSMManage1.ShowDialog();
                    dSMManage1.Dispose();
                    break;
                case 15:
                    var systemSetting1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting1.ShowDialog();
                    systemSetting1.Dispose();
                    break;
                case 1:
                    var systemSetting2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting2.ShowDialog();
                    systemSetting2.Dispose();
                    break;
                case 3:
                    var systemSetting3 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting3.ShowDialog();
                    systemSetting3.Dispose();
                    break;
                case 12:
                    var systemSetting4 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting4.ShowDialog();
                    systemSetting4.Dispose();
                    break;
                case 27:
                    var systemSetting5 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting5.ShowDialog();
                    systemSetting5.Dispose();
                    break;
                case 2:
                    var systemSetting6 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting6.ShowDialog();
                    systemSetting6.Dispose();
                    break;
                case 17:
                    var systemSetting7 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting7.ShowDialog();
                    systemSetting7.Dispose();
                    break;
                case 18:
                    var systemSetting8 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting8.ShowDialog();
                    systemSetting8.Dispose();
                    break;
                case 11:
                    var systemSetting9 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting9.ShowDialog();
                    systemSetting9.Dispose();
                    break;
                case 8:
                    var polic = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = polic.ShowDialog();
                    polic.Dispose();
                    break;
                case 37:

                    var systemSetting11 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting11.ShowDialog();
                    systemSetting11.Dispose();
                    break;
                case 33:
                    var systemSetting12 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting12.ShowDialog();
                    systemSetting12.Dispose();
                    break;
                case 47:
                    var systemSetting13 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting13.ShowDialog();
                    systemSetting13.Dispose();
                    break;
                case 23:
                case 52:
                case 50:
                    var systemSetting14 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, item);
                    dresult = systemSetting14.ShowDialog();
                    systemSetting14.Dispose();
                    break;
            }

            // On OK, the list is reloaded and the row reselected. The log entry uses the name and
            // user count of the record object that was passed to the form.
            if (dresult == DialogResult.OK)
            {
                GetPolicy2Datas();
                ClickRow(focusRowHandle);
                var msg = Singleton.NewEvent(
                    TextResources.alterOne,
                    item.Name,
                    item.UidList.Count.ToString(),
                    "");
                new AdminOperateLogInfo(Token.ID, _group, _type, msg, DateTime.Now);
            }
        }

        /// <summary>
        /// Opens the same form as the modify link for the current flag, but with a null record,
        /// which the forms receive in place of an existing record. It is also called with null
        /// arguments from the modify link and the toggle, so it does not use sender or e.
        /// </summary>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            var dresult = DialogResult.Cancel;
            switch (_bbiFlg)
            {
                case 28:
                    var dataProtect = new DLPPolicyForm(htPolicy2, null);
                    dresult = dataProtect.ShowDialog();
                    dataProtect.Dispose();
                    break;
                case 29:
                    var msgCheck = new DLPBackupForm(htPolicy2, null);
                    dresult = msgCheck.ShowDialog();
                    msgCheck.Dispose();
                    break;
                case 9:
                    var storageManage1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = storageManage1.ShowDialog();
                    storageManage1.Dispose();
                    break;
                case 4:
                    var deskManage1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = deskManage1.ShowDialog();
                    deskManage1.Dispose();
                    break;
                case 6:
                    var procManage = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = procManage.ShowDialog();
                    procManage.Dispose();
                    break;
                case 5:
                    var storageManage2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = storageManage2.ShowDialog();
                    storageManage2.Dispose();
                    break;
                case 51: //文件类型分析
                    var fileType = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = fileType.ShowDialog();
                    fileType.Dispose();
                    break;
                case 7:
                    var storageManage3 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = storageManage3.ShowDialog();
                    storageManage3.Dispose();
                    break;
                case 21:
                    var terminalSecurity1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = terminalSecurity1.ShowDialog();
                    terminalSecurity1.Dispose();
                    break;
                case 16:
                    var deskManage2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = deskManage2.ShowDialog();
                    deskManage2.Dispose();
                    break;
                case 35:
                    var netManage = new IPSecForm(htPolicy2, null);
                    dresult = netManage.ShowDialog();
                    netManage.Dispose();
                    break;
                case 36:
                    var terminalSecurity2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = terminalSecurity2.ShowDialog();
                    terminalSecurity2.Dispose();
                    break;
                case 30:
                    var safeSetting1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = safeSetting1.ShowDialog();
                    safeSetting1.Dispose();
                    break;
                case 38:
                    var terminalSecurity3 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = terminalSecurity3.ShowDialog();
                    terminalSecurity3.Dispose();
                    break;
                case 25:
                    var storageManage4 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = storageManage4.ShowDialog();
                    storageManage4.Dispose();
                    break;
                case 40:
                    var storageManage5 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = storageManage5.ShowDialog();
                    storageManage5.Dispose();
                    break;
                case 42:
                    var storageManage6 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = storageManage6.ShowDialog();
                    storageManage6.Dispose();
                    break;
                case 43:
                    var dSMManage1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = dSMManage1.ShowDialog();
                    dSMManage1.Dispose();
                    break;
                case 15:
                    var systemSetting1 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting1.ShowDialog();
                    systemSetting1.Dispose();
                    break;
                case 1:
                    var systemSetting2 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting2.ShowDialog();
                    systemSetting2.Dispose();
                    break;
                case 3:
                    var systemSetting3 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting3.ShowDialog();
                    systemSetting3.Dispose();
                    break;
                case 12:
                    var systemSetting4 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting4.ShowDialog();
                    systemSetting4.Dispose();
                    break;
                case 27:
                    var systemSetting5 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting5.ShowDialog();
                    systemSetting5.Dispose();
                    break;
                case 2:
                    var systemSetting6 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting6.ShowDialog();
                    systemSetting6.Dispose();
                    break;
                case 17:
                    var systemSetting7 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting7.ShowDialog();
                    systemSetting7.Dispose();
                    break;
                case 18:
                    var systemSetting8 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting8.ShowDialog();
                    systemSetting8.Dispose();
                    break;
                case 11:
                    var systemSetting9 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting9.ShowDialog();
                    systemSetting9.Dispose();
                    break;
                case 8:
                    var polic = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = polic.ShowDialog();
                    polic.Dispose();
                    break;
                case 37:

                    var systemSetting11 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting11.ShowDialog();
                    systemSetting11.Dispose();
                    break;
                case 33:
                    var systemSetting12 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting12.ShowDialog();
                    systemSetting12.Dispose();
                    break;
                case 47:
                    var systemSetting13 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting13.ShowDialog();
                    systemSetting13.Dispose();
                    break;
                case 23:
                case 52:
                case 50:
                    var systemSetting14 = new PolicySelectForm(_policytext, _bbiFlg, htPolicy2, null);
                    dresult = systemSetting14.ShowDialog();
                    systemSetting14.Dispose();
                    break;
            }
            if (dresult == DialogResult.OK)
            {
                // The record count before the reload becomes the row to focus: with 3 records,
                // handle 3, the fourth row. The DataSourceChanged handler is attached again so
                // that row is clicked once the new data is bound.
                _focusindex = htPolicy2.Count;
                gcPolicy2.DataSourceChanged += gcPolicy2_DataSourceChanged;
                GetPolicy2Datas();
                // If the grid still reports no rows, the details of the first key that the
                // Hashtable enumerates are shown. Hashtable order is not insertion order, so this
                // is not necessarily the new record.
                if (gvPolicy2.RowCount == 0)
                {
                    foreach (var id in htPolicy2.Keys)
                    {
                        ShowDetail((int)id);
                        break;
                    }
                }
                // The log names the record with the latest Time that is strictly later than the
                // start value. If none is later than that, the module caption and a count of 0 are
                // logged.
                var useridmodifys = 0;
                var name = _policytext;
                var time = new DateTime(2000, 1, 1);
                foreach (DictionaryEntry item in htPolicy2)
                {
                    var info = item.Value as Policy2Datas;
                    if (null != info)
                    {
                        if (DateTime.Compare(time, info.Time) < 0)
                        {
                            useridmodifys = info.UidList.Count();
                            time = info.Time;
                            name = info.Name;
                        }
                    }
                }
                var msg = Singleton.NewEvent(TextResources.NewPolicyOne,
                    name,
                    useridmodifys.ToString(),
                    "");
                new AdminOperateLogInfo(Token.ID, _group, _type, msg, DateTime.Now);
            }
        }

        /// <summary>
        /// Moves grid focus to a row handle, then calls the row-click handler directly so the
        /// detail pane follows the focused row. If no row ends up focused, the handler finds no Id
        /// and leaves the pane unchanged.
        /// </summary>
        private void ClickRow(int index)
        {
            this.gvPolicy2.Focus();
            this.gvPolicy2.SelectRow(index);
            gvPolicy2.FocusedRowHandle = index;
            gvPolicy2_RowClick(null, null);
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            var item = lcName.Tag as Policy2Datas;
            if (null == item)
                return;

            // Neighbour row to focus after the deletion: the previous row, or the new first row
            // (handle 0) when the first row is deleted. Example: deleting handle 2 focuses handle 1.
            var index = gvPolicy2.FocusedRowHandle > 0
                ? gvPolicy2.FocusedRowHandle - 1
                : 0;
            // Extra SQL passed to Policy2_DelById; only flag 28 adds a statement, which refers to
            // the record through the @id parameter.
            var sqlArray = new List<string>();
            var otherInfo = new Hashtable();
            switch (_bbiFlg)
            {
                case 28: //数据防护-短信
                    sqlArray.Add(" DELETE FROM tbl_des_zone WHERE id = (SELECT additional FROM tbl_policy2 WHERE id = @id);");
                    break;
                default:
                    break;
            }

            var bCheck = false; //判断能否直接删除策略
            var tmphashtable = new Hashtable();//需要修改的组
            // A super admin, or an operator who can change every user of the record, deletes the
            // whole record after a confirmation.
            if (Token.SuperAdmin)
            {
                if (XtraMessageBox.Show(TextResources.INSecMgr001, TextResources.Tip,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                bCheck = true;
            }
            else
            {
                // An operator who shares the record with users they cannot change does not delete
                // it. If they can change none of its users they are told so and stopped.
                // Otherwise, after confirmation, Uid is rewritten to just the other users and
                // saved as a modification. Example: users {a,b,c}, modifiable {a} gives Uid
                // "b;c;".
                List<string> _UidModify = new List<string>();
                List<string> _otheruids = new List<string>();
                GetUsers(item, ref _UidModify, ref _otheruids);
                if (_otheruids.Count > 0)
                {
                    if (_UidModify.Count == 0)
                    {
                        XtraMessageBox.Show(TextResources.CommonDelete001, TextResources.Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (XtraMessageBox.Show(TextResources.CommonDelete002, TextResources.Tip,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                        == DialogResult.Cancel)
                    {
                        return;
                    }
                    //处理修改uids
                    item.Flg = Policy2Flg.Modify;
                    string uids = "";
                    foreach(var tempid in _otheruids)
                    {
                        uids += string.Format(@"{0};", tempid);
                    }
                    item.Uid = uids;
                    tmphashtable[item.Id] = item;
                }
                else
                {
                    if (XtraMessageBox.Show(TextResources.INSecMgr001, TextResources.Tip,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                    bCheck = true;
                }
            }
           
            int flag;
            if (bCheck)
            {
                flag = CommonMonitorPolicyData.Policy2_DelById(item.Id, sqlArray, otherInfo);
            }
            else
            {
                flag = CommonMonitorPolicyData.UpdatePolicy(tmphashtable, null, null);
            }
            // -1 is the failure value for both calls. On success, the users the record had are
            // notified and, if there were any, a delete entry is logged. The list is then
            // reloaded.
            if (-1 != flag)
            {
                if (item.UidList.Count > 0)
                {
                    ClientNotify.PushClientNotify(0x01, item.UidList);
                    var msg = Singleton.NewEvent(TextResources.DelPolicy, _policytext, "", "");
                    new AdminOperateLogInfo(Token.ID, _group, _type, msg, DateTime.Now);
                }
                GetPolicy2Datas();
                // When no rows remain, the lookup, delete button, info panel, separator and empty
                // background are all reset to the empty state.
                if (gvPolicy2.RowCount <= 0)
                {
                    htPolicy2.Clear();
                    sbDelete.Enabled = false;
                    pcInfo.Visible = false;
                    this.simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    gvPolicy2.Appearance.Empty.BackColor = Color.Transparent;
                    return;
                }

                // A partial removal keeps the row, so the current focus is kept instead of moving
                // to the neighbour chosen above.
                if (!bCheck)
                {
                    index = gvPolicy2.FocusedRowHandle;
                }
                ClickRow(index);
            }
        }

        /// <summary>
        /// Colours the state column per row: green when its display text equals the localized
        /// "enabled" text, red for any other value.
        /// </summary>
        private void gvPolicy2_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "StateDes")
            {
                var value = gvPolicy2.GetRowCellDisplayText(e.RowHandle, gvPolicy2.Columns["StateDes"]);
                e.Appearance.ForeColor = value.Equals(TextResources.Enable) ? Color.Green : Color.Red;
            }
        }



        /// <summary>
        /// Only flag 9 opens a form here; for other flags the item does nothing.
        /// </summary>
        private void bbiSettting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            switch (_bbiFlg)
            {
                case 9: //uDisk 授权
                    var form = new UDiskRegForm();
                    form.ShowDialog();
                    form.Dispose();
                    GC.SuppressFinalize(this);
                    break;
            }
        }

        /// <summary>
        /// Opens the key manager modally. InitData shows this item only for flag 42.
        /// </summary>
        private void bbiKeyManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StorageKeyForm formarr = new StorageKeyForm();
            formarr.ShowDialog();
            formarr.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Opens the create form modally. InitData shows this item only for flag 42.
        /// </summary>
        private void bbiCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UDriverEncCreateForm formarr = new UDriverEncCreateForm();
            formarr.ShowDialog();
            formarr.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Saves a switch change that came from a mouse press. A super admin, or a restricted
        /// operator for whom EditValueChanging set openOrclose true and modify false, saves the new
        /// on/off State of the whole record. Otherwise the narrowed record in htcommit is saved.
        /// _isToggled is cleared before the result is checked, so reloads that set IsOn do not save
        /// again.
        /// </summary>
        private void tsIsOpenMon_Toggled(object sender, EventArgs e)
        {
            if (_isToggled)
            {
                var focusRowHandle = gvPolicy2.FocusedRowHandle;
                var item = lcName.Tag as Policy2Datas;
                if (null == item)
                    return;
                int flag = 0;
                if ((!modify && openOrclose) || Token.SuperAdmin)
                {
                    item.State = Convert.ToInt32(tsIsOpenMon.IsOn);
                    flag = CommonMonitorPolicyData.Policy2_UpdateById(item);
                }
                else
                {
                    flag = CommonMonitorPolicyData.UpdatePolicy(htcommit, null, null);
                }
                _isToggled = false;
                // On success, the record's users are notified, the list is reloaded, the same row
                // handle is reselected, and an open or close entry is logged depending on the
                // switch's position.
                if (-1 != flag)
                {
                    ClientNotify.PushClientNotify(0x01, item.UidList);
                    GetPolicy2Datas();
                    ClickRow(focusRowHandle);
                    string text;
                    if (tsIsOpenMon.IsOn)
                    {
                        text = Singleton.NewEvent(TextResources.OpenPolicy, _policytext, "", "");
                    }
                    else
                    {
                        text = Singleton.NewEvent(TextResources.closePolicy, _policytext, "", "");
                    }
                    new AdminOperateLogInfo(Token.ID, _group, _type, text, DateTime.Now);
                }
            }
        }

        /// <summary>
        /// 值变化,主要状态切换需要判断是否需要先修改用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsIsOpenMon_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Does nothing for changes not started by a mouse press. htcommit is cleared on each
            // handled change, and a super admin skips the user checks.
            if (_isToggled)
            {
                var item = lcName.Tag as Policy2Datas;
                if (null == item)
                    return;
                htcommit.Clear();
                if (!Token.SuperAdmin)
                {
                    List<string> _UidModify = new List<string>();
                    List<string> _otheruids = new List<string>();
                    GetUsers(item, ref _UidModify, ref _otheruids);
                    // Switching on while the record covers users the operator cannot change is
                    // cancelled. The operator is offered a new policy through the add flow
                    // instead. With no such users the whole record is switched on.
                    if (Convert.ToBoolean(e.NewValue))//开启功能
                    {
                        if (_otheruids.Count > 0)
                        {
                            // Cancelling keeps the switch in its old position, and clearing
                            // _isToggled keeps the Toggled handler from saving.
                            e.Cancel = true;
                            this._isToggled = false;
                            if (XtraMessageBox.Show(TextResources.CommonNew001, TextResources.Tip,
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                       == DialogResult.Cancel)
                            {
                                return;
                            }
                            sbAdd_Click(null, null);
                            return;

                        }
                        else
                        {
                            this.openOrclose = true;
                            this.modify = false;
                        }

                    }
                    else //关闭功能
                    {
                        // Switching off while other users share the record is refused when the
                        // operator can change none of them. Otherwise, after confirmation, the
                        // record keeps only the other users ("b;c;" for others {b,c}), is queued
                        // in htcommit, and stays switched on for them.
                        if (_otheruids.Count > 0)
                        {
                            if (_UidModify.Count == 0)
                            {
                                e.Cancel = true;
                                this._isToggled = false;
                                e.NewValue = e.OldValue;
                                XtraMessageBox.Show(TextResources.CommonClose001, TextResources.Tip,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            if (XtraMessageBox.Show(TextResources.CommonClose002, TextResources.Tip,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                                == DialogResult.Cancel)
                            {
                                e.Cancel = true;
                                this._isToggled = false;
                                return;
                            }
                            this.openOrclose = false;
                            this.modify = true;
                            //处理修改uids
                            item.Flg = Policy2Flg.Modify;
                            string uids = "";
                            foreach (var tempid in _otheruids)
                            {
                                uids += string.Format(@"{0};", tempid);
                            }
                            item.Uid = uids;
                            this.htcommit[item.Id] = item;
                        }
                        else
                        {
                            // No other users share the record, so the whole record is switched
                            // off.
                            this.openOrclose = true;
                            this.modify = false;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Arms the toggle handlers; only a click that reaches the switch after this leads to a
        /// save.
        /// </summary>
        private void tsIsOpenMon_MouseDown(object sender, MouseEventArgs e)
        {
            this._isToggled = true;
        }

        /// <summary>
        /// Splits a record's users for a restricted operator. _UidModify gets the Uids the operator
        /// may change, and _otheruids gets the rest of the record's users. For "*" the rest is
        /// taken from UidWhole, which is also written into item.UidList. Example: users {a,b,c},
        /// modifiable {a} gives {b,c}; Except also drops duplicates. For a super admin both lists
        /// are returned as passed in, and callers pass empty lists.
        /// </summary>
        private void GetUsers(Policy2Datas item,
            ref List<string> _UidModify,
            ref List<string> _otheruids)
        {
            if (!Token.SuperAdmin)//超级管理员全部权限
            {
                _UidModify.Clear();
                _otheruids.Clear();
                // A null record leaves both lists cleared, so callers see no other users.
                if (null == item)
                    return;
                _UidModify = item.UidModifyList.Select(x => x.Uid).ToList();
                List<String> itemuidlist = new List<String>();
                if (item.Uid.Equals("*"))
                {
                    item.UidList = item.UidWhole;
                    itemuidlist = item.UidWhole;
                }
                else
                {
                    itemuidlist = item.UidList;
                }
                _otheruids = itemuidlist.Except(_UidModify).ToList();
            }
        }
    }
}
