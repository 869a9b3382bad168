using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using NSEC.Core.Models.NetManagement;
using NSEC.MP.Common;
using NSEC.View.Policy.CommonControls;

namespace NSEC.View.Policy.Views.NetManagement
{
    partial class WebBanView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBanView));
            this.bvcmain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcCustom = new DevExpress.XtraEditors.PanelControl();
            this.sbdc3 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bmRight = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiWebAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWebDel = new DevExpress.XtraBars.BarButtonItem();
            this.sbdcBar1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiTimeAdd = new DevExpress.XtraBars.BarButtonItem();
            this.sbdc2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bbiTimeDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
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
            this.lbCaption = new DevExpress.XtraEditors.LabelControl();
            this.rgblackorwhite = new DevExpress.XtraEditors.RadioGroup();
            this.ceWebState = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcWebShow = new DevExpress.XtraGrid.GridControl();
            this.gvWebShow = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gckeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFlg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pcWeblist = new DevExpress.XtraEditors.PanelControl();
            this.tlWebBan = new DevExpress.XtraTreeList.TreeList();
            this.tlcWebCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcKeyWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.meKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.lcDes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ceKeywordState = new DevExpress.XtraEditors.CheckEdit();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiSelfNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiSetting = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiKeyword = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.bvcmain)).BeginInit();
            this.bvcmain.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.backstageViewClientControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcCustom)).BeginInit();
            this.pcCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTime.Properties)).BeginInit();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgblackorwhite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWebState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcWeblist)).BeginInit();
            this.pcWeblist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlWebBan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.backstageViewClientControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meKeywords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceKeywordState.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bvcmain
            // 
            this.bvcmain.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvcmain.Appearance.Font")));
            this.bvcmain.Appearance.Options.UseFont = true;
            this.bvcmain.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.bvcmain.Controls.Add(this.backstageViewClientControl1);
            this.bvcmain.Controls.Add(this.backstageViewClientControl3);
            this.bvcmain.Controls.Add(this.backstageViewClientControl2);
            this.bvcmain.Controls.Add(this.backstageViewClientControl4);
            resources.ApplyResources(this.bvcmain, "bvcmain");
            this.bvcmain.Items.Add(this.bvtiNormal);
            this.bvcmain.Items.Add(this.bvtiSelfNormal);
            this.bvcmain.Items.Add(this.bvtiSetting);
            this.bvcmain.Items.Add(this.bvtiKeyword);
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
            this.pcCustom.Controls.Add(this.sbdc3);
            this.pcCustom.Controls.Add(this.sbdc2);
            this.pcCustom.Controls.Add(this.gcTime);
            this.pcCustom.Controls.Add(this.lbcNote);
            this.pcCustom.Controls.Add(this.teFrom);
            this.pcCustom.Controls.Add(this.labelControl1);
            this.pcCustom.Controls.Add(this.teTo);
            resources.ApplyResources(this.pcCustom, "pcCustom");
            this.pcCustom.Name = "pcCustom";
            // 
            // sbdc3
            // 
            this.sbdc3.CausesValidation = false;
            resources.ApplyResources(this.sbdc3, "sbdc3");
            this.sbdc3.Manager = this.bmRight;
            this.sbdc3.Name = "sbdc3";
            // 
            // bmRight
            // 
            this.bmRight.AllowShowToolbarsPopup = false;
            this.bmRight.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.bmRight.DockControls.Add(this.barDockControlTop);
            this.bmRight.DockControls.Add(this.barDockControlBottom);
            this.bmRight.DockControls.Add(this.barDockControlLeft);
            this.bmRight.DockControls.Add(this.barDockControlRight);
            this.bmRight.DockControls.Add(this.sbdcBar1);
            this.bmRight.DockControls.Add(this.sbdc2);
            this.bmRight.DockControls.Add(this.sbdc3);
            this.bmRight.Form = this;
            this.bmRight.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiWebAdd,
            this.bbiWebDel,
            this.bbiTimeAdd,
            this.bbiTimeDel});
            this.bmRight.MaxItemId = 7;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWebAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWebDel)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.StandaloneBarDockControl = this.sbdcBar1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bbiWebAdd
            // 
            resources.ApplyResources(this.bbiWebAdd, "bbiWebAdd");
            this.bbiWebAdd.Id = 1;
            this.bbiWebAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWebAdd.ImageOptions.Image")));
            this.bbiWebAdd.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiWebAdd.ImageOptions.LargeImage")));
            this.bbiWebAdd.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebAdd.ItemAppearance.Disabled.Font")));
            this.bbiWebAdd.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiWebAdd.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebAdd.ItemAppearance.Hovered.Font")));
            this.bbiWebAdd.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiWebAdd.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebAdd.ItemAppearance.Normal.Font")));
            this.bbiWebAdd.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiWebAdd.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebAdd.ItemAppearance.Pressed.Font")));
            this.bbiWebAdd.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiWebAdd.Name = "bbiWebAdd";
            this.bbiWebAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAdd_ItemClick);
            // 
            // bbiWebDel
            // 
            resources.ApplyResources(this.bbiWebDel, "bbiWebDel");
            this.bbiWebDel.Id = 3;
            this.bbiWebDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWebDel.ImageOptions.Image")));
            this.bbiWebDel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiWebDel.ImageOptions.LargeImage")));
            this.bbiWebDel.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebDel.ItemAppearance.Disabled.Font")));
            this.bbiWebDel.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiWebDel.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebDel.ItemAppearance.Hovered.Font")));
            this.bbiWebDel.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiWebDel.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebDel.ItemAppearance.Normal.Font")));
            this.bbiWebDel.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiWebDel.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiWebDel.ItemAppearance.Pressed.Font")));
            this.bbiWebDel.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiWebDel.Name = "bbiWebDel";
            this.bbiWebDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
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
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTimeAdd)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.sbdc2;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bbiTimeAdd
            // 
            this.bbiTimeAdd.Enabled = false;
            this.bbiTimeAdd.Id = 5;
            this.bbiTimeAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiTimeAdd.ImageOptions.Image")));
            this.bbiTimeAdd.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiTimeAdd.ImageOptions.LargeImage")));
            this.bbiTimeAdd.Name = "bbiTimeAdd";
            this.bbiTimeAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTimeAdd_ItemClick);
            // 
            // sbdc2
            // 
            this.sbdc2.CausesValidation = false;
            resources.ApplyResources(this.sbdc2, "sbdc2");
            this.sbdc2.Manager = this.bmRight;
            this.sbdc2.Name = "sbdc2";
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 3";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTimeDel)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.StandaloneBarDockControl = this.sbdc3;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // bbiTimeDel
            // 
            this.bbiTimeDel.Enabled = false;
            this.bbiTimeDel.Id = 6;
            this.bbiTimeDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiTimeDel.ImageOptions.Image")));
            this.bbiTimeDel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiTimeDel.ImageOptions.LargeImage")));
            this.bbiTimeDel.Name = "bbiTimeDel";
            this.bbiTimeDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTimeDel_ItemClick);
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
            this.teFrom.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss:ffff";
            this.teFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teFrom.Properties.Mask.EditMask = resources.GetString("teFrom.Properties.Mask.EditMask");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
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
            this.backstageViewClientControl2.Controls.Add(this.lbCaption);
            this.backstageViewClientControl2.Controls.Add(this.rgblackorwhite);
            this.backstageViewClientControl2.Controls.Add(this.ceWebState);
            this.backstageViewClientControl2.Controls.Add(this.panelControl1);
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            resources.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            // 
            // lbCaption
            // 
            this.lbCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbCaption.Appearance.Font")));
            this.lbCaption.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbCaption, "lbCaption");
            this.lbCaption.Name = "lbCaption";
            // 
            // rgblackorwhite
            // 
            resources.ApplyResources(this.rgblackorwhite, "rgblackorwhite");
            this.rgblackorwhite.Name = "rgblackorwhite";
            this.rgblackorwhite.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgblackorwhite.Properties.Appearance.BackColor")));
            this.rgblackorwhite.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rgblackorwhite.Properties.Appearance.Font")));
            this.rgblackorwhite.Properties.Appearance.Options.UseBackColor = true;
            this.rgblackorwhite.Properties.Appearance.Options.UseFont = true;
            this.rgblackorwhite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgblackorwhite.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgblackorwhite.Properties.Items"), resources.GetString("rgblackorwhite.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgblackorwhite.Properties.Items2"), resources.GetString("rgblackorwhite.Properties.Items3"))});
            // 
            // ceWebState
            // 
            resources.ApplyResources(this.ceWebState, "ceWebState");
            this.ceWebState.Name = "ceWebState";
            this.ceWebState.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ceWebState.Properties.Appearance.Font")));
            this.ceWebState.Properties.Appearance.Options.UseFont = true;
            this.ceWebState.Properties.Caption = resources.GetString("ceWebState.Properties.Caption");
            this.ceWebState.Properties.ValueChecked = "1";
            this.ceWebState.Properties.ValueUnchecked = "0";
            this.ceWebState.CheckedChanged += new System.EventHandler(this.ceWebState_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcWebShow);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // gcWebShow
            // 
            resources.ApplyResources(this.gcWebShow, "gcWebShow");
            this.gcWebShow.MainView = this.gvWebShow;
            this.gcWebShow.Name = "gcWebShow";
            this.gcWebShow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebShow});
            // 
            // gvWebShow
            // 
            this.gvWebShow.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWebShow.Appearance.EvenRow.BackColor")));
            this.gvWebShow.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebShow.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvWebShow.Appearance.HeaderPanel.Font")));
            this.gvWebShow.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvWebShow.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gvWebShow.Appearance.HorzLine.BackColor")));
            this.gvWebShow.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebShow.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("gvWebShow.Appearance.Row.Font")));
            this.gvWebShow.Appearance.Row.Options.UseFont = true;
            this.gvWebShow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvWebShow.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcType,
            this.gcName,
            this.gckeyword,
            this.gcID,
            this.gcFlg});
            this.gvWebShow.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvWebShow.GridControl = this.gcWebShow;
            this.gvWebShow.Name = "gvWebShow";
            this.gvWebShow.OptionsBehavior.Editable = false;
            this.gvWebShow.OptionsCustomization.AllowColumnMoving = false;
            this.gvWebShow.OptionsCustomization.AllowGroup = false;
            this.gvWebShow.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvWebShow.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebShow.OptionsView.ShowGroupPanel = false;
            this.gvWebShow.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebShow.OptionsView.ShowIndicator = false;
            this.gvWebShow.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebShow.RowCountChanged += new System.EventHandler(this.gvWebShow_RowCountChanged);
            // 
            // gcType
            // 
            resources.ApplyResources(this.gcType, "gcType");
            this.gcType.FieldName = "type";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowFocus = false;
            this.gcType.OptionsColumn.AllowShowHide = false;
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowShowHide = false;
            // 
            // gckeyword
            // 
            resources.ApplyResources(this.gckeyword, "gckeyword");
            this.gckeyword.FieldName = "keyword";
            this.gckeyword.Name = "gckeyword";
            this.gckeyword.OptionsColumn.AllowFocus = false;
            this.gckeyword.OptionsColumn.AllowShowHide = false;
            // 
            // gcID
            // 
            resources.ApplyResources(this.gcID, "gcID");
            this.gcID.FieldName = "id";
            this.gcID.Name = "gcID";
            this.gcID.OptionsColumn.AllowFocus = false;
            this.gcID.OptionsColumn.AllowShowHide = false;
            // 
            // gcFlg
            // 
            resources.ApplyResources(this.gcFlg, "gcFlg");
            this.gcFlg.FieldName = "flg";
            this.gcFlg.Name = "gcFlg";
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
            this.layoutControl1.Controls.Add(this.pcWeblist);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1489, 151, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // pcWeblist
            // 
            this.pcWeblist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcWeblist.Controls.Add(this.tlWebBan);
            resources.ApplyResources(this.pcWeblist, "pcWeblist");
            this.pcWeblist.Name = "pcWeblist";
            // 
            // tlWebBan
            // 
            this.tlWebBan.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlWebBan.Appearance.HeaderPanel.Font")));
            this.tlWebBan.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlWebBan.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("tlWebBan.Appearance.Row.Font")));
            this.tlWebBan.Appearance.Row.Options.UseFont = true;
            this.tlWebBan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlWebBan.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcWebCaption,
            this.tlcKeyWord});
            resources.ApplyResources(this.tlWebBan, "tlWebBan");
            this.tlWebBan.KeyFieldName = "KeyFieldName";
            this.tlWebBan.Name = "tlWebBan";
            this.tlWebBan.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlWebBan.OptionsBehavior.Editable = false;
            this.tlWebBan.OptionsView.ShowCheckBoxes = true;
            this.tlWebBan.OptionsView.ShowHorzLines = false;
            this.tlWebBan.OptionsView.ShowIndicator = false;
            this.tlWebBan.OptionsView.ShowVertLines = false;
            this.tlWebBan.ParentFieldName = "ParentFieldName";
            this.tlWebBan.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlWebBan_AfterCheckNode);
            this.tlWebBan.NodesReloaded += new System.EventHandler(this.tlWebBan_NodesReloaded);
            // 
            // tlcWebCaption
            // 
            resources.ApplyResources(this.tlcWebCaption, "tlcWebCaption");
            this.tlcWebCaption.FieldName = "name";
            this.tlcWebCaption.Name = "tlcWebCaption";
            this.tlcWebCaption.OptionsColumn.AllowMove = false;
            this.tlcWebCaption.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcKeyWord
            // 
            resources.ApplyResources(this.tlcKeyWord, "tlcKeyWord");
            this.tlcKeyWord.FieldName = "keyword";
            this.tlcKeyWord.Name = "tlcKeyWord";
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(222, 307);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pcWeblist;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(220, 307);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(220, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(2, 307);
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
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Controls.Add(this.meKeywords);
            this.backstageViewClientControl4.Controls.Add(this.lcDes);
            this.backstageViewClientControl4.Controls.Add(this.labelControl2);
            this.backstageViewClientControl4.Controls.Add(this.ceKeywordState);
            resources.ApplyResources(this.backstageViewClientControl4, "backstageViewClientControl4");
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            // 
            // meKeywords
            // 
            resources.ApplyResources(this.meKeywords, "meKeywords");
            this.meKeywords.Name = "meKeywords";
            this.meKeywords.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("meKeywords.Properties.Appearance.BackColor")));
            this.meKeywords.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lcDes
            // 
            this.lcDes.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcDes.Appearance.Font")));
            this.lcDes.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcDes, "lcDes");
            this.lcDes.Name = "lcDes";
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
            // ceKeywordState
            // 
            resources.ApplyResources(this.ceKeywordState, "ceKeywordState");
            this.ceKeywordState.Name = "ceKeywordState";
            this.ceKeywordState.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ceKeywordState.Properties.Appearance.Font")));
            this.ceKeywordState.Properties.Appearance.Options.UseFont = true;
            this.ceKeywordState.Properties.Caption = resources.GetString("ceKeywordState.Properties.Caption");
            this.ceKeywordState.Properties.ValueChecked = "1";
            this.ceKeywordState.Properties.ValueUnchecked = "0";
            this.ceKeywordState.CheckedChanged += new System.EventHandler(this.ceKeywordState_CheckedChanged);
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
            // bvtiKeyword
            // 
            this.bvtiKeyword.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiKeyword.Appearance.Font")));
            this.bvtiKeyword.Appearance.Options.UseFont = true;
            this.bvtiKeyword.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiKeyword.AppearanceDisabled.Font")));
            this.bvtiKeyword.AppearanceDisabled.Options.UseFont = true;
            this.bvtiKeyword.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiKeyword.AppearanceHover.Font")));
            this.bvtiKeyword.AppearanceHover.Options.UseFont = true;
            this.bvtiKeyword.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiKeyword.AppearanceSelected.Font")));
            this.bvtiKeyword.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.bvtiKeyword, "bvtiKeyword");
            this.bvtiKeyword.ContentControl = this.backstageViewClientControl4;
            this.bvtiKeyword.Name = "bvtiKeyword";
            // 
            // WebBanView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bvcmain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WebBanView";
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
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTime.Properties)).EndInit();
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgblackorwhite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWebState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWebShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcWeblist)).EndInit();
            this.pcWeblist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlWebBan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.backstageViewClientControl4.ResumeLayout(false);
            this.backstageViewClientControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meKeywords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceKeywordState.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BackstageViewControl bvcmain;
        private BackstageViewClientControl backstageViewClientControl1;
        private BackstageViewTabItem bvtiNormal;
        private BackstageViewClientControl backstageViewClientControl2;
        private BackstageViewTabItem bvtiSetting;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private BackstageViewClientControl backstageViewClientControl3;
        private BackstageViewTabItem bvtiSelfNormal;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private PolicyNormalView normalView;
        private DevExpress.XtraEditors.PanelControl pcCustom;
        private DevExpress.XtraGrid.GridControl gcTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LabelControl lbcNote;
        private DevExpress.XtraEditors.TimeEdit teFrom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TimeEdit teTo;
        private DevExpress.XtraEditors.RadioGroup rgTime;
        private DevExpress.XtraEditors.LabelControl lcTime;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pcWeblist;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private StandaloneBarDockControl sbdcBar1;
        private BarManager bmRight;
        private Bar bar1;
        private BarButtonItem bbiWebAdd;
        private BarButtonItem bbiWebDel;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BackstageViewClientControl backstageViewClientControl4;
        private BackstageViewTabItem bvtiKeyword;
        private DevExpress.XtraEditors.CheckEdit ceWebState;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit ceKeywordState;
        private DevExpress.XtraEditors.LabelControl lcDes;
        private DevExpress.XtraEditors.MemoEdit meKeywords;
        private DevExpress.XtraEditors.LabelControl lbCaption;
        private DevExpress.XtraEditors.RadioGroup rgblackorwhite;
        private DevExpress.XtraTreeList.TreeList tlWebBan;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWebCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcKeyWord;
        private DevExpress.XtraGrid.GridControl gcWebShow;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWebShow;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gckeyword;
        private DevExpress.XtraGrid.Columns.GridColumn gcID;
        private DevExpress.XtraGrid.Columns.GridColumn gcFlg;
        private StandaloneBarDockControl sbdc3;
        private StandaloneBarDockControl sbdc2;
        private Bar bar2;
        private BarButtonItem bbiTimeAdd;
        private Bar bar3;
        private BarButtonItem bbiTimeDel;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private SimpleSeparator simpleSeparator1;

    }
}
