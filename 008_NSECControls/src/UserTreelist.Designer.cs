using System.Collections.Generic;
using System.Data;
using DevExpress.XtraBars;

// The designer part and the events of UserTreelist, absent from the first commit: written from the
// fields and handlers UserTreelist.cs and UserTreelist.2.cs declare and use.
namespace NSEC.Controls
{
    public delegate void UpdateGridHandler(DataTable collection);

    public partial class UserTreelist
    {
        /// <summary>A terminal node got the focus (its UID).</summary>
        public event System.EventHandler<TreeEventArgs> FocusEvent;
        /// <summary>A terminal row was double-clicked.</summary>
        public event System.EventHandler<TreeEventArgs> MouseDoubleClickEvent;
        /// <summary>A terminal's check box changed (once per terminal).</summary>
        public event System.EventHandler<TreeEventArgs> CheckEvent;
        public event System.EventHandler<TreeEventArgs> SendMessageEvent;
        public event System.EventHandler<TreeEventArgs> DistributionEvent;
        public event System.EventHandler<TreeEventArgs> AuthEvent;
        public event System.EventHandler<TreeEventArgs> UserMoveOrgEvent;
        public event System.EventHandler<TreeEventArgs> DeleteUserEvent;
        public event System.EventHandler<TreeEventArgs> DeleteAllUnauthorizedEvent;
        public delegate void DeptEventHandler(Dictionary<string, UserCount> htDept, TreeEventArgs e);
        public event DeptEventHandler UserInfoMoveEvent;
        public event DeptEventHandler OrgChangeEvent;
        /// <summary>Lock (state 1) or unlock (0) a terminal's keyboard and mouse; true when done.</summary>
        public delegate bool LockEventHandler(object sender, TreeEventArgs e);
        public event LockEventHandler LockEvent;
        /// <summary>Raised after the nodes were rebuilt from the data.</summary>
        public event System.EventHandler NodeExpandEvent;
        /// <summary>"1" shows device names, "0" terminal names.</summary>
        public delegate void DeviceNameEventHandler(string setType);
        public event DeviceNameEventHandler DeviceNameEvent;
        public delegate void MenuEventHandler();
        public event MenuEventHandler SeniorEvent;
        public event MenuEventHandler LicenseEvent;
        public event MenuEventHandler BatchModifyEvent;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Stop();
                timer.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlUser = new DevExpress.XtraTreeList.TreeList();
            this.tlc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tsOnline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tsIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tsName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riicbImg = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ilUserTree = new DevExpress.Utils.SvgImageCollection(this.components);
            this.bmRightButton = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.pmUser = new PopupMenu(this.components);
            this.pmDiv = new PopupMenu(this.components);
            this.pmBlank = new PopupMenu(this.components);
            this.bbiUserInfo = new BarButtonItem();
            this.bbiDiv = new BarButtonItem();
            this.bbiOnline = new BarButtonItem();
            this.bbiRefresh = new BarButtonItem();
            this.bbiDivAdd = new BarButtonItem();
            this.bsiUserMove = new BarSubItem();
            this.bbiDivDel = new BarButtonItem();
            this.bbiDeleteTerminal = new BarButtonItem();
            this.bbiOffSetting = new BarSubItem();
            this.bbiSleep = new BarButtonItem();
            this.bbiOff = new BarButtonItem();
            this.bbiRestart = new BarButtonItem();
            this.bbiIp = new BarButtonItem();
            this.bbiSendMsg = new BarButtonItem();
            this.bbiLock = new BarButtonItem();
            this.bbiSeniorList = new BarButtonItem();
            this.bbiModifyUsers = new BarButtonItem();
            this.bbiLicense = new BarButtonItem();
            this.bbiSubDiv = new BarButtonItem();
            this.bbiUserTo = new BarButtonItem();
            this.bbiDivTo = new BarButtonItem();
            this.bbiAddUser = new BarButtonItem();
            this.bbiDeleteAll = new BarButtonItem();
            this.bsiSorting = new BarSubItem();
            this.bbiSortbyname = new BarButtonItem();
            this.bbiSortbyIP = new BarButtonItem();
            this.bbiDistribution = new BarButtonItem();
            this.bbiTerminalAuth = new BarButtonItem();
            this.bbiDelete = new BarButtonItem();
            this.bbiComputerName = new BarButtonItem();
            this.pcMain = new DevExpress.XtraEditors.PanelControl();
            this.pcTop = new DevExpress.XtraEditors.PanelControl();
            this.pcSearch = new DevExpress.XtraEditors.PictureEdit();
            this.EditSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.peClear = new DevExpress.XtraEditors.PictureEdit();
            this.peSelect = new DevExpress.XtraEditors.PictureEdit();
            this.pcDock = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gcUsers = new NSEC.Common.Controls.Views.SelfGridControl();
            this.gvUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tlUser)).BeginInit();
            this.pcMain.SuspendLayout();
            this.pcTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlUser: bound to the DataTable of UserTreelist.cs; the node values follow its columns
            // 
            this.tlc.Caption = "名称";
            this.tlc.FieldName = "FieldName";
            this.tlc.Name = "tlc";
            this.tlc.OptionsColumn.AllowEdit = true;
            this.tlc.OptionsColumn.AllowFocus = false;
            this.tlc.Visible = true;
            this.tlc.VisibleIndex = 0;
            this.tlcIP.Caption = "名称(IP)";
            this.tlcIP.FieldName = "FieldIP";
            this.tlcIP.Name = "tlcIP";
            this.tlcIP.OptionsColumn.AllowFocus = false;
            this.tlcIP.Visible = false;
            this.tsOnline.FieldName = "OnlineState";
            this.tsOnline.Name = "tsOnline";
            this.tsOnline.Visible = false;
            this.tsIP.FieldName = "IP";
            this.tsIP.Name = "tsIP";
            this.tsIP.Visible = false;
            this.tsName.FieldName = "OrderName";
            this.tsName.Name = "tsName";
            this.tsName.Visible = false;
            this.tlUser.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlc, this.tlcIP, this.tsOnline, this.tsIP, this.tsName});
            this.tlUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlUser.KeyFieldName = "KeyFieldName";
            this.tlUser.ParentFieldName = "ParentFieldName";
            this.tlUser.ImageIndexFieldName = "ImageIndexFieldName";
            this.tlUser.Name = "tlUser";
            this.tlUser.OptionsBehavior.Editable = false;
            this.tlUser.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlUser.OptionsView.ShowColumns = false;
            this.tlUser.OptionsView.ShowHorzLines = false;
            this.tlUser.OptionsView.ShowVertLines = false;
            this.tlUser.OptionsView.ShowIndicator = false;
            this.tlUser.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.tlUser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlUser.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemImageComboBox1 });
            this.tlUser.SelectImageList = this.ilUserTree;
            this.tlUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tlUser.NodesReloaded += new System.EventHandler(this.tlUser_NodesReloaded);
            this.tlUser.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.AfterFocusNodeAgent);
            this.tlUser.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClickAgent);
            this.tlUser.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.AfterCheckNodeAgent);
            this.tlUser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RightButton_Click);
            this.tlUser.HiddenEditor += new System.EventHandler(this.tlUser_HiddenEditor);
            this.tlUser.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlUser_DragDrop);
            this.tlUser.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.AfterExpandAgent);
            this.tlUser.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.AfterCollapseAgent);
            // 
            // bmRightButton: the three context menus (terminal, department, blank area)
            // 
            this.bmRightButton.DockControls.Add(this.barDockControlTop);
            this.bmRightButton.DockControls.Add(this.barDockControlBottom);
            this.bmRightButton.DockControls.Add(this.barDockControlLeft);
            this.bmRightButton.DockControls.Add(this.barDockControlRight);
            this.bmRightButton.Form = this;
            this.bmRightButton.Items.AddRange(new BarItem[] {
            this.bbiUserInfo, this.bbiDiv, this.bbiOnline, this.bbiRefresh, this.bbiDivAdd, this.bsiUserMove, this.bbiDivDel,
            this.bbiDeleteTerminal, this.bbiOffSetting, this.bbiSleep, this.bbiOff, this.bbiRestart, this.bbiIp, this.bbiSendMsg,
            this.bbiLock, this.bbiSeniorList, this.bbiModifyUsers, this.bbiLicense, this.bbiSubDiv, this.bbiUserTo, this.bbiDivTo,
            this.bbiAddUser, this.bbiDeleteAll, this.bsiSorting, this.bbiSortbyname, this.bbiSortbyIP, this.bbiDistribution,
            this.bbiTerminalAuth, this.bbiDelete, this.bbiComputerName});
            this.bmRightButton.MaxItemId = 30;
            SetItem(this.bbiUserInfo, "终端名称设置", this.bbiUserInfo_ItemClick);
            SetItem(this.bbiDiv, "部门名称设置", this.bbiDiv_ItemClick);
            SetItem(this.bbiOnline, "只显示在线终端", this.bbiOnline_ItemClick);
            this.bbiOnline.ButtonStyle = BarButtonStyle.Check;
            SetItem(this.bbiRefresh, "刷新", this.bbiRefresh_ItemClick);
            SetItem(this.bbiDivAdd, "新建部门", this.bbiDivAdd_ItemClick);
            this.bsiUserMove.Caption = "移动到";
            this.bsiUserMove.ItemClick += new ItemClickEventHandler(this.bsiUserMove_ItemClick);
            SetItem(this.bbiDivDel, "删除部门", this.bbiDivDel_ItemClick);
            SetItem(this.bbiDeleteTerminal, "删除终端", this.bbiDeleteTerminal_ItemClick);
            this.bbiOffSetting.Caption = "电源管理";
            SetItem(this.bbiSleep, "休眠", this.bbiSleep_ItemClick);
            SetItem(this.bbiOff, "关机", this.bbiOff_ItemClick);
            SetItem(this.bbiRestart, "重启", this.bbiRestart_ItemClick);
            this.bbiOffSetting.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbiSleep), new LinkPersistInfo(this.bbiOff), new LinkPersistInfo(this.bbiRestart)});
            SetItem(this.bbiIp, "显示IP", this.bbiIp_ItemClick);
            this.bbiIp.ButtonStyle = BarButtonStyle.Check;
            SetItem(this.bbiSendMsg, "发送消息", this.bbiSendMsg_ItemClick);
            SetItem(this.bbiLock, "锁定键盘鼠标", this.bbiLock_ItemClick);
            SetItem(this.bbiSeniorList, "授权列表", this.bbiSeniorList_ItemClick);
            SetItem(this.bbiModifyUsers, "批量修改", this.bbiModifyUsers_ItemClick);
            SetItem(this.bbiLicense, "授权管理", this.bbiLicense_ItemClick);
            SetItem(this.bbiSubDiv, "新建子部门", this.bbiSubDiv_ItemClick);
            SetItem(this.bbiUserTo, "移动到部门", this.bbiUserTo_ItemClick);
            SetItem(this.bbiDivTo, "移动部门", this.bbiDivTo_ItemClick);
            SetItem(this.bbiAddUser, "添加终端", this.bbiAddUser_ItemClick);
            SetItem(this.bbiDeleteAll, "删除所有未授权终端", this.bbiDeleteAll_ItemClick);
            this.bsiSorting.Caption = "排序";
            this.bbiSortbyname.Caption = "按名称";
            this.bbiSortbyname.ButtonStyle = BarButtonStyle.Check;
            this.bbiSortbyname.GroupIndex = 1;
            this.bbiSortbyname.DownChanged += new ItemClickEventHandler(this.bbiSortbyname_DownChanged);
            this.bbiSortbyIP.Caption = "按IP";
            this.bbiSortbyIP.ButtonStyle = BarButtonStyle.Check;
            this.bbiSortbyIP.GroupIndex = 1;
            this.bbiSortbyIP.DownChanged += new ItemClickEventHandler(this.bbiSortbyIP_DownChanged);
            this.bsiSorting.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbiSortbyname), new LinkPersistInfo(this.bbiSortbyIP)});
            SetItem(this.bbiDistribution, "区域断网", this.bbiDistribution_ItemClick);
            SetItem(this.bbiTerminalAuth, "终端授权", this.bbiTerminalAuth_ItemClick);
            SetItem(this.bbiDelete, "删除", this.bbiDelete_ItemClick);
            SetItem(this.bbiComputerName, "显示计算机名", this.bbiComputerName_ItemClick);
            this.bbiComputerName.ButtonStyle = BarButtonStyle.Check;
            this.pmUser.Manager = this.bmRightButton;
            this.pmUser.Name = "pmUser";
            this.pmUser.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbiUserInfo), new LinkPersistInfo(this.bbiUserTo), new LinkPersistInfo(this.bbiTerminalAuth),
            new LinkPersistInfo(this.bbiSendMsg, true), new LinkPersistInfo(this.bbiLock), new LinkPersistInfo(this.bbiOffSetting),
            new LinkPersistInfo(this.bbiDistribution), new LinkPersistInfo(this.bbiDelete, true)});
            this.pmDiv.Manager = this.bmRightButton;
            this.pmDiv.Name = "pmDiv";
            this.pmDiv.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbiDiv), new LinkPersistInfo(this.bbiSubDiv), new LinkPersistInfo(this.bbiAddUser),
            new LinkPersistInfo(this.bbiDivTo), new LinkPersistInfo(this.bbiDivDel, true)});
            this.pmBlank.Manager = this.bmRightButton;
            this.pmBlank.Name = "pmBlank";
            this.pmBlank.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbiRefresh), new LinkPersistInfo(this.bbiOnline), new LinkPersistInfo(this.bbiIp),
            new LinkPersistInfo(this.bbiComputerName), new LinkPersistInfo(this.bsiSorting), new LinkPersistInfo(this.bbiDivAdd, true),
            new LinkPersistInfo(this.bbiSeniorList), new LinkPersistInfo(this.bbiLicense), new LinkPersistInfo(this.bbiModifyUsers),
            new LinkPersistInfo(this.bbiDeleteAll, true)});
            // 
            // pcTop: the search strip, shown in check-box mode
            // 
            this.pcSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcSearch.Size = new System.Drawing.Size(24, 27);
            this.peClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.peClear.Size = new System.Drawing.Size(20, 27);
            this.peSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.peSelect.Size = new System.Drawing.Size(20, 27);
            this.EditSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditSearch.Properties.NullValuePrompt = "搜索";
            this.pcTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcTop.Controls.Add(this.EditSearch);
            this.pcTop.Controls.Add(this.peSelect);
            this.pcTop.Controls.Add(this.peClear);
            this.pcTop.Controls.Add(this.pcSearch);
            this.pcTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcTop.Size = new System.Drawing.Size(250, 27);
            this.pcTop.Visible = false;
            this.pcDock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDock.Size = new System.Drawing.Size(250, 8);
            this.pcDock.Visible = false;
            // 
            // gcUsers: the terminals of the tree as a flat list (type 3 rows)
            // 
            this.gcIcon.FieldName = "ImageIndexFieldName";
            this.gcIcon.Name = "gcIcon";
            this.gcIcon.ColumnEdit = this.riicbImg;
            this.gcIcon.Visible = true;
            this.gcIcon.VisibleIndex = 0;
            this.gcUName.Caption = "名称";
            this.gcUName.FieldName = "FieldName";
            this.gcUName.Name = "gcUName";
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gridColumn1.Caption = "IP";
            this.gridColumn1.FieldName = "IP";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gvUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gcIcon, this.gcUName, this.gridColumn1 });
            this.gvUsers.GridControl = this.gcUsers;
            this.gvUsers.OptionsBehavior.Editable = false;
            this.gvUsers.OptionsView.ShowGroupPanel = false;
            this.gvUsers.OptionsView.ShowIndicator = false;
            this.gcUsers.MainView = this.gvUsers;
            this.gcUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvUsers });
            this.gcUsers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcUsers.Size = new System.Drawing.Size(250, 120);
            this.gcUsers.Visible = false;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Size = new System.Drawing.Size(250, 1);
            // 
            // pcMain
            // 
            this.pcMain.Controls.Add(this.tlUser);
            this.pcMain.Controls.Add(this.splitter1);
            this.pcMain.Controls.Add(this.gcUsers);
            this.pcMain.Controls.Add(this.pcDock);
            this.pcMain.Controls.Add(this.pcTop);
            this.pcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcMain.Name = "pcMain";
            // 
            // UserTreelist
            // 
            this.Controls.Add(this.pcMain);
            this.Name = "UserTreelist";
            this.Size = new System.Drawing.Size(250, 500);
            ((System.ComponentModel.ISupportInitialize)(this.tlUser)).EndInit();
            this.pcTop.ResumeLayout(false);
            this.pcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void SetItem(BarButtonItem item, string caption, ItemClickEventHandler click)
        {
            item.Caption = caption;
            item.ItemClick += click;
        }
    }
}
