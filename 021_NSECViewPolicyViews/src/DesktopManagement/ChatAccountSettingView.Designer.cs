using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Controls;
using NSEC.View.Policy.CommonControls;
using System.ComponentModel;

namespace NSEC.View.Policy.Views.DesktopManagement
{
	public partial class ChatAccountSettingView : BaseModule
	{
		private IContainer components = null;

		private BackstageViewControl bvcmain;

		private BackstageViewClientControl backstageViewClientControl1;

		private BackstageViewClientControl backstageViewClientControl2;

		private BackstageViewTabItem bvtiNormal;

		private BackstageViewTabItem bvtiQQ;

		private PanelControl pcNormal;

		private PolicyNormalView normalView;

		private LabelControl lcTitle;

		private PanelControl panelControl1;

		private StandaloneBarDockControl standaloneBarDockControl1;

		private BarManager barManager1;

		private Bar bar1;

		private BarButtonItem bbiQQAdd;

		private BarButtonItem bbiQQDel;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private ImageCollection icimg;

		private GridControl gcQQ;

		private GridView gvQQ;

		private GridColumn gcaccounts;

		private GridColumn gcmark;

		private GridColumn gctype;

		private RepositoryItemImageComboBox repositoryItemImageComboBox2;

		private CheckEdit ceQQ;

		private BackstageViewClientControl backstageViewClientControl3;

		private BackstageViewTabItem bvtiWeChat;

		private LabelControl labelControl1;

		private CheckEdit ceWechat;

		private GridControl gcWechat;

		private GridView gvWechat;

		private GridColumn gridColumn1;

		private RepositoryItemImageComboBox repositoryItemImageComboBox1;

		private GridColumn gridColumn2;

		private GridColumn gridColumn3;

		private PanelControl panelControl2;

		private StandaloneBarDockControl standaloneBarDockControl2;

		private Bar bar2;

		private BarButtonItem bbiWechatAdd;

