/*
 * Policy editor view with two backstage tabs: the first embeds a shared normal policy view, the
 * second holds two three-item radio groups. LoadLayout hands a CommonParam to the normal view and,
 * when its additional text is present, parses it to set both groups. GetSaveValue reverses this:
 * it takes the normal view's param and replaces additional with XML built from the two selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NSEC.Core2.Views.DesktopManagement;
using NSEC.Core.Models.Common;

namespace NSEC.View.Policy.Views.DocSecurity
{
    public class UDiskMonView : NSEC.Controls.BaseModule
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDiskMonView));
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.rgReged = new DevExpress.XtraEditors.RadioGroup();
            this.lcRegistered = new DevExpress.XtraEditors.LabelControl();
            this.rgUnReged = new DevExpress.XtraEditors.RadioGroup();
            this.lcUnRegistered = new DevExpress.XtraEditors.LabelControl();
            this.lcDes = new DevExpress.XtraEditors.LabelControl();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgReged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnReged.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            resources.ApplyResources(this.backstageViewControl1, "backstageViewControl1");
            this.backstageViewControl1.Items.Add(this.bvtiNormal);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem2);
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
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            this.backstageViewClientControl2.Controls.Add(this.rgReged);
            this.backstageViewClientControl2.Controls.Add(this.lcRegistered);
            this.backstageViewClientControl2.Controls.Add(this.rgUnReged);
            this.backstageViewClientControl2.Controls.Add(this.lcUnRegistered);
            this.backstageViewClientControl2.Controls.Add(this.lcDes);
            resources.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcTitle.Appearance.Font")));
            this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lcTitle.Appearance.Options.UseFont = true;
            this.lcTitle.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lcTitle, "lcTitle");
            this.lcTitle.Name = "lcTitle";
            // 
            // rgReged
            // 
            resources.ApplyResources(this.rgReged, "rgReged");
            this.rgReged.Name = "rgReged";
            this.rgReged.Properties.AllowFocused = false;
            this.rgReged.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgReged.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rgReged.Properties.Appearance.Font")));
            this.rgReged.Properties.Appearance.Options.UseBackColor = true;
            this.rgReged.Properties.Appearance.Options.UseFont = true;
            this.rgReged.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgReged.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgReged.Properties.Items"))), resources.GetString("rgReged.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgReged.Properties.Items2"))), resources.GetString("rgReged.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgReged.Properties.Items4"))), resources.GetString("rgReged.Properties.Items5"))});
            // 
            // lcRegistered
            // 
            this.lcRegistered.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcRegistered.Appearance.Font")));
            this.lcRegistered.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcRegistered, "lcRegistered");
            this.lcRegistered.Name = "lcRegistered";
            // 
            // rgUnReged
            // 
            resources.ApplyResources(this.rgUnReged, "rgUnReged");
            this.rgUnReged.Name = "rgUnReged";
            this.rgUnReged.Properties.AllowFocused = false;
            this.rgUnReged.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUnReged.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rgUnReged.Properties.Appearance.Font")));
            this.rgUnReged.Properties.Appearance.Options.UseBackColor = true;
            this.rgUnReged.Properties.Appearance.Options.UseFont = true;
            this.rgUnReged.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUnReged.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgUnReged.Properties.Items"))), resources.GetString("rgUnReged.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgUnReged.Properties.Items2"))), resources.GetString("rgUnReged.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgUnReged.Properties.Items4"))), resources.GetString("rgUnReged.Properties.Items5"))});
            // 
            // lcUnRegistered
            // 
            this.lcUnRegistered.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcUnRegistered.Appearance.Font")));
            this.lcUnRegistered.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcUnRegistered, "lcUnRegistered");
            this.lcUnRegistered.Name = "lcUnRegistered";
            // 
            // lcDes
            // 
            this.lcDes.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcDes.Appearance.Font")));
            this.lcDes.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lcDes, "lcDes");
            this.lcDes.Name = "lcDes";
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
            this.Name = "UDiskMonView";
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgReged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnReged.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        private IContainer components;

        private BackstageViewControl backstageViewControl1;
        private BackstageViewClientControl backstageViewClientControl1;
        private BackstageViewClientControl backstageViewClientControl2;
        private BackstageViewTabItem bvtiNormal;
        private BackstageViewTabItem backstageViewTabItem2;
        private PanelControl pcNormal;
        private NSEC.View.Policy.CommonControls.PolicyNormalView normalView;

        private RadioGroup rgReged;
        private DevExpress.XtraEditors.LabelControl lcRegistered;
        private RadioGroup rgUnReged;
        private DevExpress.XtraEditors.LabelControl lcUnRegistered;
        private DevExpress.XtraEditors.LabelControl lcDes;
        private DevExpress.XtraEditors.LabelControl lcTitle;

        public UDiskMonView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Input that is not a CommonParam is ignored. When additional is null or empty, both radio
        /// groups keep their current selection.
        /// </summary>
        public override void LoadLayout(object obj)
        {
            CommonParam param = obj as CommonParam;
            if (param == null)
                return;

            normalView.LoadLayout(param);
            if (!string.IsNullOrEmpty(param.additional))
            {
                var _data = UDiskData.GetUDiskData(param.additional);
                // access1 maps to the unregistered group and access2 to the registered group.
                // GetAdditional must keep the same mapping.
                rgUnReged.EditValue = _data.access1;
                rgReged.EditValue = _data.access2;
            }
        }
        private string GetAdditional()
        {
            // access3 copies the registered selection and type is fixed at 0. A null EditValue
            // converts to 0.
            return UDiskData.CreateXml(new NSEC.Core.Models.DesktopManagement.UdiskPolicyDao()
            {
                access1 = Convert.ToInt16(rgUnReged.EditValue),
                access2 = Convert.ToInt16(rgReged.EditValue),
                access3 = Convert.ToInt16(rgReged.EditValue),
                type = 0
            });
        }
        public override object GetSaveValue()
        {
            CommonParam param = normalView.GetSaveValue() as CommonParam;
			// A fresh param is used when the normal view returns none, so saving still yields
			// success and the additional XML.
			if (param == null) param = new CommonParam();
            param.retError = CommonError.commStatus_Success;
            param.additional = GetAdditional();
            return param;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
