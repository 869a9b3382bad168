namespace NSEC.View.Collection2.Views.CommonControls
{
    partial class CommonPolicy2View
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonPolicy2View));
            this.pcBack = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcPolicy2 = new DevExpress.XtraGrid.GridControl();
            this.gvPolicy2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.pcInfo = new DevExpress.XtraEditors.PanelControl();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.tsIsOpenMon = new DevExpress.XtraEditors.ToggleSwitch();
            this.sfModify = new NSEC.Common.Controls.Views.SelfLink();
            this.slSelectUser = new NSEC.Common.Controls.Views.SelfLink();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lcTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.tlpSetting = new System.Windows.Forms.TableLayoutPanel();
            this.sbdcBar = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bmRightClick = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiSettting = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKeyManager = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCreate = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.toolTip = new DevExpress.Utils.ToolTipController(this.components);
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.pcBack)).BeginInit();
            this.pcBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPolicy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPolicy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcInfo)).BeginInit();
            this.pcInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfModify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            this.tlpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmRightClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            this.SuspendLayout();
            // 
            // pcBack
            // 
            this.pcBack.Appearance.BackColor = System.Drawing.Color.White;
            this.pcBack.Appearance.Options.UseBackColor = true;
            this.pcBack.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.pcBack, "pcBack");
            this.pcBack.Name = "pcBack";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.layoutControl1);
            this.panelControl2.Controls.Add(this.pcInfo);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.gcPolicy2);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1117, 202, 650, 400);
            this.layoutControl1.OptionsView.ShareLookAndFeelWithChildren = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // gcPolicy2
            // 
            this.gcPolicy2.BackgroundImage = global::NSEC.View.Collection2.Properties.Resources.noPolicy;
            resources.ApplyResources(this.gcPolicy2, "gcPolicy2");
            this.gcPolicy2.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcPolicy2.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcPolicy2.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcPolicy2.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcPolicy2.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcPolicy2.MainView = this.gvPolicy2;
            this.gcPolicy2.Name = "gcPolicy2";
            this.gcPolicy2.ShowOnlyPredefinedDetails = true;
            this.gcPolicy2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPolicy2});
            // 
            // gvPolicy2
            // 
            this.gvPolicy2.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gvPolicy2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPolicy2.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvPolicy2.Appearance.HeaderPanel.Font")));
            this.gvPolicy2.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvPolicy2.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
            this.gvPolicy2.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvPolicy2.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("gvPolicy2.Appearance.Row.Font")));
            this.gvPolicy2.Appearance.Row.Options.UseFont = true;
            this.gvPolicy2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvPolicy2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcData,
            this.gcState,
            this.gridColumn1});
            this.gvPolicy2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvPolicy2.GridControl = this.gcPolicy2;
            this.gvPolicy2.Name = "gvPolicy2";
            this.gvPolicy2.OptionsBehavior.Editable = false;
            this.gvPolicy2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvPolicy2.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPolicy2.OptionsView.ShowGroupPanel = false;
            this.gvPolicy2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvPolicy2.OptionsView.ShowIndicator = false;
            this.gvPolicy2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPolicy2.RowHeight = 44;
            this.gvPolicy2.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPolicy2_RowClick);
            this.gvPolicy2.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvPolicy2_RowCellStyle);
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "Name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowShowHide = false;
            // 
            // gcData
            // 
            resources.ApplyResources(this.gcData, "gcData");
            this.gcData.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.gcData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcData.FieldName = "Time";
            this.gcData.Name = "gcData";
            this.gcData.OptionsColumn.AllowFocus = false;
            this.gcData.OptionsColumn.AllowShowHide = false;
            // 
            // gcState
            // 
            resources.ApplyResources(this.gcState, "gcState");
            this.gcState.FieldName = "StateDes";
            this.gcState.Name = "gcState";
            this.gcState.OptionsColumn.AllowFocus = false;
            this.gcState.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Id";
            this.gridColumn1.Name = "gridColumn1";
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(459, 382);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcPolicy2;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(458, 382);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(458, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1, 382);
            // 
            // pcInfo
            // 
            this.pcInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcInfo.Controls.Add(this.pcDetail);
            resources.ApplyResources(this.pcInfo, "pcInfo");
            this.pcInfo.Name = "pcInfo";
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.tsIsOpenMon);
            this.pcDetail.Controls.Add(this.sfModify);
            this.pcDetail.Controls.Add(this.slSelectUser);
            this.pcDetail.Controls.Add(this.labelControl5);
            this.pcDetail.Controls.Add(this.labelControl4);
            this.pcDetail.Controls.Add(this.labelControl3);
            this.pcDetail.Controls.Add(this.lcTime);
            this.pcDetail.Controls.Add(this.labelControl2);
            this.pcDetail.Controls.Add(this.lcName);
            this.pcDetail.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.pcDetail, "pcDetail");
            this.pcDetail.Name = "pcDetail";
            // 
            // tsIsOpenMon
            // 
            resources.ApplyResources(this.tsIsOpenMon, "tsIsOpenMon");
            this.tsIsOpenMon.Name = "tsIsOpenMon";
            this.tsIsOpenMon.Properties.AllowFocused = false;
            this.tsIsOpenMon.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tsIsOpenMon.Properties.Appearance.Font")));
            this.tsIsOpenMon.Properties.Appearance.Options.UseFont = true;
            this.tsIsOpenMon.Properties.Appearance.Options.UseForeColor = true;
            this.tsIsOpenMon.Properties.OffText = resources.GetString("tsIsOpenMon.Properties.OffText");
            this.tsIsOpenMon.Properties.OnText = resources.GetString("tsIsOpenMon.Properties.OnText");
            this.tsIsOpenMon.Toggled += new System.EventHandler(this.tsIsOpenMon_Toggled);
            this.tsIsOpenMon.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tsIsOpenMon_EditValueChanging);
            this.tsIsOpenMon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsIsOpenMon_MouseDown);
            // 
            // sfModify
            // 
            this.sfModify.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.sfModify, "sfModify");
            this.sfModify.Name = "sfModify";
            this.sfModify.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sfModify.Properties.Appearance.Font")));
            this.sfModify.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.sfModify.Properties.Appearance.Options.UseFont = true;
            this.sfModify.Properties.Appearance.Options.UseForeColor = true;
            this.sfModify.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.sfModify_OpenLink);
            // 
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.slSelectUser, "slSelectUser");
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("slSelectUser.Properties.Appearance.Font")));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lcTime
            // 
            this.lcTime.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcTime.Appearance.Font")));
            this.lcTime.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcTime, "lcTime");
            this.lcTime.Name = "lcTime";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lcName
            // 
            this.lcName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcName.Appearance.Font")));
            this.lcName.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcName, "lcName");
            this.lcName.Name = "lcName";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // pcBar
            // 
            this.pcBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBar.Controls.Add(this.tlpSetting);
            this.pcBar.Controls.Add(this.sbDelete);
            this.pcBar.Controls.Add(this.sbAdd);
            resources.ApplyResources(this.pcBar, "pcBar");
            this.pcBar.Name = "pcBar";
            // 
            // tlpSetting
            // 
            resources.ApplyResources(this.tlpSetting, "tlpSetting");
            this.tlpSetting.Controls.Add(this.sbdcBar, 0, 1);
            this.tlpSetting.Name = "tlpSetting";
            // 
            // sbdcBar
            // 
            this.sbdcBar.CausesValidation = false;
            resources.ApplyResources(this.sbdcBar, "sbdcBar");
            this.sbdcBar.Manager = this.bmRightClick;
            this.sbdcBar.Name = "sbdcBar";
            // 
            // bmRightClick
            // 
            this.bmRightClick.AllowShowToolbarsPopup = false;
            this.bmRightClick.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmRightClick.DockControls.Add(this.barDockControlTop);
            this.bmRightClick.DockControls.Add(this.barDockControlBottom);
            this.bmRightClick.DockControls.Add(this.barDockControlLeft);
            this.bmRightClick.DockControls.Add(this.barDockControlRight);
            this.bmRightClick.DockControls.Add(this.sbdcBar);
            this.bmRightClick.Form = this;
            this.bmRightClick.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiSettting,
            this.bbiKeyManager,
            this.bbiCreate});
            this.bmRightClick.MaxItemId = 12;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiKeyManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCreate)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.sbdcBar;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bbiSettting
            // 
            resources.ApplyResources(this.bbiSettting, "bbiSettting");
            this.bbiSettting.Id = 0;
            this.bbiSettting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSettting.ImageOptions.Image")));
            this.bbiSettting.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiSettting.ImageOptions.LargeImage")));
            this.bbiSettting.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiSettting.ItemAppearance.Disabled.Font")));
            this.bbiSettting.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiSettting.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiSettting.ItemAppearance.Hovered.Font")));
            this.bbiSettting.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiSettting.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiSettting.ItemAppearance.Normal.Font")));
            this.bbiSettting.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiSettting.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiSettting.ItemAppearance.Pressed.Font")));
            this.bbiSettting.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiSettting.Name = "bbiSettting";
            this.bbiSettting.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiSettting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettting_ItemClick);
            // 
            // bbiKeyManager
            // 
            resources.ApplyResources(this.bbiKeyManager, "bbiKeyManager");
            this.bbiKeyManager.Id = 10;
            this.bbiKeyManager.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiKeyManager.ImageOptions.Image")));
            this.bbiKeyManager.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiKeyManager.ImageOptions.LargeImage")));
            this.bbiKeyManager.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiKeyManager.ItemAppearance.Disabled.Font")));
            this.bbiKeyManager.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiKeyManager.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiKeyManager.ItemAppearance.Hovered.Font")));
            this.bbiKeyManager.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiKeyManager.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiKeyManager.ItemAppearance.Normal.Font")));
            this.bbiKeyManager.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiKeyManager.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiKeyManager.ItemAppearance.Pressed.Font")));
            this.bbiKeyManager.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiKeyManager.Name = "bbiKeyManager";
            this.bbiKeyManager.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiKeyManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiKeyManager_ItemClick);
            // 
            // bbiCreate
            // 
            resources.ApplyResources(this.bbiCreate, "bbiCreate");
            this.bbiCreate.Id = 11;
            this.bbiCreate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCreate.ImageOptions.Image")));
            this.bbiCreate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCreate.ImageOptions.LargeImage")));
            this.bbiCreate.ItemAppearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("bbiCreate.ItemAppearance.Disabled.Font")));
            this.bbiCreate.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiCreate.ItemAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("bbiCreate.ItemAppearance.Hovered.Font")));
            this.bbiCreate.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiCreate.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("bbiCreate.ItemAppearance.Normal.Font")));
            this.bbiCreate.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiCreate.ItemAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("bbiCreate.ItemAppearance.Pressed.Font")));
            this.bbiCreate.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiCreate.Name = "bbiCreate";
            this.bbiCreate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCreate_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.bmRightClick;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.bmRightClick;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.bmRightClick;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.bmRightClick;
            // 
            // sbDelete
            // 
            this.sbDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbDelete.Appearance.Font")));
            this.sbDelete.Appearance.Options.UseFont = true;
            this.sbDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.ImageOptions.Image")));
            resources.ApplyResources(this.sbDelete, "sbDelete");
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbAdd
            // 
            this.sbAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbAdd.Appearance.Font")));
            this.sbAdd.Appearance.Options.UseFont = true;
            this.sbAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbAdd.ImageOptions.Image")));
            resources.ApplyResources(this.sbAdd, "sbAdd");
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.pcBar);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1147, 0, 650, 400);
            this.layoutControl2.OptionsView.ShareLookAndFeelWithChildren = false;
            this.layoutControl2.Root = this.layoutControlGroup2;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.simpleSeparator3});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(723, 50);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pcBar;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(723, 49);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.Location = new System.Drawing.Point(0, 49);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(723, 1);
            this.simpleSeparator3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // CommonPolicy2View
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pcBack);
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CommonPolicy2View";
            ((System.ComponentModel.ISupportInitialize)(this.pcBack)).EndInit();
            this.pcBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPolicy2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPolicy2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcInfo)).EndInit();
            this.pcInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            this.pcDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfModify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            this.tlpSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmRightClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PanelControl pcBack;
        private DevExpress.XtraGrid.GridControl gcPolicy2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPolicy2;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcData;
        private DevExpress.XtraGrid.Columns.GridColumn gcState;
        private DevExpress.XtraEditors.PanelControl pcBar;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.PanelControl pcInfo;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lcName;
        private DevExpress.XtraEditors.LabelControl lcTime;
        private NSEC.Common.Controls.Views.SelfLink slSelectUser;
        private NSEC.Common.Controls.Views.SelfLink sfModify;
        private DevExpress.XtraEditors.ToggleSwitch tsIsOpenMon;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.BarManager bmRightClick;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiSettting;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.TableLayoutPanel tlpSetting;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdcBar;
        private DevExpress.XtraBars.BarButtonItem bbiKeyManager;
        private DevExpress.XtraBars.BarButtonItem bbiCreate;
        private DevExpress.Utils.ToolTipController toolTip;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
    }
}
