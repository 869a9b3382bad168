/*
 * Edits one policy's user identity settings in two backstage tabs: a shared general panel
 * (normalView) and an identity tab with an offline-login check box, an audit-mode choice and an
 * all-versus-specified user choice. LoadLayout fills the controls from a CommonParam, turning its
 * additional string into an AccountPolicy through AccountsData. GetSaveValue does the reverse and
 * serializes the controls back through AccountsData.CreateXml. The sids field carries the chosen
 * account ids between load, the account picker callback and save.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using NSEC.Common.Controls.Views;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.View.Collection.Util;
using NSEC.View.Collection.View.Operation;
using NSEC.View.Policy.CommonControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NSEC.View.Policy.Views.Operations
{
    /// <summary>
    /// 模块名称： 用户身份认证视图类UserIDentityView
    /// 引用程序集：无
    /// 内部定义类：无
    /// <since>2014-1-16</since>
    /// </summary>
    public class UserIDentityView : BaseModule
    {
        private System.ComponentModel.IContainer components = null;
        private BackstageViewControl backstageViewControl1;
        private BackstageViewClientControl backstageViewClientControl1;
        private BackstageViewClientControl backstageViewClientControl2;
        private BackstageViewTabItem bvtiNormal;
        private BackstageViewTabItem backstageViewTabItem2;
        private PolicyNormalView normalView;
        private LabelControl lcTitle;
        private LabelControl lcDes;
        private LabelControl labelControl3;
        private CheckEdit ceOffline;
        private LabelControl labelControl1;
        private RadioGroup rgAuditMode;
        private SelfLink sfUser;
        private RadioGroup rgUser;
        /// <summary>
        /// Ids of the specifically chosen accounts. Load and the picker callback each replace it
        /// with a new list, and GetAdditional reads it only when allAccount is not 1.
        /// </summary>
        private List<string> sids = new List<string>();
        public UserIDentityView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 功能描述	： 加载视图
        /// 参数说明	： [in]	object obj 共通参数实体类
        /// <since>2013-11-24</since>
        /// </summary>
        public override void LoadLayout(object obj)
        {
            CommonParam com = obj as CommonParam;
            // If obj is not a CommonParam, nothing is loaded, not even normalView, so the designer
            // defaults remain.
            if (com == null)
            {
                return;
            }
            this.normalView.LoadLayout(com);
            // With empty additional the designer defaults stay: all users (1), offline allowed
            // (1), audit mode 0.
            if (!string.IsNullOrEmpty(com.additional))
            {
                AccountPolicy poli = AccountsData.GetPolicyes(com.additional);
                this.rgAuditMode.EditValue = poli.auditMode;
                this.ceOffline.EditValue = poli.offline;
                this.rgUser.EditValue = poli.allAccount;
                sids = new List<string>(poli.sids);
                InitSid(poli.allAccount, poli.sids.Count);
            }
            // Called directly so that sfUser visibility matches rgUser on every load, including
            // when additional was empty.
            rgUser_SelectedIndexChanged(null,null);
        }

        /// <summary>
        /// flg is the allAccount value. 1 selects the UserSelect2 caption. Otherwise count chooses
        /// the caption: 0 gives UserSelect3 at width 92, and 3 gives UserSelect4 formatted with 3
        /// at width 140.
        /// </summary>
        private void InitSid(int flg,int count)
        {
            if (flg == 1)
            {
                this.sfUser.Text = TextResources.UserSelect2;
                this.sfUser.Width = 140;
                return;
            }
            if (count <= 0)
            {
                this.sfUser.Text = TextResources.UserSelect3;
                this.sfUser.Width = 92;
            }
            else
            {
                this.sfUser.Text = string.Format(TextResources.UserSelect4, count);
                this.sfUser.Width = 140;
            }
        }
        
        /// <summary>
        /// 功能描述	：获取扩展信息
        /// 参数说明	：[in] 无
        /// 返回值		：[out] string 扩展信息
        /// <since>2015-2-9</since>
        /// </summary>
        private string GetAdditional()
        {
            AccountPolicy policy = new AccountPolicy();
            if (this.ceOffline.EditValue != null)
            {
                policy.offline = Convert.ToInt16(this.ceOffline.EditValue);
            }
            if (this.rgAuditMode.EditValue != null)
            {
                policy.auditMode = Convert.ToInt16(this.rgAuditMode.EditValue);
            }
            if (this.rgUser.EditValue != null)
            {
                policy.allAccount = Convert.ToInt16(this.rgUser.EditValue);
            }

            // For all accounts, sids is rebuilt from the full user list at save time, and the
            // stored sids field is ignored.
            if (policy.allAccount == 1)
            {
                List<AccountsInfo> temp = AccountsData.GetSelfUserList();
                policy.sids = new List<string>(temp.Select(s => s.sid));
            }
            else
            {
                policy.sids = new List<string>(sids);
            }
            return AccountsData.CreateXml(policy);
        }
        
        /// <summary>
        /// 功能描述	：选择用户FORM回调
        /// 参数说明	：[in] 无
        /// 返回值		：[out] void
        /// <since>2015-2-9</since>
        /// </summary>
        private void GetSelectUser(object obj1, object obj2)
        {
            // Invoked through AccountSelectForm.UserEvent. obj1 is the chosen id list and obj2 is
            // a flag that becomes InitSid's flg.
            if (obj1 == null || obj2 == null)
            {
                return;
            }
            List<string> tempLsit = obj1 as List<string>;
            int check = Convert.ToInt16(obj2);
            sids = new List<string>(tempLsit);
            InitSid(check, sids.Count);
        }

        /// <summary>
        /// 功能描述	：选择登录用户
        /// 参数说明	：[in] 无
        /// 返回值		：[out] void
        /// <since>2015-1-6</since>
        /// </summary>
        private void sfUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The current sids and the full account list are handed to the picker. The handler is
            // attached before the modal ShowDialog so that the selection arrives while it is open,
            // and the form is disposed afterwards.
            List<AccountsInfo> data = AccountsData.GetSelfUserList();
            
            var frm = new AccountSelectForm(this.sids,data);
            frm.UserEvent += this.GetSelectUser;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 功能描述	：选择切换
        /// 参数说明	：[in] 无
        /// 返回值		：[out] void
        /// <since>2015-1-6</since>
        /// </summary>
        private void rgUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The picker link shows only for "specified users" (value 0).
            this.sfUser.Visible = Convert.ToInt16(this.rgUser.EditValue) == 0 ? true : false;
        }
        /// <summary>
        /// 功能描述	：获取保存值
        /// 参数说明	：[in] 无
        /// 返回值		：[out] object 保存的值反回类型为commonparam
        /// <since>2013-11-24</since>
        /// </summary>
        public override object GetSaveValue()
        {
            // The general tab's result is the base. A null result is replaced with a new
            // CommonParam so that an error code can still be set.
            CommonParam com = this.normalView.GetSaveValue() as CommonParam;
            if (com == null)
            {
                com = new CommonParam();
            }
            // "Specified users" with no ids makes the link tick and returns SelectError without
            // setting additional.
            if (Convert.ToInt16(this.rgUser.EditValue) == 0 && sids.Count <= 0)
            {
                sfUser.LinkTick();
                com.retError = CommonError.SelectError;
            }
            else
            {
                com.retError = CommonError.Success;
                com.additional = this.GetAdditional();
            }
            return com;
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
        /// The rgUser items and the ceOffline checked and unchecked values are shorts 1 and 0,
        /// which matches the Convert.ToInt16 comparisons against 0 and 1 elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.backstageViewControl1 = new BackstageViewControl();
            this.backstageViewClientControl1 = new BackstageViewClientControl();
            this.backstageViewClientControl2 = new BackstageViewClientControl();
            this.sfUser = new SelfLink();
            this.rgUser = new RadioGroup();
            this.labelControl3 = new LabelControl();
            this.ceOffline = new CheckEdit();
            this.labelControl1 = new LabelControl();
            this.rgAuditMode = new RadioGroup();
            this.lcDes = new LabelControl();
            this.lcTitle = new LabelControl();
            this.bvtiNormal = new BackstageViewTabItem();
            this.backstageViewTabItem2 = new BackstageViewTabItem();
            this.normalView = new PolicyNormalView();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOffline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuditMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.ColorScheme = RibbonControlColorScheme.Yellow;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Items.Add(this.bvtiNormal);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem2);
            this.backstageViewControl1.Location = new Point(0, 0);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.SelectedTab = this.bvtiNormal;
            this.backstageViewControl1.SelectedTabIndex = 0;
            this.backstageViewControl1.Size = new Size(807, 456);
            this.backstageViewControl1.TabIndex = 0;
            this.backstageViewControl1.Text = "backstageViewControl1";
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.normalView);
            this.backstageViewClientControl1.Location = new Point(132, 0);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new Size(675, 456);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.sfUser);
            this.backstageViewClientControl2.Controls.Add(this.rgUser);
            this.backstageViewClientControl2.Controls.Add(this.labelControl3);
            this.backstageViewClientControl2.Controls.Add(this.ceOffline);
            this.backstageViewClientControl2.Controls.Add(this.labelControl1);
            this.backstageViewClientControl2.Controls.Add(this.rgAuditMode);
            this.backstageViewClientControl2.Controls.Add(this.lcDes);
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            this.backstageViewClientControl2.Location = new Point(132, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new Size(675, 456);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // sfUser
            // 
            this.sfUser.Cursor = Cursors.Hand;
            this.sfUser.EditValue = "请选择用户";
            this.sfUser.Location = new Point(371, 106);
            this.sfUser.Name = "sfUser";
            this.sfUser.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.sfUser.Properties.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.sfUser.Properties.Appearance.Options.UseFont = true;
            this.sfUser.Properties.Appearance.Options.UseForeColor = true;
            this.sfUser.Size = new Size(72, 24);
            this.sfUser.TabIndex = 148;
            this.sfUser.Tag = "0";
            this.sfUser.OpenLink += new OpenLinkEventHandler(this.sfUser_OpenLink);
            // 
            // rgUser
            // 
            this.rgUser.EditValue = ((short)(1));
            this.rgUser.Location = new Point(147, 105);
            this.rgUser.Name = "rgUser";
            this.rgUser.Properties.AllowFocused = false;
            this.rgUser.Properties.Appearance.BackColor = Color.Transparent;
            this.rgUser.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rgUser.Properties.Appearance.Options.UseBackColor = true;
            this.rgUser.Properties.Appearance.Options.UseFont = true;
            this.rgUser.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgUser.Properties.Columns = 3;
            this.rgUser.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(((short)(1)), "所有用户"),
                new RadioGroupItem(((short)(0)), "指定用户")});
            this.rgUser.Size = new Size(266, 22);
            this.rgUser.TabIndex = 149;
            this.rgUser.SelectedIndexChanged += new EventHandler(this.rgUser_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new Point(30, 108);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(84, 17);
            this.labelControl3.TabIndex = 147;
            this.labelControl3.Text = "用户登录权限：";
            // 
            // ceOffline
            // 
            this.ceOffline.EditValue = ((short)(1));
            this.ceOffline.Location = new Point(29, 365);
            this.ceOffline.Name = "ceOffline";
            this.ceOffline.Properties.AllowFocused = false;
            this.ceOffline.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ceOffline.Properties.Appearance.Options.UseFont = true;
            this.ceOffline.Properties.Caption = "允许登录离线终端";
            this.ceOffline.Properties.ValueChecked = ((short)(1));
            this.ceOffline.Properties.ValueUnchecked = ((short)(0));
            this.ceOffline.Size = new Size(149, 21);
            this.ceOffline.TabIndex = 145;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(30, 154);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(108, 17);
            this.labelControl1.TabIndex = 143;
            this.labelControl1.Text = "审计记录关联身份：";
            // 
            // rgAuditMode
            // 
            this.rgAuditMode.EditValue = ((short)(0));
            this.rgAuditMode.Location = new Point(147, 150);
            this.rgAuditMode.Name = "rgAuditMode";
            this.rgAuditMode.Properties.AllowFocused = false;
            this.rgAuditMode.Properties.Appearance.BackColor = Color.Transparent;
            this.rgAuditMode.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rgAuditMode.Properties.Appearance.Options.UseBackColor = true;
            this.rgAuditMode.Properties.Appearance.Options.UseFont = true;
            this.rgAuditMode.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgAuditMode.Properties.Columns = 3;
            this.rgAuditMode.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(((short)(0)), "Windows 用户"),
                new RadioGroupItem(((short)(1)), "自定义用户")});
            this.rgAuditMode.Size = new Size(266, 22);
            this.rgAuditMode.TabIndex = 142;
            // 
            // lcDes
            // 
            this.lcDes.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lcDes.Appearance.Options.UseFont = true;
            this.lcDes.Location = new Point(29, 60);
            this.lcDes.Name = "lcDes";
            this.lcDes.Size = new Size(228, 17);
            this.lcDes.TabIndex = 2;
            this.lcDes.Text = "可指定用户登录权限及审计记录关联身份。";
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lcTitle.Appearance.ForeColor = Color.FromArgb(43, 87, 154);
            this.lcTitle.Appearance.Options.UseFont = true;
            this.lcTitle.Appearance.Options.UseForeColor = true;
            this.lcTitle.Location = new Point(29, 26);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new Size(72, 17);
            this.lcTitle.TabIndex = 141;
            this.lcTitle.Text = "身份认证设置";
            // 
            // bvtiNormal
            // 
            this.bvtiNormal.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bvtiNormal.Appearance.Options.UseFont = true;
            this.bvtiNormal.AppearanceDisabled.Font = new Font("微软雅黑", 9F);
            this.bvtiNormal.AppearanceDisabled.Options.UseFont = true;
            this.bvtiNormal.AppearanceHover.Font = new Font("微软雅黑", 9F);
            this.bvtiNormal.AppearanceHover.Options.UseFont = true;
            this.bvtiNormal.AppearanceSelected.Font = new Font("微软雅黑", 9F);
            this.bvtiNormal.AppearanceSelected.Options.UseFont = true;
            this.bvtiNormal.Caption = "常规设置";
            this.bvtiNormal.ContentControl = this.backstageViewClientControl1;
            this.bvtiNormal.Name = "bvtiNormal";
            this.bvtiNormal.Selected = true;
            // 
            // backstageViewTabItem2
            // 
            this.backstageViewTabItem2.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.backstageViewTabItem2.Appearance.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceDisabled.Font = new Font("微软雅黑", 9F);
            this.backstageViewTabItem2.AppearanceDisabled.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceHover.Font = new Font("微软雅黑", 9F);
            this.backstageViewTabItem2.AppearanceHover.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceSelected.Font = new Font("微软雅黑", 9F);
            this.backstageViewTabItem2.AppearanceSelected.Options.UseFont = true;
            this.backstageViewTabItem2.Caption = "身份认证";
            this.backstageViewTabItem2.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItem2.Name = "backstageViewTabItem2";
            // 
            // normalView
            // 
            this.normalView.Dock = DockStyle.Fill;
            this.normalView.Location = new Point(0, 0);
            this.normalView.Name = "normalView";
            this.normalView.Size = new Size(675, 456);
            this.normalView.TabIndex = 1;
            this.normalView.ZoomFactor = 1F;
            // 
            // UserIDentityView
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.backstageViewControl1);
            this.Name = "UserIDentityView";
            this.Size = new Size(807, 456);
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOffline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuditMode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
