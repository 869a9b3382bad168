using System.Drawing;
using NSEC.View.Policy.CommonControls;

namespace NSEC.View.Policy.Views.Operations
{
    partial class PowerView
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerView));
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.icbePower2 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rgOperation2 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.icbeMonitor = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.icbeSleep = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.task2 = new DevExpress.XtraEditors.CheckEdit();
            this.teTime2 = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.icbeLock = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbePower1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.task1 = new DevExpress.XtraEditors.CheckEdit();
            this.rgOperation1 = new DevExpress.XtraEditors.RadioGroup();
            this.teTime1 = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiPower = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePower2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOperation2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMonitor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.task2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTime2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbePower1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.task1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOperation1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTime1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            resources.ApplyResources(this.backstageViewControl1, "backstageViewControl1");
            this.backstageViewControl1.Items.Add(this.bvtiNormal);
            this.backstageViewControl1.Items.Add(this.bvtiPower);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.SelectedTab = this.bvtiNormal;
            this.backstageViewControl1.SelectedTabIndex = 0;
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
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            this.backstageViewClientControl2.Controls.Add(this.labelControl11);
            this.backstageViewClientControl2.Controls.Add(this.labelControl10);
            this.backstageViewClientControl2.Controls.Add(this.labelControl5);
            this.backstageViewClientControl2.Controls.Add(this.labelControl1);
            this.backstageViewClientControl2.Controls.Add(this.icbePower2);
            this.backstageViewClientControl2.Controls.Add(this.labelControl2);
            this.backstageViewClientControl2.Controls.Add(this.rgOperation2);
            this.backstageViewClientControl2.Controls.Add(this.labelControl6);
            this.backstageViewClientControl2.Controls.Add(this.icbeMonitor);
            this.backstageViewClientControl2.Controls.Add(this.labelControl9);
            this.backstageViewClientControl2.Controls.Add(this.icbeSleep);
            this.backstageViewClientControl2.Controls.Add(this.task2);
            this.backstageViewClientControl2.Controls.Add(this.teTime2);
            this.backstageViewClientControl2.Controls.Add(this.labelControl3);
            this.backstageViewClientControl2.Controls.Add(this.labelControl8);
            this.backstageViewClientControl2.Controls.Add(this.icbeLock);
            this.backstageViewClientControl2.Controls.Add(this.icbePower1);
            this.backstageViewClientControl2.Controls.Add(this.task1);
            this.backstageViewClientControl2.Controls.Add(this.rgOperation1);
            this.backstageViewClientControl2.Controls.Add(this.teTime1);
            this.backstageViewClientControl2.Controls.Add(this.labelControl7);
            this.backstageViewClientControl2.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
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
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // icbePower2
            // 
            resources.ApplyResources(this.icbePower2, "icbePower2");
            this.icbePower2.Name = "icbePower2";
            this.icbePower2.Properties.AllowFocused = false;
            this.icbePower2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbePower2.Properties.Appearance.Font")));
            this.icbePower2.Properties.Appearance.Options.UseFont = true;
            this.icbePower2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbePower2.Properties.Buttons"))))});
            this.icbePower2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePower2.Properties.Items"), resources.GetString("icbePower2.Properties.Items1"), ((int)(resources.GetObject("icbePower2.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePower2.Properties.Items3"), resources.GetString("icbePower2.Properties.Items4"), ((int)(resources.GetObject("icbePower2.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePower2.Properties.Items6"), resources.GetString("icbePower2.Properties.Items7"), ((int)(resources.GetObject("icbePower2.Properties.Items8"))))});
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // rgOperation2
            // 
            resources.ApplyResources(this.rgOperation2, "rgOperation2");
            this.rgOperation2.Name = "rgOperation2";
            this.rgOperation2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgOperation2.Properties.Appearance.BackColor")));
            this.rgOperation2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rgOperation2.Properties.Appearance.Font")));
            this.rgOperation2.Properties.Appearance.Options.UseBackColor = true;
            this.rgOperation2.Properties.Appearance.Options.UseFont = true;
            this.rgOperation2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOperation2.Properties.Columns = 2;
            this.rgOperation2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgOperation2.Properties.Items"), resources.GetString("rgOperation2.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgOperation2.Properties.Items2"), resources.GetString("rgOperation2.Properties.Items3"))});
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // icbeMonitor
            // 
            resources.ApplyResources(this.icbeMonitor, "icbeMonitor");
            this.icbeMonitor.Name = "icbeMonitor";
            this.icbeMonitor.Properties.AllowFocused = false;
            this.icbeMonitor.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbeMonitor.Properties.Appearance.Font")));
            this.icbeMonitor.Properties.Appearance.Options.UseFont = true;
            this.icbeMonitor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbeMonitor.Properties.Buttons"))))});
            this.icbeMonitor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeMonitor.Properties.Items"), resources.GetObject("icbeMonitor.Properties.Items1"), ((int)(resources.GetObject("icbeMonitor.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeMonitor.Properties.Items3"), resources.GetObject("icbeMonitor.Properties.Items4"), ((int)(resources.GetObject("icbeMonitor.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeMonitor.Properties.Items6"), resources.GetObject("icbeMonitor.Properties.Items7"), ((int)(resources.GetObject("icbeMonitor.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeMonitor.Properties.Items9"), resources.GetObject("icbeMonitor.Properties.Items10"), ((int)(resources.GetObject("icbeMonitor.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeMonitor.Properties.Items12"), resources.GetObject("icbeMonitor.Properties.Items13"), ((int)(resources.GetObject("icbeMonitor.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeMonitor.Properties.Items15"), resources.GetObject("icbeMonitor.Properties.Items16"), ((int)(resources.GetObject("icbeMonitor.Properties.Items17"))))});
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // icbeSleep
            // 
            resources.ApplyResources(this.icbeSleep, "icbeSleep");
            this.icbeSleep.Name = "icbeSleep";
            this.icbeSleep.Properties.AllowFocused = false;
            this.icbeSleep.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbeSleep.Properties.Appearance.Font")));
            this.icbeSleep.Properties.Appearance.Options.UseFont = true;
            this.icbeSleep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbeSleep.Properties.Buttons"))))});
            this.icbeSleep.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeSleep.Properties.Items"), resources.GetString("icbeSleep.Properties.Items1"), ((int)(resources.GetObject("icbeSleep.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeSleep.Properties.Items3"), resources.GetString("icbeSleep.Properties.Items4"), ((int)(resources.GetObject("icbeSleep.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeSleep.Properties.Items6"), resources.GetString("icbeSleep.Properties.Items7"), ((int)(resources.GetObject("icbeSleep.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeSleep.Properties.Items9"), resources.GetString("icbeSleep.Properties.Items10"), ((int)(resources.GetObject("icbeSleep.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeSleep.Properties.Items12"), resources.GetString("icbeSleep.Properties.Items13"), ((int)(resources.GetObject("icbeSleep.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeSleep.Properties.Items15"), resources.GetString("icbeSleep.Properties.Items16"), ((int)(resources.GetObject("icbeSleep.Properties.Items17"))))});
            // 
            // task2
            // 
            resources.ApplyResources(this.task2, "task2");
            this.task2.Name = "task2";
            this.task2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("task2.Properties.Appearance.Font")));
            this.task2.Properties.Appearance.Options.UseFont = true;
            this.task2.Properties.Caption = resources.GetString("task2.Properties.Caption");
            this.task2.Properties.ValueChecked = "1";
            this.task2.Properties.ValueUnchecked = "0";
            this.task2.CheckedChanged += new System.EventHandler(this.task2_CheckedChanged);
            // 
            // teTime2
            // 
            resources.ApplyResources(this.teTime2, "teTime2");
            this.teTime2.Name = "teTime2";
            this.teTime2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teTime2.Properties.Appearance.Font")));
            this.teTime2.Properties.Appearance.Options.UseFont = true;
            this.teTime2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("teTime2.Properties.Buttons"))))});
            this.teTime2.Properties.DisplayFormat.FormatString = "HH:mm";
            this.teTime2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teTime2.Properties.EditFormat.FormatString = "HH:mm";
            this.teTime2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teTime2.Properties.Mask.EditMask = resources.GetString("teTime2.Properties.Mask.EditMask");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // icbeLock
            // 
            resources.ApplyResources(this.icbeLock, "icbeLock");
            this.icbeLock.Name = "icbeLock";
            this.icbeLock.Properties.AllowFocused = false;
            this.icbeLock.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbeLock.Properties.Appearance.Font")));
            this.icbeLock.Properties.Appearance.Options.UseFont = true;
            this.icbeLock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbeLock.Properties.Buttons"))))});
            this.icbeLock.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeLock.Properties.Items"), resources.GetString("icbeLock.Properties.Items1"), ((int)(resources.GetObject("icbeLock.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeLock.Properties.Items3"), resources.GetString("icbeLock.Properties.Items4"), ((int)(resources.GetObject("icbeLock.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeLock.Properties.Items6"), resources.GetString("icbeLock.Properties.Items7"), ((int)(resources.GetObject("icbeLock.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeLock.Properties.Items9"), resources.GetString("icbeLock.Properties.Items10"), ((int)(resources.GetObject("icbeLock.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeLock.Properties.Items12"), resources.GetString("icbeLock.Properties.Items13"), ((int)(resources.GetObject("icbeLock.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbeLock.Properties.Items15"), resources.GetString("icbeLock.Properties.Items16"), ((int)(resources.GetObject("icbeLock.Properties.Items17"))))});
            // 
            // icbePower1
            // 
            resources.ApplyResources(this.icbePower1, "icbePower1");
            this.icbePower1.Name = "icbePower1";
            this.icbePower1.Properties.AllowFocused = false;
            this.icbePower1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbePower1.Properties.Appearance.Font")));
            this.icbePower1.Properties.Appearance.Options.UseFont = true;
            this.icbePower1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbePower1.Properties.Buttons"))))});
            this.icbePower1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePower1.Properties.Items"), resources.GetString("icbePower1.Properties.Items1"), ((int)(resources.GetObject("icbePower1.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePower1.Properties.Items3"), resources.GetString("icbePower1.Properties.Items4"), ((int)(resources.GetObject("icbePower1.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("icbePower1.Properties.Items6"), resources.GetString("icbePower1.Properties.Items7"), ((int)(resources.GetObject("icbePower1.Properties.Items8"))))});
            // 
            // task1
            // 
            resources.ApplyResources(this.task1, "task1");
            this.task1.Name = "task1";
            this.task1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("task1.Properties.Appearance.Font")));
            this.task1.Properties.Appearance.Options.UseFont = true;
            this.task1.Properties.Caption = resources.GetString("task1.Properties.Caption");
            this.task1.Properties.ValueChecked = "1";
            this.task1.Properties.ValueUnchecked = "0";
            this.task1.CheckedChanged += new System.EventHandler(this.task1_CheckedChanged);
            // 
            // rgOperation1
            // 
            resources.ApplyResources(this.rgOperation1, "rgOperation1");
            this.rgOperation1.Name = "rgOperation1";
            this.rgOperation1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgOperation1.Properties.Appearance.BackColor")));
            this.rgOperation1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rgOperation1.Properties.Appearance.Font")));
            this.rgOperation1.Properties.Appearance.Options.UseBackColor = true;
            this.rgOperation1.Properties.Appearance.Options.UseFont = true;
            this.rgOperation1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOperation1.Properties.Columns = 2;
            this.rgOperation1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgOperation1.Properties.Items"), resources.GetString("rgOperation1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgOperation1.Properties.Items2"), resources.GetString("rgOperation1.Properties.Items3"))});
            // 
            // teTime1
            // 
            resources.ApplyResources(this.teTime1, "teTime1");
            this.teTime1.Name = "teTime1";
            this.teTime1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teTime1.Properties.Appearance.Font")));
            this.teTime1.Properties.Appearance.Options.UseFont = true;
            this.teTime1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("teTime1.Properties.Buttons"))))});
            this.teTime1.Properties.DisplayFormat.FormatString = "HH:mm";
            this.teTime1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teTime1.Properties.EditFormat.FormatString = "HH:mm";
            this.teTime1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teTime1.Properties.Mask.EditMask = resources.GetString("teTime1.Properties.Mask.EditMask");
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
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
            // bvtiPower
            // 
            this.bvtiPower.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bvtiPower.Appearance.Font")));
            this.bvtiPower.Appearance.Options.UseFont = true;
            this.bvtiPower.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("bvtiPower.AppearanceDisabled.Font")));
            this.bvtiPower.AppearanceDisabled.Options.UseFont = true;
            this.bvtiPower.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("bvtiPower.AppearanceHover.Font")));
            this.bvtiPower.AppearanceHover.Options.UseFont = true;
            this.bvtiPower.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("bvtiPower.AppearanceSelected.Font")));
            this.bvtiPower.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.bvtiPower, "bvtiPower");
            this.bvtiPower.ContentControl = this.backstageViewClientControl2;
            this.bvtiPower.Name = "bvtiPower";
            // 
            // PowerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.backstageViewControl1);
            this.Name = "PowerView";
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbePower2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOperation2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMonitor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeSleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.task2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTime2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbePower1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.task1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOperation1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTime1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNormal;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiPower;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private PolicyNormalView normalView;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbePower2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup rgOperation2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeMonitor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeSleep;
        private DevExpress.XtraEditors.CheckEdit task2;
        private DevExpress.XtraEditors.TimeEdit teTime2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeLock;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbePower1;
        private DevExpress.XtraEditors.CheckEdit task1;
        private DevExpress.XtraEditors.RadioGroup rgOperation1;
        private DevExpress.XtraEditors.TimeEdit teTime1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lcTitle;
    }
}