		private BarButtonItem bbiWechatDel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatAccountSettingView));
			this.bvcmain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
			this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.pcNormal = new DevExpress.XtraEditors.PanelControl();
			this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
			this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.ceQQ = new DevExpress.XtraEditors.CheckEdit();
			this.gcQQ = new DevExpress.XtraGrid.GridControl();
			this.gvQQ = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gctype = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.icimg = new DevExpress.Utils.ImageCollection(this.components);
			this.gcaccounts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcmark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.bbiQQAdd = new DevExpress.XtraBars.BarButtonItem();
			this.bbiQQDel = new DevExpress.XtraBars.BarButtonItem();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.bbiWechatAdd = new DevExpress.XtraBars.BarButtonItem();
			this.bbiWechatDel = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.lcTitle = new DevExpress.XtraEditors.LabelControl();
			this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.gcWechat = new DevExpress.XtraGrid.GridControl();
			this.gvWechat = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.ceWechat = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.bvtiQQ = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.bvtiWeChat = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			((System.ComponentModel.ISupportInitialize)(this.bvcmain)).BeginInit();
			this.bvcmain.SuspendLayout();
			this.backstageViewClientControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
			this.pcNormal.SuspendLayout();
			this.backstageViewClientControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceQQ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcQQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvQQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icimg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.backstageViewClientControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcWechat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvWechat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceWechat.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// bvcmain
			// 
			this.bvcmain.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
			this.bvcmain.Controls.Add(this.backstageViewClientControl1);
			this.bvcmain.Controls.Add(this.backstageViewClientControl2);
			this.bvcmain.Controls.Add(this.backstageViewClientControl3);
			resources.ApplyResources(this.bvcmain, "bvcmain");
			this.bvcmain.Items.AddRange(new DevExpress.XtraBars.Ribbon.BackstageViewItemBase[] {
            this.bvtiNormal,
            this.bvtiQQ,
            this.bvtiWeChat});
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
			// backstageViewClientControl2
			// 
			this.backstageViewClientControl2.Controls.Add(this.ceQQ);
			this.backstageViewClientControl2.Controls.Add(this.gcQQ);
			this.backstageViewClientControl2.Controls.Add(this.panelControl1);
			this.backstageViewClientControl2.Controls.Add(this.lcTitle);
			resources.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
			this.backstageViewClientControl2.Name = "backstageViewClientControl2";
			// 
			// ceQQ
			// 
			resources.ApplyResources(this.ceQQ, "ceQQ");
			this.ceQQ.Name = "ceQQ";
			this.ceQQ.Properties.AllowFocused = false;
			this.ceQQ.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ceQQ.Properties.Appearance.Font")));
			this.ceQQ.Properties.Appearance.Options.UseFont = true;
			this.ceQQ.Properties.Caption = resources.GetString("ceQQ.Properties.Caption");
			this.ceQQ.Properties.ValueChecked = "1";
			this.ceQQ.Properties.ValueUnchecked = "0";
			this.ceQQ.CheckedChanged += new System.EventHandler(this.ceQQ_CheckedChanged);
			// 
			// gcQQ
			// 
			this.gcQQ.BackgroundImage = global::NSEC.View.Policy.Properties.Resources.noData;
			resources.ApplyResources(this.gcQQ, "gcQQ");
			this.gcQQ.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gcQQ.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcQQ.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcQQ.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcQQ.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gcQQ.MainView = this.gvQQ;
			this.gcQQ.Name = "gcQQ";
			this.gcQQ.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox2});
			this.gcQQ.ShowOnlyPredefinedDetails = true;
			this.gcQQ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvQQ});
			// 
			// gvQQ
			// 
			this.gvQQ.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gvQQ.Appearance.Empty.BackColor")));
			this.gvQQ.Appearance.Empty.Options.UseBackColor = true;
			this.gvQQ.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvQQ.Appearance.EvenRow.BackColor")));
			this.gvQQ.Appearance.EvenRow.Options.UseBackColor = true;
			this.gvQQ.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("gvQQ.Appearance.GroupRow.Font")));
			this.gvQQ.Appearance.GroupRow.Options.UseFont = true;
			this.gvQQ.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvQQ.Appearance.HeaderPanel.Font")));
			this.gvQQ.Appearance.HeaderPanel.Options.UseFont = true;
			this.gvQQ.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gvQQ.Appearance.HorzLine.BackColor")));
			this.gvQQ.Appearance.HorzLine.Options.UseBackColor = true;
			this.gvQQ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gctype,
            this.gcaccounts,
            this.gcmark});
			this.gvQQ.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gvQQ.GridControl = this.gcQQ;
			this.gvQQ.Name = "gvQQ";
			this.gvQQ.OptionsBehavior.Editable = false;
			this.gvQQ.OptionsCustomization.AllowColumnMoving = false;
			this.gvQQ.OptionsCustomization.AllowFilter = false;
			this.gvQQ.OptionsCustomization.AllowGroup = false;
			this.gvQQ.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvQQ.OptionsView.EnableAppearanceEvenRow = true;
			this.gvQQ.OptionsView.ShowGroupPanel = false;
			this.gvQQ.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvQQ.OptionsView.ShowIndicator = false;
			this.gvQQ.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvQQ.RowHeight = 25;
			this.gvQQ.DoubleClick += new System.EventHandler(this.gvAccount_DoubleClick);
			this.gvQQ.RowCountChanged += new System.EventHandler(this.gvQQ_RowCountChanged);
			// 
			// gctype
			// 
			resources.ApplyResources(this.gctype, "gctype");
			this.gctype.ColumnEdit = this.repositoryItemImageComboBox2;
			this.gctype.FieldName = "accountType";
			this.gctype.MaxWidth = 22;
			this.gctype.Name = "gctype";
			// 
			// repositoryItemImageComboBox2
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
			this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))))});
			this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items"), resources.GetString("repositoryItemImageComboBox2.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items3"), resources.GetString("repositoryItemImageComboBox2.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items5"))))});
			this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
			this.repositoryItemImageComboBox2.SmallImages = this.icimg;
			// 
			// icimg
			// 
			this.icimg.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icimg.ImageStream")));
			this.icimg.Images.SetKeyName(0, "QQ@16px.png");
			this.icimg.Images.SetKeyName(1, "WeChat@16px.png");
			// 
			// gcaccounts
			// 
			resources.ApplyResources(this.gcaccounts, "gcaccounts");
			this.gcaccounts.FieldName = "account";
			this.gcaccounts.MaxWidth = 88;
			this.gcaccounts.MinWidth = 88;
			this.gcaccounts.Name = "gcaccounts";
			this.gcaccounts.OptionsColumn.AllowFocus = false;
			this.gcaccounts.OptionsColumn.AllowShowHide = false;
			// 
			// gcmark
			// 
			resources.ApplyResources(this.gcmark, "gcmark");
			this.gcmark.FieldName = "mark";
			this.gcmark.Name = "gcmark";
			this.gcmark.OptionsColumn.AllowFocus = false;
			this.gcmark.OptionsColumn.AllowShowHide = false;
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.standaloneBarDockControl1);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.CausesValidation = false;
			resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
			this.standaloneBarDockControl1.Manager = this.barManager1;
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			// 
			// barManager1
			// 
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiQQAdd,
            this.bbiQQDel,
            this.bbiWechatAdd,
            this.bbiWechatDel});
			this.barManager1.MaxItemId = 4;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar1.FloatLocation = new System.Drawing.Point(524, 261);
			this.bar1.FloatSize = new System.Drawing.Size(46, 29);
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiQQAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiQQDel)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
			resources.ApplyResources(this.bar1, "bar1");
			// 
			// bbiQQAdd
			// 
			resources.ApplyResources(this.bbiQQAdd, "bbiQQAdd");
			this.bbiQQAdd.Id = 0;
			this.bbiQQAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiQQAdd.ImageOptions.Image")));
			this.bbiQQAdd.Name = "bbiQQAdd";
			this.bbiQQAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiQQAdd_ItemClick);
			// 
			// bbiQQDel
			// 
			resources.ApplyResources(this.bbiQQDel, "bbiQQDel");
			this.bbiQQDel.Id = 1;
			this.bbiQQDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiQQDel.ImageOptions.Image")));
			this.bbiQQDel.Name = "bbiQQDel";
			this.bbiQQDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiQQDel_ItemClick);
			// 
			// bar2
			// 
			this.bar2.BarName = "Custom 2";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWechatAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWechatDel)});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
			resources.ApplyResources(this.bar2, "bar2");
			// 
			// bbiWechatAdd
			// 
			resources.ApplyResources(this.bbiWechatAdd, "bbiWechatAdd");
			this.bbiWechatAdd.Id = 2;
			this.bbiWechatAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWechatAdd.ImageOptions.Image")));
			this.bbiWechatAdd.Name = "bbiWechatAdd";
			this.bbiWechatAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiWechatAdd_ItemClick);
			// 
			// bbiWechatDel
			// 
			resources.ApplyResources(this.bbiWechatDel, "bbiWechatDel");
			this.bbiWechatDel.Id = 3;
			this.bbiWechatDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWechatDel.ImageOptions.Image")));
			this.bbiWechatDel.Name = "bbiWechatDel";
			this.bbiWechatDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiWechatDel_ItemClick);
			// 
			// standaloneBarDockControl2
			// 
			this.standaloneBarDockControl2.CausesValidation = false;
			resources.ApplyResources(this.standaloneBarDockControl2, "standaloneBarDockControl2");
			this.standaloneBarDockControl2.Manager = this.barManager1;
			this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Manager = this.barManager1;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Manager = this.barManager1;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Manager = this.barManager1;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Manager = this.barManager1;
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
			// backstageViewClientControl3
			// 
			this.backstageViewClientControl3.Controls.Add(this.gcWechat);
			this.backstageViewClientControl3.Controls.Add(this.panelControl2);
			this.backstageViewClientControl3.Controls.Add(this.ceWechat);
			this.backstageViewClientControl3.Controls.Add(this.labelControl1);
			resources.ApplyResources(this.backstageViewClientControl3, "backstageViewClientControl3");
			this.backstageViewClientControl3.Name = "backstageViewClientControl3";
			// 
			// gcWechat
			// 
			this.gcWechat.BackgroundImage = global::NSEC.View.Policy.Properties.Resources.noData;
			resources.ApplyResources(this.gcWechat, "gcWechat");
			this.gcWechat.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gcWechat.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcWechat.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcWechat.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcWechat.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gcWechat.MainView = this.gvWechat;
			this.gcWechat.Name = "gcWechat";
			this.gcWechat.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
			this.gcWechat.ShowOnlyPredefinedDetails = true;
			this.gcWechat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWechat});
			// 
			// gvWechat
			// 
			this.gvWechat.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWechat.Appearance.Empty.BackColor")));
			this.gvWechat.Appearance.Empty.Options.UseBackColor = true;
			this.gvWechat.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWechat.Appearance.EvenRow.BackColor")));
			this.gvWechat.Appearance.EvenRow.Options.UseBackColor = true;
			this.gvWechat.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("gvWechat.Appearance.GroupRow.Font")));
			this.gvWechat.Appearance.GroupRow.Options.UseFont = true;
			this.gvWechat.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvWechat.Appearance.HeaderPanel.Font")));
			this.gvWechat.Appearance.HeaderPanel.Options.UseFont = true;
			this.gvWechat.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWechat.Appearance.HorzLine.BackColor")));
			this.gvWechat.Appearance.HorzLine.Options.UseBackColor = true;
			this.gvWechat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
			this.gvWechat.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gvWechat.GridControl = this.gcWechat;
			this.gvWechat.Name = "gvWechat";
			this.gvWechat.OptionsBehavior.Editable = false;
			this.gvWechat.OptionsCustomization.AllowColumnMoving = false;
			this.gvWechat.OptionsCustomization.AllowFilter = false;
			this.gvWechat.OptionsCustomization.AllowGroup = false;
			this.gvWechat.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvWechat.OptionsView.EnableAppearanceEvenRow = true;
			this.gvWechat.OptionsView.ShowGroupPanel = false;
			this.gvWechat.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvWechat.OptionsView.ShowIndicator = false;
			this.gvWechat.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvWechat.RowHeight = 25;
			this.gvWechat.DoubleClick += new System.EventHandler(this.gvWechat_DoubleClick);
			this.gvWechat.RowCountChanged += new System.EventHandler(this.gvWechat_RowCountChanged);
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.ColumnEdit = this.repositoryItemImageComboBox1;
			this.gridColumn1.FieldName = "accountType";
			this.gridColumn1.MaxWidth = 22;
			this.gridColumn1.Name = "gridColumn1";
			// 
			// repositoryItemImageComboBox1
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
			this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetString("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetString("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5"))))});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			this.repositoryItemImageComboBox1.SmallImages = this.icimg;
			// 
			// gridColumn2
			// 
			resources.ApplyResources(this.gridColumn2, "gridColumn2");
			this.gridColumn2.FieldName = "account";
			this.gridColumn2.MaxWidth = 88;
			this.gridColumn2.MinWidth = 88;
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.AllowShowHide = false;
			// 
			// gridColumn3
			// 
			resources.ApplyResources(this.gridColumn3, "gridColumn3");
			this.gridColumn3.FieldName = "mark";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.OptionsColumn.AllowShowHide = false;
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.standaloneBarDockControl2);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// ceWechat
			// 
			resources.ApplyResources(this.ceWechat, "ceWechat");
			this.ceWechat.Name = "ceWechat";
			this.ceWechat.Properties.AllowFocused = false;
			this.ceWechat.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ceWechat.Properties.Appearance.Font")));
			this.ceWechat.Properties.Appearance.Options.UseFont = true;
			this.ceWechat.Properties.Caption = resources.GetString("ceWechat.Properties.Caption");
			this.ceWechat.Properties.ValueChecked = "1";
			this.ceWechat.Properties.ValueUnchecked = "0";
			this.ceWechat.CheckedChanged += new System.EventHandler(this.ceWechat_CheckedChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// bvtiNormal
			// 
			this.bvtiNormal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.Appearance.Font")));
			this.bvtiNormal.Appearance.Options.UseFont = true;
			this.bvtiNormal.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.AppearanceDisabled.Font")));
			this.bvtiNormal.AppearanceDisabled.Options.UseFont = true;
			this.bvtiNormal.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.AppearanceHover.Font")));
			this.bvtiNormal.AppearanceHover.Options.UseFont = true;
			this.bvtiNormal.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiNormal.AppearanceSelected.Font")));
			this.bvtiNormal.AppearanceSelected.Options.UseFont = true;
			resources.ApplyResources(this.bvtiNormal, "bvtiNormal");
			this.bvtiNormal.ContentControl = this.backstageViewClientControl1;
			this.bvtiNormal.Name = "bvtiNormal";
			this.bvtiNormal.Selected = true;
			// 
			// bvtiQQ
			// 
			this.bvtiQQ.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiQQ.Appearance.Font")));
			this.bvtiQQ.Appearance.Options.UseFont = true;
			this.bvtiQQ.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiQQ.AppearanceDisabled.Font")));
			this.bvtiQQ.AppearanceDisabled.Options.UseFont = true;
			this.bvtiQQ.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiQQ.AppearanceHover.Font")));
			this.bvtiQQ.AppearanceHover.Options.UseFont = true;
			this.bvtiQQ.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiQQ.AppearanceSelected.Font")));
			this.bvtiQQ.AppearanceSelected.Options.UseFont = true;
			resources.ApplyResources(this.bvtiQQ, "bvtiQQ");
			this.bvtiQQ.ContentControl = this.backstageViewClientControl2;
			this.bvtiQQ.Name = "bvtiQQ";
			// 
			// bvtiWeChat
			// 
			this.bvtiWeChat.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWeChat.Appearance.Font")));
			this.bvtiWeChat.Appearance.Options.UseFont = true;
			this.bvtiWeChat.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWeChat.AppearanceDisabled.Font")));
			this.bvtiWeChat.AppearanceDisabled.Options.UseFont = true;
			this.bvtiWeChat.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWeChat.AppearanceHover.Font")));
			this.bvtiWeChat.AppearanceHover.Options.UseFont = true;
			this.bvtiWeChat.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiWeChat.AppearanceSelected.Font")));
			this.bvtiWeChat.AppearanceSelected.Options.UseFont = true;
			resources.ApplyResources(this.bvtiWeChat, "bvtiWeChat");
			this.bvtiWeChat.ContentControl = this.backstageViewClientControl3;
			this.bvtiWeChat.Name = "bvtiWeChat";
			// 
			// ChatAccountSettingView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.bvcmain);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ChatAccountSettingView";
			((System.ComponentModel.ISupportInitialize)(this.bvcmain)).EndInit();
			this.bvcmain.ResumeLayout(false);
			this.backstageViewClientControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
			this.pcNormal.ResumeLayout(false);
			this.backstageViewClientControl2.ResumeLayout(false);
			this.backstageViewClientControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceQQ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcQQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvQQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icimg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.backstageViewClientControl3.ResumeLayout(false);
			this.backstageViewClientControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcWechat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvWechat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ceWechat.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
