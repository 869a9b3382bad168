namespace NSEC.View.Policy.Views.NetManagement
{
    partial class MailCtrlView:NSEC.Controls.BaseModule
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.pcnormal = new DevExpress.XtraEditors.PanelControl();
            this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.lcsize_note = new DevExpress.XtraEditors.LabelControl();
            this.meFrom = new DevExpress.XtraEditors.MemoEdit();
            this.meTo = new DevExpress.XtraEditors.MemoEdit();
            this.ceTo = new DevExpress.XtraEditors.CheckEdit();
            this.ceFrom = new DevExpress.XtraEditors.CheckEdit();
            this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcnormal)).BeginInit();
            this.pcnormal.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backstageViewControl1.Items.AddRange(new DevExpress.XtraBars.Ribbon.BackstageViewItemBase[] {
            this.bvtiNormal,
            this.backstageViewTabItem2});
            this.backstageViewControl1.Location = new System.Drawing.Point(0, 0);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.SelectedTab = this.bvtiNormal;
            this.backstageViewControl1.SelectedTabIndex = 0;
            this.backstageViewControl1.Size = new System.Drawing.Size(807, 456);
            this.backstageViewControl1.TabIndex = 0;
            this.backstageViewControl1.Text = "backstageViewControl1";
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.pcnormal);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(675, 456);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // pcnormal
            // 
            this.pcnormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcnormal.Controls.Add(this.normalView);
            this.pcnormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcnormal.Location = new System.Drawing.Point(0, 0);
            this.pcnormal.Name = "pcnormal";
            this.pcnormal.Size = new System.Drawing.Size(675, 456);
            this.pcnormal.TabIndex = 0;
            // 
            // normalView
            // 
            this.normalView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalView.Location = new System.Drawing.Point(0, 0);
            this.normalView.Name = "normalView";
            this.normalView.Size = new System.Drawing.Size(675, 456);
            this.normalView.TabIndex = 0;
            this.normalView.ZoomFactor = 1F;
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.lcTitle);
            this.backstageViewClientControl2.Controls.Add(this.lcsize_note);
            this.backstageViewClientControl2.Controls.Add(this.meFrom);
            this.backstageViewClientControl2.Controls.Add(this.meTo);
            this.backstageViewClientControl2.Controls.Add(this.ceTo);
            this.backstageViewClientControl2.Controls.Add(this.ceFrom);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(675, 456);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lcTitle.Appearance.Options.UseFont = true;
            this.lcTitle.Appearance.Options.UseForeColor = true;
            this.lcTitle.Location = new System.Drawing.Point(29, 26);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new System.Drawing.Size(72, 17);
            this.lcTitle.TabIndex = 140;
            this.lcTitle.Text = "电子邮件管控";
            // 
            // lcsize_note
            // 
            this.lcsize_note.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcsize_note.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lcsize_note.Appearance.Options.UseFont = true;
            this.lcsize_note.Appearance.Options.UseForeColor = true;
            this.lcsize_note.Location = new System.Drawing.Point(29, 59);
            this.lcsize_note.Name = "lcsize_note";
            this.lcsize_note.Size = new System.Drawing.Size(372, 34);
            this.lcsize_note.TabIndex = 32;
            this.lcsize_note.Text = "只允许指定的邮箱发送电子邮件，或只允许将邮件发送到指定的邮箱。\r\n支持通配符 * 和 ? ，如：*@163.com。每个邮箱地址一行。";
            // 
            // meFrom
            // 
            this.meFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.meFrom.Location = new System.Drawing.Point(29, 136);
            this.meFrom.Name = "meFrom";
            this.meFrom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.meFrom.Properties.Appearance.Options.UseBackColor = true;
            this.meFrom.Size = new System.Drawing.Size(280, 291);
            this.meFrom.TabIndex = 35;
            // 
            // meTo
            // 
            this.meTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.meTo.Location = new System.Drawing.Point(347, 137);
            this.meTo.Name = "meTo";
            this.meTo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.meTo.Properties.Appearance.Options.UseBackColor = true;
            this.meTo.Size = new System.Drawing.Size(280, 290);
            this.meTo.TabIndex = 36;
            // 
            // ceTo
            // 
            this.ceTo.EditValue = "0";
            this.ceTo.Location = new System.Drawing.Point(347, 109);
            this.ceTo.Name = "ceTo";
            this.ceTo.Properties.AllowFocused = false;
            this.ceTo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceTo.Properties.Appearance.Options.UseFont = true;
            this.ceTo.Properties.Caption = "只允许将电子邮件发送到以下邮箱";
            this.ceTo.Properties.ValueChecked = "1";
            this.ceTo.Properties.ValueUnchecked = "0";
            this.ceTo.Size = new System.Drawing.Size(239, 21);
            this.ceTo.TabIndex = 34;
            this.ceTo.CheckedChanged += new System.EventHandler(this.ceTo_CheckedChanged);
            // 
            // ceFrom
            // 
            this.ceFrom.EditValue = "0";
            this.ceFrom.Location = new System.Drawing.Point(29, 109);
            this.ceFrom.Name = "ceFrom";
            this.ceFrom.Properties.AllowFocused = false;
            this.ceFrom.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceFrom.Properties.Appearance.Options.UseFont = true;
            this.ceFrom.Properties.Caption = "只允许以下邮箱发送电子邮件";
            this.ceFrom.Properties.ValueChecked = "1";
            this.ceFrom.Properties.ValueUnchecked = "0";
            this.ceFrom.Size = new System.Drawing.Size(181, 21);
            this.ceFrom.TabIndex = 33;
            this.ceFrom.CheckedChanged += new System.EventHandler(this.ceFrom_CheckedChanged);
            // 
            // bvtiNormal
            // 
            this.bvtiNormal.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvtiNormal.Appearance.Options.UseFont = true;
            this.bvtiNormal.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiNormal.AppearanceDisabled.Options.UseFont = true;
            this.bvtiNormal.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiNormal.AppearanceHover.Options.UseFont = true;
            this.bvtiNormal.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bvtiNormal.AppearanceSelected.Options.UseFont = true;
            this.bvtiNormal.Caption = "常规设置";
            this.bvtiNormal.ContentControl = this.backstageViewClientControl1;
            this.bvtiNormal.Name = "bvtiNormal";
            this.bvtiNormal.Selected = true;
            // 
            // backstageViewTabItem2
            // 
            this.backstageViewTabItem2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.backstageViewTabItem2.Appearance.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.backstageViewTabItem2.AppearanceDisabled.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.backstageViewTabItem2.AppearanceHover.Options.UseFont = true;
            this.backstageViewTabItem2.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.backstageViewTabItem2.AppearanceSelected.Options.UseFont = true;
            this.backstageViewTabItem2.Caption = "电子邮件管控";
            this.backstageViewTabItem2.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItem2.Name = "backstageViewTabItem2";
            // 
            // MailCtrlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.backstageViewControl1);
            this.Name = "MailCtrlView";
            this.Size = new System.Drawing.Size(807, 456);
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcnormal)).EndInit();
            this.pcnormal.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNormal;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private DevExpress.XtraEditors.PanelControl pcnormal;
        private CommonControls.PolicyNormalView normalView;
        private DevExpress.XtraEditors.LabelControl lcsize_note;
        private DevExpress.XtraEditors.MemoEdit meFrom;
        private DevExpress.XtraEditors.MemoEdit meTo;
        private DevExpress.XtraEditors.CheckEdit ceTo;
        private DevExpress.XtraEditors.CheckEdit ceFrom;
        private DevExpress.XtraEditors.LabelControl lcTitle;
    }
}
