/*
 * Edits a policy that pairs the common settings of an embedded PolicyNormalView with a tab of
 * eleven check boxes, each storing "1" when checked and "0" when not. LoadLayout hands the
 * CommonParam to the normal view, then parses its additional string into _htGPolicy and sets each
 * box from the entry keyed by that box's Name. GetSaveValue reverses this: it takes the normal
 * view's result, writes every box back into the same table and serializes it with
 * GroupPolicyData.CreateXml. Saving is refused unless at least one box is checked.
 */
namespace NSEC.View.Policy.Views.DesktopManagement
{
    using NSEC.Controls;
    using NSEC.Core.Models.Common;
    using DevExpress.XtraEditors;
    using NSEC.Core.Models.DesktopManagement;
    using System.Windows.Forms;
    using NSEC.View.Policy.CommonControls;
    
    public class GPolicyMonView : BaseModule
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNormal;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private PanelControl pcNormal;
        private PolicyNormalView normalView;
        private LabelControl labelControl1;
        private CheckEdit safemode;
        private CheckEdit lock_pc_name;
        private CheckEdit mmc;
        private CheckEdit netconfig;
        private CheckEdit share;
        private CheckEdit setup;
        private CheckEdit panel;
        private CheckEdit cmd;
        private CheckEdit regedit;
        private CheckEdit taskmgr;
        private LabelControl labelControl2;
        private LabelControl labelControl11;
        private LabelControl labelControl10;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl12;
        private CheckEdit wsl;

        /// <summary>
        /// Shared by load and save and keyed by control Name; it keeps any parsed keys that match
        /// no check box, so they are written back out unchanged.
        /// </summary>
        private System.Collections.Hashtable _htGPolicy = new System.Collections.Hashtable();

        public GPolicyMonView()
        {
            this.InitializeComponent();
        }

        public override void LoadLayout(object obj)
        {
            CommonParam cp = obj as CommonParam;

            // A null or non-CommonParam argument leaves both the normal view and the check boxes
            // untouched.
            if (cp == null) return;

            this.normalView.LoadLayout(cp);

            // With no additional data, _htGPolicy and every box keep their previous values instead
            // of being reset.
            if (!string.IsNullOrEmpty(cp.additional))
            {
                _htGPolicy = GroupPolicyData.GetGPolicyInfos(cp.additional);
                // A missing key yields "0", the unchecked value, so a policy absent from the
                // stored data loads unchecked.
                this.taskmgr.EditValue = GetDetail(taskmgr.Name);
                this.regedit.EditValue = GetDetail(regedit.Name);
                this.cmd.EditValue = GetDetail(cmd.Name);
                this.panel.EditValue = GetDetail(panel.Name);
                this.setup.EditValue = GetDetail(setup.Name);
                this.share.EditValue = GetDetail(share.Name);
                this.mmc.EditValue = GetDetail(mmc.Name);
                this.netconfig.EditValue = GetDetail(netconfig.Name);
                this.lock_pc_name.EditValue = GetDetail(lock_pc_name.Name);
                this.safemode.EditValue = GetDetail(safemode.Name);
                this.wsl.EditValue = GetDetail(wsl.Name);
            }
        }

        //구성정책이 없으면 0, 있으면 데이타를 리턴해준다.
        public string GetDetail(string policy)
        {
            // "0" matches ValueUnchecked on every box, e.g. GetDetail("wsl") on an empty table
            // gives "0".
            string val = "0";
            if (_htGPolicy.ContainsKey(policy))
            {
                return _htGPolicy[policy].ToString();
            }
            return val;
        }

