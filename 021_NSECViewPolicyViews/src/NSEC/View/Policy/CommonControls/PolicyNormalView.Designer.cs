namespace NSEC.View.Policy.CommonControls
{
    partial class PolicyNormalView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicyNormalView));
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.plcTime = new DevExpress.XtraEditors.PanelControl();
            this.lbcNote = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bmRight = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbtTimeAdd = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbtTimeDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcTime = new DevExpress.XtraGrid.GridControl();
            this.gvTime = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.teTo = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.teFrom = new DevExpress.XtraEditors.TimeEdit();
            this.icbtime = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbtype = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lbctime = new DevExpress.XtraEditors.LabelControl();
            this.lbctype = new DevExpress.XtraEditors.LabelControl();
            this.adcsenior = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plcTime)).BeginInit();
            this.plcTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbtime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbtype.Properties)).BeginInit();
            this.SuspendLayout();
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
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // teName
            // 
            resources.ApplyResources(this.teName, "teName");
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teName.Properties.Appearance.Font")));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Tag = "开启策略";
            // 
            // accordionControl1
            // 
            this.accordionControl1.Controls.Add(this.accordionContentContainer1);
            this.accordionControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.adcsenior});
            resources.ApplyResources(this.accordionControl1, "accordionControl1");
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this.accordionControl1.ElementClick += new DevExpress.XtraBars.Navigation.ElementClickEventHandler(this.accordionControl1_ElementClick);
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Controls.Add(this.plcTime);
            this.accordionContentContainer1.Controls.Add(this.icbtime);
            this.accordionContentContainer1.Controls.Add(this.icbtype);
            this.accordionContentContainer1.Controls.Add(this.lbctime);
            this.accordionContentContainer1.Controls.Add(this.lbctype);
            resources.ApplyResources(this.accordionContentContainer1, "accordionContentContainer1");
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            // 
            // plcTime
            // 
            this.plcTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.plcTime.Controls.Add(this.lbcNote);
            this.plcTime.Controls.Add(this.standaloneBarDockControl2);
            this.plcTime.Controls.Add(this.standaloneBarDockControl1);
            this.plcTime.Controls.Add(this.gcTime);
            this.plcTime.Controls.Add(this.teTo);
            this.plcTime.Controls.Add(this.labelControl5);
            this.plcTime.Controls.Add(this.teFrom);
            this.plcTime.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.plcTime, "plcTime");
            this.plcTime.Name = "plcTime";
            // 
            // lbcNote
            // 
            this.lbcNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbcNote.Appearance.Font")));
            this.lbcNote.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbcNote, "lbcNote");
            this.lbcNote.Name = "lbcNote";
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
            this.bar2});
            this.bmRight.DockControls.Add(this.barDockControlTop);
            this.bmRight.DockControls.Add(this.barDockControlBottom);
            this.bmRight.DockControls.Add(this.barDockControlLeft);
            this.bmRight.DockControls.Add(this.barDockControlRight);
            this.bmRight.DockControls.Add(this.standaloneBarDockControl1);
            this.bmRight.DockControls.Add(this.standaloneBarDockControl2);
            this.bmRight.Form = this;
            this.bmRight.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtTimeAdd,
            this.bbtTimeDel});
            this.bmRight.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(454, 381);
            this.bar1.FloatSize = new System.Drawing.Size(46, 29);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtTimeAdd)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bbtTimeAdd
            // 
            resources.ApplyResources(this.bbtTimeAdd, "bbtTimeAdd");
            this.bbtTimeAdd.Enabled = false;
            this.bbtTimeAdd.Id = 0;
            this.bbtTimeAdd.ImageOptions.Image = global::NSEC.View.Policy.Properties.Resources.symbol_add_16px;
            this.bbtTimeAdd.Name = "bbtTimeAdd";
            this.bbtTimeAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtTimeAdd_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Manager = this.bmRight;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools1";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(476, 423);
            this.bar2.FloatSize = new System.Drawing.Size(46, 29);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtTimeDel)});
            this.bar2.Offset = 19;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bbtTimeDel
            // 
            resources.ApplyResources(this.bbtTimeDel, "bbtTimeDel");
            this.bbtTimeDel.Id = 1;
            this.bbtTimeDel.ImageOptions.Image = global::NSEC.View.Policy.Properties.Resources.symbol_remove_16px;
            this.bbtTimeDel.Name = "bbtTimeDel";
            this.bbtTimeDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtTimeDel_ItemClick);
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
            this.gcTime.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gcTime, "gcTime");
            this.gcTime.MainView = this.gvTime;
            this.gcTime.Name = "gcTime";
            this.gcTime.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTime});
            // 
            // gvTime
            // 
            this.gvTime.Appearance.ColumnFilterButton.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.ColumnFilterButton.Font")));
            this.gvTime.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvTime.Appearance.ColumnFilterButtonActive.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.ColumnFilterButtonActive.Font")));
            this.gvTime.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvTime.Appearance.CustomizationFormHint.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.CustomizationFormHint.Font")));
            this.gvTime.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gvTime.Appearance.DetailTip.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.DetailTip.Font")));
            this.gvTime.Appearance.DetailTip.Options.UseFont = true;
            this.gvTime.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.Empty.Font")));
            this.gvTime.Appearance.Empty.Options.UseFont = true;
            this.gvTime.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.EvenRow.Font")));
            this.gvTime.Appearance.EvenRow.Options.UseFont = true;
            this.gvTime.Appearance.FilterCloseButton.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.FilterCloseButton.Font")));
            this.gvTime.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvTime.Appearance.FilterPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.FilterPanel.Font")));
            this.gvTime.Appearance.FilterPanel.Options.UseFont = true;
            this.gvTime.Appearance.FixedLine.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.FixedLine.Font")));
            this.gvTime.Appearance.FixedLine.Options.UseFont = true;
            this.gvTime.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.FocusedCell.Font")));
            this.gvTime.Appearance.FocusedCell.Options.UseFont = true;
            this.gvTime.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.FocusedRow.Font")));
            this.gvTime.Appearance.FocusedRow.Options.UseFont = true;
            this.gvTime.Appearance.FooterPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.FooterPanel.Font")));
            this.gvTime.Appearance.FooterPanel.Options.UseFont = true;
            this.gvTime.Appearance.GroupButton.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.GroupButton.Font")));
            this.gvTime.Appearance.GroupButton.Options.UseFont = true;
            this.gvTime.Appearance.GroupFooter.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.GroupFooter.Font")));
            this.gvTime.Appearance.GroupFooter.Options.UseFont = true;
            this.gvTime.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.GroupPanel.Font")));
            this.gvTime.Appearance.GroupPanel.Options.UseFont = true;
            this.gvTime.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.GroupRow.Font")));
            this.gvTime.Appearance.GroupRow.Options.UseFont = true;
            this.gvTime.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.HeaderPanel.Font")));
            this.gvTime.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvTime.Appearance.HideSelectionRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.HideSelectionRow.Font")));
            this.gvTime.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvTime.Appearance.HorzLine.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.HorzLine.Font")));
            this.gvTime.Appearance.HorzLine.Options.UseFont = true;
            this.gvTime.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.OddRow.Font")));
            this.gvTime.Appearance.OddRow.Options.UseFont = true;
            this.gvTime.Appearance.Preview.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.Preview.Font")));
            this.gvTime.Appearance.Preview.Options.UseFont = true;
            this.gvTime.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.Row.Font")));
            this.gvTime.Appearance.Row.Options.UseFont = true;
            this.gvTime.Appearance.RowSeparator.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.RowSeparator.Font")));
            this.gvTime.Appearance.RowSeparator.Options.UseFont = true;
            this.gvTime.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.SelectedRow.Font")));
            this.gvTime.Appearance.SelectedRow.Options.UseFont = true;
            this.gvTime.Appearance.TopNewRow.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.TopNewRow.Font")));
            this.gvTime.Appearance.TopNewRow.Options.UseFont = true;
            this.gvTime.Appearance.VertLine.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.VertLine.Font")));
            this.gvTime.Appearance.VertLine.Options.UseFont = true;
            this.gvTime.Appearance.ViewCaption.Font = ((System.Drawing.Font)(resources.GetObject("gvTime.Appearance.ViewCaption.Font")));
            this.gvTime.Appearance.ViewCaption.Options.UseFont = true;
            this.gvTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvTime.DetailHeight = 408;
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
            this.gridColumn1.MinWidth = 23;
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "timetmp";
            this.gridColumn2.MinWidth = 23;
            this.gridColumn2.Name = "gridColumn2";
            // 
            // teTo
            // 
            this.teTo.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.teTo, "teTo");
            this.teTo.Name = "teTo";
            this.teTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("teTo.Properties.Buttons"))))});
            this.teTo.Properties.Mask.EditMask = resources.GetString("teTo.Properties.Mask.EditMask");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // teFrom
            // 
            this.teFrom.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.teFrom, "teFrom");
            this.teFrom.Name = "teFrom";
            this.teFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("teFrom.Properties.Buttons"))))});
            this.teFrom.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss:ffff";
            this.teFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teFrom.Properties.Mask.EditMask = resources.GetString("teFrom.Properties.Mask.EditMask");
            // 
            // icbtime
            // 
            this.icbtime.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.icbtime, "icbtime");
            this.icbtime.Name = "icbtime";
            this.icbtime.Properties.AllowFocused = false;
            this.icbtime.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbtime.Properties.Appearance.Font")));
            this.icbtime.Properties.Appearance.Options.UseFont = true;
            this.icbtime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbtime.Properties.Buttons"))))});
            this.icbtime.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbtime.Properties.Items"), resources.GetString("icbtime.Properties.Items1"), ((int)(resources.GetObject("icbtime.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbtime.Properties.Items3"), resources.GetString("icbtime.Properties.Items4"), ((int)(resources.GetObject("icbtime.Properties.Items5"))))});
            this.icbtime.SelectedIndexChanged += new System.EventHandler(this.icbtime_SelectedIndexChanged);
            this.icbtime.EditValueChanged += new System.EventHandler(this.icbtime_EditValueChanged);
            // 
            // icbtype
            // 
            this.icbtype.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.icbtype, "icbtype");
            this.icbtype.Name = "icbtype";
            this.icbtype.Properties.AllowFocused = false;
            this.icbtype.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbtype.Properties.Appearance.Font")));
            this.icbtype.Properties.Appearance.Options.UseFont = true;
            this.icbtype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbtype.Properties.Buttons"))))});
            this.icbtype.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbtype.Properties.Items"), resources.GetObject("icbtype.Properties.Items1"), ((int)(resources.GetObject("icbtype.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbtype.Properties.Items3"), resources.GetObject("icbtype.Properties.Items4"), ((int)(resources.GetObject("icbtype.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbtype.Properties.Items6"), resources.GetObject("icbtype.Properties.Items7"), ((int)(resources.GetObject("icbtype.Properties.Items8"))))});
            this.icbtype.SelectedIndexChanged += new System.EventHandler(this.icbtime_SelectedIndexChanged);
            this.icbtype.EditValueChanged += new System.EventHandler(this.icbtype_EditValueChanged);
            // 
            // lbctime
            // 
            this.lbctime.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbctime.Appearance.Font")));
            this.lbctime.Appearance.Options.UseFont = true;
            this.lbctime.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lbctime, "lbctime");
            this.lbctime.Name = "lbctime";
            // 
            // lbctype
            // 
            this.lbctype.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbctype.Appearance.Font")));
            this.lbctype.Appearance.Options.UseFont = true;
            this.lbctype.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lbctype, "lbctype");
            this.lbctype.Name = "lbctype";
            // 
            // adcsenior
            // 
            this.adcsenior.Appearance.Disabled.Font = ((System.Drawing.Font)(resources.GetObject("adcsenior.Appearance.Disabled.Font")));
            this.adcsenior.Appearance.Disabled.Options.UseFont = true;
            this.adcsenior.Appearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("adcsenior.Appearance.Hovered.Font")));
            this.adcsenior.Appearance.Hovered.Options.UseFont = true;
            this.adcsenior.Appearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("adcsenior.Appearance.Normal.Font")));
            this.adcsenior.Appearance.Normal.ForeColor = ((System.Drawing.Color)(resources.GetObject("adcsenior.Appearance.Normal.ForeColor")));
            this.adcsenior.Appearance.Normal.Options.UseFont = true;
            this.adcsenior.Appearance.Normal.Options.UseForeColor = true;
            this.adcsenior.Appearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("adcsenior.Appearance.Pressed.Font")));
            this.adcsenior.Appearance.Pressed.Options.UseFont = true;
            this.adcsenior.ContentContainer = this.accordionContentContainer1;
            this.adcsenior.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl)});
            this.adcsenior.Name = "adcsenior";
            this.adcsenior.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.adcsenior, "adcsenior");
            // 
            // PolicyNormalView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PolicyNormalView";
            this.Load += new System.EventHandler(this.PolicyNormalView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plcTime)).EndInit();
            this.plcTime.ResumeLayout(false);
            this.plcTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbtime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbtype.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbtime;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbtype;
        private DevExpress.XtraEditors.LabelControl lbctime;
        private DevExpress.XtraEditors.LabelControl lbctype;
        private DevExpress.XtraBars.Navigation.AccordionControlElement adcsenior;
        private DevExpress.XtraEditors.PanelControl plcTime;
        private DevExpress.XtraGrid.GridControl gcTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTime;
        private DevExpress.XtraEditors.TimeEdit teTo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TimeEdit teFrom;
        private DevExpress.XtraBars.BarManager bmRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbtTimeAdd;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem bbtTimeDel;
        private DevExpress.XtraEditors.LabelControl lbcNote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
