/*
 * Builds a tree of divisions and terminals from the XML in TerminalPool's AllComputerInfo,
 * flattening it into one DataTable whose KeyFieldName and ParentFieldName columns give the
 * TreeList its hierarchy. DrawTreeList stores the mode flags (check, online, auto-update, user
 * type). In check, online or non-auto-update mode it fills the table once; in auto-update mode a
 * timer keeps calling RefreshTreeList instead. SetDataTable adds division rows, then terminal rows
 * counted into per-division UserCount entries, rolls those counts up to ancestors with
 * SetOnlineCount, appends "[online/all]" to division labels and finally adds a single root row.
 * The same mode flags decide which terminals are shown and whether the right-click menus appear at
 * all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Common.Controls.Core;
using NSEC.Common.Controls.Views;
using NSEC.Controls.Models;
using NSEC.Controls.Models.Services;
using NSEC.Controls.Resources;
using NSEC.Core;
using NSEC.Core.IB;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Organization;
using NSEC.Core.Models.Others;
using NSEC.Core.PO;
using NSEC.Core.Services;
using System.Threading;
using NSEC.MP.Common.Services;
using NSEC.Util;
using UserType = NSEC.Core.Models.Common.UserType;

namespace NSEC.Controls
{
    public partial class UserTreelist : BaseModule
    {
        private bool companyFlg;
        /// <summary>
        /// Set only by DrawTreeList; together with bCheck and bAutoUpdate they separate the plain
        /// browsing mode (auto-update on, check and online off) from the picker modes that filter
        /// terminals and disable menus.
        /// </summary>
        private bool bOnline;
        private bool bAutoUpdate;
        private bool bCheck;
        /// <summary>
        /// Used only in the picker modes: AVAILABLE keeps NIS-authorized terminals, UNAVAILABLE
        /// keeps DES-authorized ones, and any other value keeps both.
        /// </summary>
        private UserType _userType;
        private int _Usercount;
        private IContainer components;
        private TreeList tlUser;
        private TreeListColumn tlc;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private BarManager bmRightButton;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu pmUser;
        private BarButtonItem bbiUserInfo;
        private PopupMenu pmDiv;
        private BarButtonItem bbiDiv;
        private PopupMenu pmBlank;
        private BarButtonItem bbiOnline;
        private BarButtonItem bbiRefresh;
        private BarButtonItem bbiDivAdd;
        private BarSubItem bsiUserMove;
        private BarButtonItem bbiDivDel;
        private BarButtonItem bbiDeleteTerminal;
        private BarSubItem bbiOffSetting;
        private BarButtonItem bbiSleep;
        private BarButtonItem bbiOff;
        private BarButtonItem bbiRestart;
        private TreeListColumn tlcIP;
        private BarButtonItem bbiIp;
        private BarButtonItem bbiSendMsg;
        private BarButtonItem bbiLock;
        private BarButtonItem bbiSeniorList;
        private BarButtonItem bbiModifyUsers;
        private BarButtonItem bbiLicense;
        private BarButtonItem bbiSubDiv;
        private BarButtonItem bbiUserTo;
        private BarButtonItem bbiDivTo;
        private TreeListColumn tsOnline;
        private BarButtonItem bbiAddUser;
        private BarButtonItem bbiDeleteAll;
        private PanelControl pcMain;
        private PanelControl pcTop;
        private Splitter splitter1;
        private PictureEdit pcSearch;
        private ButtonEdit EditSearch;
        private PictureEdit peClear;
        private SelfGridControl gcUsers;
        private GridView gvUsers;
        private GridColumn gcIcon;
        private RepositoryItemImageComboBox riicbImg;
        private GridColumn gcUName;
        private TreeListColumn tsIP;
        private BarSubItem bsiSorting;
        private BarButtonItem bbiSortbyname;
        private BarButtonItem bbiSortbyIP;
        private TreeListColumn tsName;
        private BarButtonItem bbiDistribution;
        private GridColumn gridColumn1;
        private PictureEdit peSelect;
        private BarButtonItem bbiTerminalAuth;
        private BarButtonItem bbiDelete;
        private PanelControl pcDock;
        private BarButtonItem bbiComputerName;
        private SvgImageCollection ilUserTree;

        private UserInOrg userInOrg = new UserInOrg();
        /// <summary>
        /// Division ID to UserCount, rebuilt on every SetDataTable call; the root entry is keyed by
        /// company and is the only entry with an empty Parent.
        /// </summary>
        private Dictionary<string, UserCount> htDept = new Dictionary<string, UserCount>();
        /// <summary>
        /// Deep-cloned snapshot of each division's own direct counts, taken before the roll-up, so
        /// that SetOnlineCount adds a division's own terminals to its ancestors rather than totals
        /// that already include its children.
        /// </summary>
        private Dictionary<string, UserCount> htDeptTmp = new Dictionary<string, UserCount>();
        private readonly ArrayList expandFlg = new ArrayList();
        /// <summary>
        /// Serves as both the root's key and its label. The constructor replaces the default with
        /// the activation short name in commercial state.
        /// </summary>
        private readonly string company = "所有终端";
        private readonly List<string> collapseNode = new List<string>();
        private int iFlg = -1;
        /// <summary>
        /// UIDs of checked terminal nodes. SetUserTreeCheckUser keeps each UID in the list at most
        /// once.
        /// </summary>
        private List<string> _selectedUids = new List<string>();
        private Hashtable _selectedTmps = new Hashtable();
        /// <summary>
        /// One table reused for every refresh. Its columns are defined once in the constructor, and
        /// Clear removes only the rows.
        /// </summary>
        private readonly DataTable dataTable = new DataTable();
        /// <summary>
        /// A Windows Forms timer, so OnTick and the table rebuild run on the UI thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

        public UserTreelist()
        {
            // Must run first because the bar items configured below are created here.
            InitializeComponent();
            // If the activation state cannot be read, the exception is swallowed and the default
            // root label stays.
            try
            {

                if (AppProfile.ActivationState.State == NSEC.Core.Services.ActivationState.Commercial)
                    company = AppProfile.ActivationState.ShortName;
            }
            catch
            {
            }

           
            // Row kinds are held in "type": 1 is the root, 2 a division, 3 a terminal. For
            // divisions, IP and OrderName hold the padded rank, so both sort modes order divisions
            // by rank.
            dataTable.Columns.Add("ParentFieldName");
            dataTable.Columns.Add("KeyFieldName");
            dataTable.Columns.Add("FieldName", typeof(string));
            dataTable.Columns.Add("UID");
            dataTable.Columns.Add("DivID");
            dataTable.Columns.Add("DivName");
            dataTable.Columns.Add("ImageIndexFieldName", typeof(decimal));
            dataTable.Columns.Add("OnlineState", typeof(int));
            dataTable.Columns.Add("type", typeof(int));
            dataTable.Columns.Add("IP");
            dataTable.Columns.Add("FieldIP");
            dataTable.Columns.Add("OrderName");
            dataTable.Columns.Add("DeviceName");
            dataTable.Columns.Add("UserName");

            var nisid = AppProfile.ActivationState.NISID;
            // For this one activation ID, the shutdown submenu, lock and send-message items are
            // hidden.
            if(nisid == "9EE3EB6B-34C8-443C-B2ED-3C01C50E8295")
            {
                bbiOffSetting.Visibility = BarItemVisibility.Never;
                bbiLock.Visibility = BarItemVisibility.Never;
                bbiSendMsg.Visibility = BarItemVisibility.Never;
            }

            OnShowButton();

            // Restores the saved sort choice and presses the matching button; any other stored
            // value leaves the default order.
            var type = LocalConfig.GetInstance().UserSort;
            switch(type)
            {
                case UserSorting.NameASC:
                    SortbyName();
                    bbiSortbyname.Down = true;
                    break;
                case UserSorting.IPASC:
                    bbiSortbyIP.Down = true;
                    SortbyIP();
                    break;
            }

        }

        private void OnShowButton()
        {
            //是否含区域断网业务
            var reDistribution = ModuleCheckInfo.IsProAvilable("D11EFC8B-23C6-4057-89C7-156F9FEEEA9D");

            // A copy of the computed visibility is kept in Tag alongside the item's state.
            bbiDistribution.Visibility = reDistribution ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiDistribution.Tag = bbiDistribution.Visibility;
        }

        /// <summary>
        /// DrawTreeList starts the timer at 10 ms, so the first refresh comes almost at once; each
        /// tick then sets 5000 ms, giving a rebuild every five seconds after that.
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            RefreshTreeList(true);
            timer.Interval = 5000;
            
        }

        /// <summary>
        /// With asyn false the pool is refreshed first; the timer path passes true and uses
        /// whatever data the pool already holds.
        /// </summary>
        private void RefreshTreeList(bool asyn)
        {
            if (!asyn)
                TerminalPool.GetInstance().Refresh(false);
            // Rows are dropped before rebuilding. If the rebuild throws, the error is logged and
            // the table keeps whatever rows were added before the failure.
            dataTable.Clear();
            try
            {
                SetDataTable(TerminalPool.GetInstance().AllComputerInfo);
                ShowOnlineUser();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "USER_REFRESH_DATA_ERROR!!" + ex.Message);
            }
        }

        /// <summary>
        /// 组织树
        /// </summary>
        /// <param name="check"></param>
        /// <param name="autoupdate">自动更新数据</param>
        /// <param name="online"></param>
        /// <param name="type"></param>
        public void DrawTreeList(bool check, bool autoupdate,bool online, UserType type)
        {

            // Data sources are detached before the view options change and before the table is
            // refilled.
            tlUser.DataSource = null;
            gcUsers.DataSource = null;
            tlUser.OptionsView.ShowCheckBoxes = check;
            gvUsers.OptionsSelection.MultiSelect = check;
            gvUsers.OptionsSelection.MultiSelectMode = check ?
                GridMultiSelectMode.CheckBoxRowSelect : GridMultiSelectMode.RowSelect;
            gvUsers.OptionsView.ShowColumnHeaders = check;
            // The dock strip is 1 pixel high with checkboxes and 8 pixels without.
            pcDock.Size = check ? new Size(pcDock.Size.Width, 1) : new Size(pcDock.Size.Width, 8);
            splitter1.Size = new Size(splitter1.Size.Width, 1);
            // The height is scaled by the DPI rate and then truncated: at 1.5 it becomes (int)40.5
            // = 40 pixels.
            pcTop.Size = new Size(pcTop.Size.Width, (int)(27 * ScreenDPI.GetInstance().DPIRate));

            // These fields are read later by SetDataTable for filtering and by RightButton_Click
            // to decide whether any menu is shown.
            bCheck = check;
            bOnline = online;
            bAutoUpdate = autoupdate;
            _userType = type;
          

            GeneralManager();

            // Picker modes load the table once, here, with drag-drop off; the search panel is
            // shown only in checkbox mode. In plain browsing mode no rows are loaded here, and the
            // timer ticks fill the table.
            if (check || online || !autoupdate)
            {
                dataTable.Rows.Clear();
           
                tlUser.AllowDrop = false;
                pcTop.Visible = pcDock.Visible = check;
                

                SetDataTable(TerminalPool.GetInstance().AllComputerInfo);
                tlUser.DataSource = dataTable;
                
                SetUserGridData();
            }
            
            // Online mode presses the online toolbar item in code, running its click handler.
            if (bOnline) bbiOnline.PerformClick();

            // Auto-update subscribes OnTick and starts the timer with the short first interval.
            if (bAutoUpdate)
            {
                timer.Interval = 10;
                timer.Tick += OnTick;
                timer.Start();
            }

            

        }



        /// <summary>
        /// 是否重绘外边框
        /// </summary>
        /// <param name="flg"></param>
        public void DrawBorder(bool flg)
        {
            // With a border, the panel and the control get a margin of 3 horizontally and 4
            // vertically; without one, both margins are zero.
            if (flg)
            {
                pcMain.BorderStyle = BorderStyles.Default;
                pcMain.Margin = new Padding(3, 4, 3, 4);
                Margin = new Padding(3, 4, 3, 4);
            }
            else
            {
                pcMain.BorderStyle = BorderStyles.NoBorder;
                pcMain.Margin = new Padding(0);
                Margin = new Padding(0);
            }
        }

        /// <summary>
        /// Raised after the tree rebuilds its nodes from the data source, with null event args.
        /// </summary>
        private void tlUser_NodesReloaded(object sender, EventArgs e)
        {
            if (NodeExpandEvent != null) NodeExpandEvent(this, null);
        }

        /// <summary>
        /// 设置数据表
        /// </summary>
        /// <param name="doc"></param>
        private void SetDataTable(System.Xml.XmlDocument doc)
        {
            // A null document leaves the table untouched, so after a caller's Clear the tree stays
            // empty.
            if (doc == null)
            {
                return;
            }

            // Config value 1 means terminals are labelled by device_name when it is present; the
            // same value sets the computer-name toggle's pressed state.
            var nameOrig = 0;
            GlobalConfig.GetInstance().GetConfigData("console_terminal_name", ref nameOrig);
            bbiComputerName.Down = nameOrig == 1;



            // Counts start again from zero each call. The root entry must exist before divisions
            // are added because divisions with no parent attach to it.
            htDept.Clear();
            htDeptTmp.Clear();
            htDept[company] = new UserCount { Parent = "", Id = company, Name = company };
            var xnList = doc.SelectSingleNode("OrganizationInfo");
            if (xnList != null)
            {
                var xnOrgans = xnList.SelectSingleNode("Organizations");
                if (xnOrgans != null && xnOrgans.HasChildNodes)
                {
                    foreach (System.Xml.XmlNode xe in xnOrgans.ChildNodes)
                    {
                        if (xe.Attributes == null) continue;
                        string divID = xe.Attributes["ID"].Value;
                        // A missing or blank Parent attribute makes the division a direct child of
                        // the root.
                        string parentID = (xe.Attributes["Parent"] == null || xe.Attributes["Parent"].Value.Trim().Length == 0) ? company : xe.Attributes["Parent"].Value;
                        // Super admins and tokens whose Management is not "1" see every division;
                        // otherwise a division is kept only if it is in Orgs or OrgParents.
                        if ((AppProfile.Token.SuperAdmin || !AppProfile.Token.Management.Equals("1")) ||
                            (AppProfile.Token.Orgs.Contains(divID) || AppProfile.Token.OrgParents.Contains(divID)))
                        {
                            // This all-F division ID gets a row only in plain browsing mode;
                            // picker modes leave it out, along with its terminals, since they find
                            // no htDept entry.
                            if ((!bCheck && !bOnline && bAutoUpdate) || !divID.Equals("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF"))
                            {
                                htDept[divID] = new UserCount { Parent = parentID, Id = divID, Name = xe.Attributes["Name"].Value };

                                // The rank comes from the Additional attribute, and an empty
                                // string is passed when that attribute is missing.
                                decimal rank = DivInfoSettingData.GetAdditional(xe.Attributes["Additional"] == null ? "" : xe.Attributes["Additional"].Value).rank;

                                DataRow dr = dataTable.NewRow();
                                dr["ImageIndexFieldName"] = 1;
                                dr["ParentFieldName"] = parentID; 
                                dr["KeyFieldName"] = divID;
                                dr["FieldName"] = dr["FieldIP"] = xe.Attributes["Name"].Value;
                                dr["DivID"] = divID;
                                dr["DivName"] = xe.Attributes["Name"].Value;
                                dr["type"] = 2;
                                // The rank is left-padded to eight characters so text sorting
                                // follows numeric order, e.g. rank 5 becomes "00000005" and sorts
                                // before "00000012".
                                dr["IP"] = rank.ToString().PadLeft(8, '0');
                                dr["OrderName"] = rank.ToString().PadLeft(8, '0');
                                dataTable.Rows.Add(dr);
                            }
                        }
                    }
                }

                var xnTerminals = xnList.SelectSingleNode("Terminals");
                if (xnTerminals != null && xnTerminals.HasChildNodes)
                {
                    foreach (System.Xml.XmlNode xe in xnTerminals.ChildNodes)
                    {
                        if (xe.Attributes == null) continue;

                        string terminalUID = xe.Attributes["uid"].Value;
                        // Terminals whose UID contains "NAC_", terminals unknown to the pool and
                        // terminals the pool reports as unavailable get no row.
                        if (terminalUID.Contains("NAC_"))
                        {
                            continue;
                        }
                        Terminal terminal = TerminalPool.GetInstance().GetComputer(terminalUID);
                        if (terminal == null || terminal.IsUnAvilable())
                            continue;

                        // A missing or non-numeric status attribute throws out of this method.
                        // RefreshTreeList catches and logs it; DrawTreeList does not.
                        int onlineState = Convert.ToInt16(xe.Attributes["status"].Value);
                        string divID = xe.Attributes["parent_id"].Value;

                        if (divID == null || string.IsNullOrEmpty(divID))
                            continue;

                        // Management tokens see terminals only in directly assigned Orgs;
                        // OrgParents membership, which shows a division, does not show its
                        // terminals.
                        if (AppProfile.Token.Management.Equals("1") &&
                            !AppProfile.Token.Orgs.Contains(divID))
                        {
                            continue;
                        }

                        bool isNISAuth = TerminalPool.GetInstance().GetComputer(terminalUID).IsNISAuth();
                        bool isDESAuth = TerminalPool.GetInstance().GetComputer(terminalUID).IsDESAuth();
                        // Only the picker modes drop unauthorized PCs and apply the _userType
                        // filter; plain browsing shows every terminal that passed the earlier
                        // checks.
                        if (bCheck || bOnline || !bAutoUpdate)
                        {
                            //是否显示未授权终端
                            if (terminal.IsPCUnAuth())
                                continue;

                            //是否显示已网安或指管授权
                            switch (_userType)
                            {
                                case UserType.AVAILABLE:// 显示可用终端
                                    if (!isNISAuth)
                                        continue;
                                    break;
                                case UserType.UNAVAILABLE:
                                    if (!isDESAuth)
                                        continue;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Terminals whose division was filtered out above have no htDept entry, so
                        // they get no row and no count.
                        if (htDept.ContainsKey(divID))
                        {
                            UserCount count = htDept[divID];
                            DataRow dr = dataTable.NewRow();
                            // A terminal with neither authorization gets icon 6 and state -1, so
                            // it counts toward All but never toward Online. Otherwise online
                            // terminals use icon 4 (DES) or 2, and offline terminals use 5 or 3.
                            if (!isNISAuth && !isDESAuth)
                            {
                                dr["ImageIndexFieldName"] = 6;
                                onlineState = -1;
                            }
                            else if (onlineState == 1)
                            {
                                count.Online++;
                                dr["ImageIndexFieldName"] = isDESAuth ? 4 : 2;
                            }
                            else
                            {
                                dr["ImageIndexFieldName"] = isDESAuth ? 5 : 3;
                            }
                            count.All++;
                            // Writing the count back to the dictionary keeps the increments
                            // whether UserCount is a class or a struct.
                            htDept[xe.Attributes["parent_id"].Value] = count;

                            dr["KeyFieldName"] = terminalUID;
                            dr["ParentFieldName"] = xe.Attributes["parent_id"].Value;
                            string name = xe.Attributes["name"] == null ? "" : xe.Attributes["name"].Value;
                            string device_name = xe.Attributes["device_name"] == null ? "" : xe.Attributes["device_name"].Value; 
                            if (nameOrig == 1 && !string.IsNullOrEmpty(device_name))
                            {
                                dr["FieldName"] = device_name;
                            }
                            else
                            {
                                dr["FieldName"] = name;
                            }
                            dr["UserName"] = name;
                            dr["DeviceName"] = device_name;
                            dr["UID"] = terminalUID;
                            dr["OnlineState"] = onlineState;
                            dr["IP"] = xe.Attributes["ip"].Value;
                            dr["FieldIP"] = $"{dr["FieldName"]} ({dr["IP"]})";
                            dr["DivID"] = xe.Attributes["parent_id"].Value;
                            dr["DivName"] = count.Name;
                            dr["type"] = 3;
                            dr["OrderName"] = dr["FieldName"];
                            dataTable.Rows.Add(dr);
                        }
                    }
                    // The move submenu is enabled only when the Terminals element has children; if
                    // OrganizationInfo is missing, it keeps its previous state.
                    bsiUserMove.Enabled = true;
                }
                else
                {
                    bsiUserMove.Enabled = false;
                }
            }
            // The snapshot must be taken here, after all direct counts exist and before any
            // roll-up changes htDept.
            htDeptTmp = htDept.ToDictionary(entry => entry.Key,
                                            entry => (UserCount)entry.Value.Clone());

            // Each division pushes its own snapshot counts to every ancestor. The result does not
            // depend on key order, because each step adds snapshot values, never live totals.
            foreach (string key in htDept.Keys)
            {
                SetOnlineCount(key, key);
            }

            // Only rows whose key is a division ID get the suffix; terminal keys are UIDs and are
            // never in htDept. For example, "Sales" with 1 of 3 terminals online becomes "Sales
            // [1/3]".
            foreach (DataRow dr in dataTable.Rows)
            {
                foreach (string key in htDept.Keys)
                {
                    UserCount count = htDept[key];
                    if (dr["KeyFieldName"].ToString().Equals(key))
                    {
                        dr["FieldName"] = dr["FieldIP"] = dr["FieldName"] + "  [" + count.Online + "/" + count.All + "]";
                        break;
                    }
                }
            }
            // Only the company entry has an empty Parent, so exactly one root row is added, last,
            // with icon 0 and type 1. Its empty ParentFieldName makes it the top-level node.
            foreach (string key in htDept.Keys)
            {
                UserCount count = htDept[key];
                if (string.IsNullOrEmpty(count.Parent))
                {
                    DataRow dr = dataTable.NewRow();
                    dr["ImageIndexFieldName"] = 0;
                    dr["KeyFieldName"] = key;
                    dr["FieldName"] = dr["FieldIP"] = count.Name + "  [" + count.Online + "/" + count.All + "]";
                    dr["ParentFieldName"] = count.Parent;
                    dr["type"] = 1;
                    dataTable.Rows.Add(dr);
                    break;
                }
            }
        }

        /// <summary>
        /// 加载组织信息，并设置组织信息数量  用户在线比/用户总数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="org"></param>
        private void SetOnlineCount(string key, string org)
        {
            // Starting from division key, adds org's snapshot counts to key's parent and recurses
            // upward until the parent is the root. Example: B (1 online of 2) under A (0 of 1)
            // under the root; SetOnlineCount(B,B) makes A 1/3 and the root 1/2, then
            // SetOnlineCount(A,A) brings the root to 1/3.
            if (htDept.ContainsKey(key))
            {
                UserCount count = htDept[key];
                // The root has an empty Parent and stops here. The live All is checked, and by
                // this point it already includes anything passed up from children, so intermediate
                // divisions still pass.
                if (!string.IsNullOrEmpty(count.Parent) && count.All > 0)
                {
                    UserCount parentCount = htDept[count.Parent];

                    parentCount.Online += htDeptTmp[org].Online;
                    parentCount.All += htDeptTmp[org].All;

                    if (!count.Parent.Equals(company))
                        SetOnlineCount(count.Parent, org);
                }
            }
        }

        #region Event

        private void AfterFocusNodeAgent(object sender, NodeEventArgs e)
        {
            if (FocusEvent == null) return;
            // Root and division rows never set UID, so their DBNull value turns into an empty
            // string here.
            FocusEvent(this, new TreeEventArgs(tlUser.FocusedNode.GetValue("UID").ToString()));
        }

        private void MouseDoubleClickAgent(object sender, MouseEventArgs e)
        {
            // Right-button double clicks are ignored.
            if (MouseDoubleClickEvent == null || (e != null && e.Button == MouseButtons.Right)) return;

            DataRowView obj = tlUser.GetDataRecordByNode(tlUser.FocusedNode) as DataRowView;
            if (obj == null) return;
            // Only terminal rows carry a UID, so double-clicking a root or division node raises
            // nothing.
            if (obj["UID"] == null || string.IsNullOrEmpty(obj["UID"].ToString())) return;

            MouseDoubleClickEvent(this, new TreeEventArgs(obj["UID"].ToString(), obj["DivID"].ToString(), obj["FieldName"].ToString(),
                Convert.ToInt32(obj["OnlineState"])));
        }

        /// <summary>
        ///  具有讲选中的终端存储起来,供前端 卸载和重装等未操作使用
        /// </summary>
        /// <param name="node"></param>
        private void CheckRecursion(TreeListNode node)
        {
            // Walks the whole subtree: each terminal's current Checked state is recorded and
            // CheckEvent is raised once per terminal; root and division children are descended
            // into.
            foreach (TreeListNode tln in node.Nodes)
            {
                if (Convert.ToInt32(tln.GetValue("type")) == 3)
                {
                    SetUserTreeCheckUser(tln.Checked, tln.GetValue("KeyFieldName").ToString());

                    TreeEventArgs arg = new TreeEventArgs(tln);
                    if (CheckEvent != null) CheckEvent(this, arg);
                }
                else
                {
                    CheckRecursion(tln);
                }
            }
        }

        private void SetUserTreeCheckUser(bool check, string uid)
        {
            // The add and remove checks keep the list free of duplicates, and unchecking an
            // unknown UID does nothing.
            if (check && !_selectedUids.Contains(uid))
                _selectedUids.Add(uid);
            if (!check && _selectedUids.Contains(uid))
                _selectedUids.Remove(uid);
        }
        /// <summary>
        /// 所有事件
        /// </summary>
        private void AfterCheckNodeAgent(object sender,NodeEventArgs e)
        {
            // Root and division checks fan out to every terminal below them; a terminal check is
            // handled directly; other type values are ignored.
            int type = Convert.ToInt32(e.Node.GetValue("type"));

            switch (type)
            {
                case 1:
                    CheckRecursion(e.Node);
                    break;
                case 2:
                    CheckRecursion(e.Node);
                    break;
                case 3:
                    SetUserTreeCheckUser(e.Node.Checked, e.Node.GetValue("KeyFieldName").ToString());

                    TreeEventArgs arg = new TreeEventArgs(e.Node);
                    if (CheckEvent != null) CheckEvent(this, arg);


                    break;
                default:
                    break;
            }
        }

        #endregion
       
        #region CommonModule

        /// <summary>
        /// 绑定右键所有事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightButton_Click(object sender, MouseEventArgs e)
        {
            // Context menus exist only in plain browsing mode; every picker mode returns here.
            if (bCheck || bOnline || !bAutoUpdate)
                return;
            
           // Menus open only on a right click with no modifier keys while the tree is in its
           // regular state.
           if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && tlUser.State == TreeListState.Regular)
            {
                TreeList t = sender as TreeList;
                // The strip is cleared so only the bar popups appear, placed at the cursor's
                // screen position.
                tlUser.ContextMenuStrip = null;
                Point c = new Point(Cursor.Position.X, Cursor.Position.Y);

                TreeListHitInfo hi = tlUser.CalcHitInfo(e.Location);
                if (hi.HitInfoType == HitInfoType.Cell)
                {
                    // A root cell shows no menu. A division cell focuses the node and shows the
                    // division menu. A terminal cell focuses the node and shows the terminal menu.
                    int type = Convert.ToInt32(hi.Node.GetValue("type"));
                    switch (type)
                    {
                        case 1:
                            break;
                        case 2:
                            if (t != null) t.SetFocusedNode(hi.Node);

                            // The all-F division gets no menu at all.
                            if (tlUser.FocusedNode.GetValue("DivID").ToString().Equals("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF"))
                                break;
                            // For the all-zero division, the subdivision, delete, move and
                            // add-user items are hidden; every other division shows them.
                            if (tlUser.FocusedNode.GetValue("DivID").ToString().Equals("00000000-0000-0000-0000-000000000000"))
                            {

                                bbiSubDiv.Visibility = BarItemVisibility.Never;
                                bbiDivDel.Visibility = BarItemVisibility.Never;
                                bbiDivTo.Visibility = BarItemVisibility.Never;
                                bbiAddUser.Visibility = BarItemVisibility.Never;
                            }

                            else
                            {
                                bbiSubDiv.Visibility = BarItemVisibility.Always;
                                bbiDivDel.Visibility = BarItemVisibility.Always;
                                bbiDivTo.Visibility = BarItemVisibility.Always;
                                bbiAddUser.Visibility = BarItemVisibility.Always;
                            }
                            pmDiv.ShowPopup(c);
                            break;
                        case 3:
                            if (t != null) t.SetFocusedNode(hi.Node);
                            // Passes 0 when the terminal is already locked and 1 otherwise.
                            SetLock(TerminalPool.GetInstance().GetComputer(hi.Node.GetValue("UID").ToString()).IsPCLocked() ? 0 : 1);

                            if (TerminalPool.GetInstance().GetComputer(hi.Node.GetValue("UID").ToString()).IsPCUnAuth())
                            {
                                // 终端未授权，关闭按钮除了开机流量均可见
                                IsShowUserPm(false);
                            }
                            else
                            {
                                IsShowUserPm(true);
                                // For authorized terminals, the shutdown submenu is enabled only
                                // when the row's OnlineState is 1.
                                bbiOffSetting.Enabled = Convert.ToInt32(hi.Node.GetValue("OnlineState")) == 1;
                            }

                            pmUser.ShowPopup(c);
                            break;
                    }
                    // Any cell hit ends here, so the blank-area menu never appears over a node,
                    // even over the root.
                    return;
                }

                // Outside a cell, focus moves to whatever node the hit reports, and the blank-area
                // menu is shown.
                if (t != null) t.SetFocusedNode(hi.Node);
                pmBlank.ShowPopup(c);
            }
        }

        private void GeneralManager()
        {
          
        }

        #endregion
    }
}
