/*
 * Edits two settings: an on/off check box and a whole-number spin edit limited to 10–500. On load,
 * each control's own Name serves as the config key, its value is shown, and the same value is kept
 * in Tag as the baseline. The spin edit stays disabled unless the box is checked. OK builds a
 * ConfigData entry only for each control whose value differs from its Tag, then passes the list to
 * GlobalConfig in a single call. Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Services;

namespace NSEC.OneDLP.Views.DLPApproval
{
    public class DLPApprovalSettingForm : XtraForm
    {
        private IContainer components;

        private DevExpress.XtraEditors.PanelControl panelControl1;

        private DevExpress.XtraEditors.SimpleButton sbOk;

        private System.Windows.Forms.Splitter splitter1;

        private DevExpress.XtraEditors.SpinEdit server_clean_deapp;

        private DevExpress.XtraEditors.LabelControl lcClean;

        private DevExpress.XtraEditors.CheckEdit server_clean_deapp_on;

        public DLPApprovalSettingForm()
        {
            this.InitializeComponent();
        }

        private void DLPApprovalSettingForm_Load(object sender, EventArgs e)
        {
            try
			{
				int num = 0;
				// The return value is ignored, so a missing key leaves num at 0 and the box
				// unchecked. The short cast matches ValueChecked and ValueUnchecked of 1 and 0.
				GlobalConfig.GetInstance().GetConfigData(this.server_clean_deapp_on.Name, ref num);
				this.server_clean_deapp_on.EditValue = (short)num;
				this.server_clean_deapp_on.Tag = num;
				// The default is 30, but EditValue and Tag are replaced only when the lookup
				// succeeds. Otherwise the designer values of 30 and "30" remain.
				num = 30;
				if (GlobalConfig.GetInstance().GetConfigData(this.server_clean_deapp.Name, ref num))
				{
					this.server_clean_deapp.EditValue = num;
					this.server_clean_deapp.Tag = num;
				}
			}
			catch
			{
			}
			// This is called after the try, so the spin edit's Enabled state matches the box even
			// if loading threw. Any exception above is swallowed.
			this.CheckEdit_CheckedChanged(null, null);
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            List<ConfigData> list = new List<ConfigData>();
            // Tag may hold the designer string "0" or a loaded int, and Convert.ToInt16 handles
            // both, so only a real change adds an entry.
            if (Convert.ToInt16(this.server_clean_deapp_on.Tag) != Convert.ToInt16(this.server_clean_deapp_on.EditValue))
            {
                string name = this.server_clean_deapp_on.Name;
                // The Name is split at its first underscore: server_clean_deapp_on gives section
                // server and key clean_deapp_on. Checked is written as 0 or 1.
                list.Add(new ConfigData
                {
                    section = name.Substring(0, name.IndexOf('_')),
                    key = name.Substring(name.IndexOf('_') + 1),
                    value = Convert.ToInt16(this.server_clean_deapp_on.Checked).ToString()
                });
            }
            if (Convert.ToInt16(this.server_clean_deapp.Tag) != Convert.ToInt16(this.server_clean_deapp.EditValue))
            {
                string name2 = this.server_clean_deapp.Name;
                list.Add(new ConfigData
                {
                    section = name2.Substring(0, name2.IndexOf('_')),
                    key = name2.Substring(name2.IndexOf('_') + 1),
                    value = this.server_clean_deapp.EditValue.ToString()
                });
            }
            // This is called even when neither value changed, in which case the list is empty. The
            // DialogResult of OK on sbOk then closes the dialog.
            GlobalConfig.GetInstance().SetConfigDatas(list);
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.server_clean_deapp.Enabled = this.server_clean_deapp_on.Checked;
        }

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			int wM_KEYDOWN = 256;
			int wM_SYSKEYDOWN = 260;
			// Escape closes the form on either a key-down or a system key-down message (256 and
			// 260).
			if ((msg.Msg == wM_KEYDOWN || msg.Msg == wM_SYSKEYDOWN) && keyData == Keys.Escape)
			{
				base.Close();
			}
			// Skips the base implementation and returns false, so keys are reported as not handled
			// here.
			return false;
		}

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
            this.panelControl1 = new PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new SimpleButton();
            this.server_clean_deapp = new SpinEdit();
            this.lcClean = new LabelControl();
            this.server_clean_deapp_on = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.server_clean_deapp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.server_clean_deapp_on.Properties).BeginInit();
            base.SuspendLayout();
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 199);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(484, 50);
            this.panelControl1.TabIndex = 1;
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(194, 196, 203);
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(484, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            this.sbOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(393, 11);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(sbOk_Click);
			//
			// server_clean_deapp
			//
			this.server_clean_deapp.EditValue = new decimal(new int[] {
						30,
						0,
						0,
						0});
			this.server_clean_deapp.Location = new System.Drawing.Point(91, 57);
			this.server_clean_deapp.Name = "server_clean_deapp";
			this.server_clean_deapp.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.server_clean_deapp.Properties.Appearance.Options.UseFont = true;
			this.server_clean_deapp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.server_clean_deapp.Properties.IsFloatValue = false;
			this.server_clean_deapp.Properties.Mask.EditMask = "N00";
			this.server_clean_deapp.Properties.MaxValue = new decimal(new int[] {
						500,
						0,
						0,
						0});
			this.server_clean_deapp.Properties.MinValue = new decimal(new int[] {
						10,
						0,
						0,
						0});
			this.server_clean_deapp.Size = new System.Drawing.Size(63, 24);
			this.server_clean_deapp.TabIndex = 27;
			this.server_clean_deapp.Tag = "30";
			//
			// lcClean
			//
			this.lcClean.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcClean.Location = new System.Drawing.Point(160, 60);
			this.lcClean.Name = "lcClean";
			this.lcClean.Size = new System.Drawing.Size(72, 17);
			this.lcClean.TabIndex = 26;
			this.lcClean.Text = "天以前的记录";
			//
			// server_clean_deapp_on
			//
			this.server_clean_deapp_on.Location = new System.Drawing.Point(38, 58);
			this.server_clean_deapp_on.Name = "server_clean_deapp_on";
			this.server_clean_deapp_on.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.server_clean_deapp_on.Properties.Appearance.Options.UseFont = true;
			this.server_clean_deapp_on.Properties.Caption = "清理";
			this.server_clean_deapp_on.Properties.ValueChecked = ((short)(1));
			this.server_clean_deapp_on.Properties.ValueUnchecked = ((short)(0));
			this.server_clean_deapp_on.Size = new System.Drawing.Size(47, 21);
			this.server_clean_deapp_on.TabIndex = 25;
			this.server_clean_deapp_on.Tag = "0";
			this.server_clean_deapp_on.CheckedChanged += new System.EventHandler(CheckEdit_CheckedChanged);
            base.AcceptButton = this.sbOk;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(484, 249);
			base.Controls.Add(this.server_clean_deapp);
			base.Controls.Add(this.lcClean);
			base.Controls.Add(this.server_clean_deapp_on);
			base.Controls.Add(this.panelControl1);
            base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DLPApprovalSettingForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(DLPApprovalSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.server_clean_deapp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.server_clean_deapp_on.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