        //입력한 구성정책 Xml을 만든다.
        private string GetAdditional()
        {
            // Each box overwrites its own key; keys loaded earlier for other names stay in the
            // table.
            _htGPolicy[taskmgr.Name] = this.taskmgr.EditValue;
            _htGPolicy[regedit.Name] = this.regedit.EditValue;
            _htGPolicy[cmd.Name] = this.cmd.EditValue;
            _htGPolicy[panel.Name] = this.panel.EditValue;
            _htGPolicy[setup.Name] = this.setup.EditValue;
            _htGPolicy[share.Name] = this.share.EditValue;
            _htGPolicy[mmc.Name] = this.mmc.EditValue;
            _htGPolicy[netconfig.Name] = this.netconfig.EditValue;
            _htGPolicy[lock_pc_name.Name] = this.lock_pc_name.EditValue;
            _htGPolicy[safemode.Name] = this.safemode.EditValue;
            _htGPolicy[wsl.Name] = this.wsl.EditValue;

            return GroupPolicyData.CreateXml(_htGPolicy);
        }

        public override object GetSaveValue()
        {
            // Falls back to a fresh CommonParam so the check-box result can still be reported.
            CommonParam cp = normalView.GetSaveValue() as CommonParam;
            if (cp == null) cp = new CommonParam();

            //한가지만 선택해도 저장되게...
            if (this.taskmgr.Checked || this.regedit.Checked || this.cmd.Checked || this.panel.Checked || this.setup.Checked || this.share.Checked || this.mmc.Checked || this.netconfig.Checked || this.lock_pc_name.Checked || this.safemode.Checked || this.wsl.Checked)
            {
                // Runs only when at least one box is checked; otherwise additional keeps whatever
                // the normal view returned.
                cp.retError = NSEC.Core.Models.Common.CommonError.NONE;
                cp.additional = this.GetAdditional();
            }
            else
            {
                // Reports the all-unchecked case as an error with a message text instead of
                // saving.
                cp.retError = NSEC.Core.Models.Common.CommonError.DB_ERROR;
                cp.retValue = NSEC.MP.Common.TextResources.Gpolicy002;
            }

            return cp;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box's Name set here doubles as its _htGPolicy key, so renaming a control changes
        /// the key it reads and writes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPolicyMonView));
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.wsl = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.safemode = new DevExpress.XtraEditors.CheckEdit();
            this.lock_pc_name = new DevExpress.XtraEditors.CheckEdit();
            this.mmc = new DevExpress.XtraEditors.CheckEdit();
            this.netconfig = new DevExpress.XtraEditors.CheckEdit();
            this.share = new DevExpress.XtraEditors.CheckEdit();
            this.setup = new DevExpress.XtraEditors.CheckEdit();
            this.panel = new DevExpress.XtraEditors.CheckEdit();
            this.cmd = new DevExpress.XtraEditors.CheckEdit();
            this.regedit = new DevExpress.XtraEditors.CheckEdit();
            this.taskmgr = new DevExpress.XtraEditors.CheckEdit();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.safemode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lock_pc_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netconfig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.share.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regedit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskmgr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            resources.ApplyResources(this.backstageViewControl1, "backstageViewControl1");
            ((DevExpress.XtraBars.Ribbon.BackstageViewControlItemCollecton)(this.backstageViewControl1.Items)).Add(this.bvtiNormal);
            ((DevExpress.XtraBars.Ribbon.BackstageViewControlItemCollecton)(this.backstageViewControl1.Items)).Add(this.backstageViewTabItem2);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.SelectedTab = this.bvtiNormal;
            this.backstageViewControl1.SelectedTabIndex = 0;
            this.backstageViewControl1.VisibleInDesignTime = true;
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
            this.backstageViewClientControl2.Controls.Add(this.labelControl12);
            this.backstageViewClientControl2.Controls.Add(this.wsl);
            this.backstageViewClientControl2.Controls.Add(this.labelControl11);
            this.backstageViewClientControl2.Controls.Add(this.labelControl10);
            this.backstageViewClientControl2.Controls.Add(this.labelControl9);
            this.backstageViewClientControl2.Controls.Add(this.labelControl8);
            this.backstageViewClientControl2.Controls.Add(this.labelControl7);
            this.backstageViewClientControl2.Controls.Add(this.labelControl6);
            this.backstageViewClientControl2.Controls.Add(this.labelControl5);
            this.backstageViewClientControl2.Controls.Add(this.labelControl4);
            this.backstageViewClientControl2.Controls.Add(this.labelControl3);
            this.backstageViewClientControl2.Controls.Add(this.labelControl2);
            this.backstageViewClientControl2.Controls.Add(this.labelControl1);
            this.backstageViewClientControl2.Controls.Add(this.safemode);
            this.backstageViewClientControl2.Controls.Add(this.lock_pc_name);
            this.backstageViewClientControl2.Controls.Add(this.mmc);
            this.backstageViewClientControl2.Controls.Add(this.netconfig);
            this.backstageViewClientControl2.Controls.Add(this.share);
            this.backstageViewClientControl2.Controls.Add(this.setup);
            this.backstageViewClientControl2.Controls.Add(this.panel);
            this.backstageViewClientControl2.Controls.Add(this.cmd);
            this.backstageViewClientControl2.Controls.Add(this.regedit);
            this.backstageViewClientControl2.Controls.Add(this.taskmgr);
            resources.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // wsl
            // 
            resources.ApplyResources(this.wsl, "wsl");
            this.wsl.Name = "wsl";
            this.wsl.Properties.AllowFocused = false;
            this.wsl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wsl.Properties.Appearance.Font")));
            this.wsl.Properties.Appearance.Options.UseFont = true;
            this.wsl.Properties.Caption = resources.GetString("wsl.Properties.Caption");
            this.wsl.Properties.ValueChecked = "1";
            this.wsl.Properties.ValueUnchecked = "0";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // safemode
            // 
            resources.ApplyResources(this.safemode, "safemode");
            this.safemode.Name = "safemode";
            this.safemode.Properties.AllowFocused = false;
            this.safemode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("safemode.Properties.Appearance.Font")));
            this.safemode.Properties.Appearance.Options.UseFont = true;
            this.safemode.Properties.Caption = resources.GetString("safemode.Properties.Caption");
            this.safemode.Properties.ValueChecked = "1";
            this.safemode.Properties.ValueUnchecked = "0";
            // 
            // lock_pc_name
            // 
            resources.ApplyResources(this.lock_pc_name, "lock_pc_name");
            this.lock_pc_name.Name = "lock_pc_name";
            this.lock_pc_name.Properties.AllowFocused = false;
            this.lock_pc_name.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lock_pc_name.Properties.Appearance.Font")));
            this.lock_pc_name.Properties.Appearance.Options.UseFont = true;
            this.lock_pc_name.Properties.Caption = resources.GetString("lock_pc_name.Properties.Caption");
            this.lock_pc_name.Properties.ValueChecked = "1";
            this.lock_pc_name.Properties.ValueUnchecked = "0";
            // 
            // mmc
            // 
            resources.ApplyResources(this.mmc, "mmc");
            this.mmc.Name = "mmc";
            this.mmc.Properties.AllowFocused = false;
            this.mmc.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mmc.Properties.Appearance.Font")));
            this.mmc.Properties.Appearance.Options.UseFont = true;
            this.mmc.Properties.Caption = resources.GetString("mmc.Properties.Caption");
            this.mmc.Properties.ValueChecked = "1";
            this.mmc.Properties.ValueUnchecked = "0";
            // 
            // netconfig
            // 
            resources.ApplyResources(this.netconfig, "netconfig");
            this.netconfig.Name = "netconfig";
            this.netconfig.Properties.AllowFocused = false;
            this.netconfig.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("netconfig.Properties.Appearance.Font")));
            this.netconfig.Properties.Appearance.Options.UseFont = true;
            this.netconfig.Properties.Caption = resources.GetString("netconfig.Properties.Caption");
            this.netconfig.Properties.ValueChecked = "1";
            this.netconfig.Properties.ValueUnchecked = "0";
            // 
            // share
            // 
            resources.ApplyResources(this.share, "share");
            this.share.Name = "share";
            this.share.Properties.AllowFocused = false;
            this.share.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("share.Properties.Appearance.Font")));
            this.share.Properties.Appearance.Options.UseFont = true;
            this.share.Properties.Caption = resources.GetString("share.Properties.Caption");
            this.share.Properties.ValueChecked = "1";
            this.share.Properties.ValueUnchecked = "0";
            // 
            // setup
            // 
            resources.ApplyResources(this.setup, "setup");
            this.setup.Name = "setup";
            this.setup.Properties.AllowFocused = false;
            this.setup.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("setup.Properties.Appearance.Font")));
            this.setup.Properties.Appearance.Options.UseFont = true;
            this.setup.Properties.AutoWidth = true;
            this.setup.Properties.Caption = resources.GetString("setup.Properties.Caption");
            this.setup.Properties.ValueChecked = "1";
            this.setup.Properties.ValueUnchecked = "0";
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            this.panel.Properties.AllowFocused = false;
            this.panel.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("panel.Properties.Appearance.Font")));
            this.panel.Properties.Appearance.Options.UseFont = true;
            this.panel.Properties.Caption = resources.GetString("panel.Properties.Caption");
            this.panel.Properties.ValueChecked = "1";
            this.panel.Properties.ValueUnchecked = "0";
            // 
            // cmd
            // 
            resources.ApplyResources(this.cmd, "cmd");
            this.cmd.Name = "cmd";
            this.cmd.Properties.AllowFocused = false;
            this.cmd.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmd.Properties.Appearance.Font")));
            this.cmd.Properties.Appearance.Options.UseFont = true;
            this.cmd.Properties.Caption = resources.GetString("cmd.Properties.Caption");
            this.cmd.Properties.ValueChecked = "1";
            this.cmd.Properties.ValueUnchecked = "0";
            // 
            // regedit
            // 
            resources.ApplyResources(this.regedit, "regedit");
            this.regedit.Name = "regedit";
            this.regedit.Properties.AllowFocused = false;
            this.regedit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("regedit.Properties.Appearance.Font")));
            this.regedit.Properties.Appearance.Options.UseFont = true;
            this.regedit.Properties.Caption = resources.GetString("regedit.Properties.Caption");
            this.regedit.Properties.ValueChecked = "1";
            this.regedit.Properties.ValueUnchecked = "0";
            // 
            // taskmgr
            // 
            resources.ApplyResources(this.taskmgr, "taskmgr");
            this.taskmgr.Name = "taskmgr";
            this.taskmgr.Properties.AllowFocused = false;
            this.taskmgr.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("taskmgr.Properties.Appearance.Font")));
            this.taskmgr.Properties.Appearance.Options.UseFont = true;
            this.taskmgr.Properties.Caption = resources.GetString("taskmgr.Properties.Caption");
            this.taskmgr.Properties.ValueChecked = "1";
            this.taskmgr.Properties.ValueUnchecked = "0";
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
            // backstageViewTabItem2
            // 
            this.backstageViewTabItem2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backstageViewTabItem2.Appearance.Font")));
            this.backstageViewTabItem2.Appearance.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("backstageViewTabItem2.AppearanceDisabled.Font")));
            this.backstageViewTabItem2.AppearanceDisabled.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceHover.Font = ((System.Drawing.Font)(resources.GetObject("backstageViewTabItem2.AppearanceHover.Font")));
            this.backstageViewTabItem2.AppearanceHover.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceSelected.Font = ((System.Drawing.Font)(resources.GetObject("backstageViewTabItem2.AppearanceSelected.Font")));
            this.backstageViewTabItem2.AppearanceSelected.Options.UseFont = true;
            resources.ApplyResources(this.backstageViewTabItem2, "backstageViewTabItem2");
            this.backstageViewTabItem2.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItem2.Name = "backstageViewTabItem2";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.backstageViewControl1);
            this.Name = "GPolicyMonView";
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.safemode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lock_pc_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netconfig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.share.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regedit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskmgr.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
