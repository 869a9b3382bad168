/*
 * Shows a borderless acknowledgement dialog with nine clickable link editors. During designer
 * setup, each editor is wired to its own handler, and that handler opens one fixed web address
 * through the shell. The dialog closes when its OK button is clicked, or whenever it loses
 * activation, for example when the user switches to another window.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using NSEC.Common.Controls;
using NSEC.Common.Controls.Views;

namespace NSEC.Controls.Views.Trial
{
    public class Thanks : XtraForm
    {
        /// <summary>
        /// Designer component container. Nothing in the setup code creates it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SimpleButton sbOK;
        private LabelControl lcProductName;
        /// <summary>
        /// The link fields are matched to their OpenLink handlers by number. They are also stacked
        /// top to bottom in that order, 30 pixels apart: hleOpen1 at y 61, hleOpen2 at 91, and so
        /// on up to hleOpen9 at 301.
        /// </summary>
        private SelfLink hleOpen1;
        private SelfLink hleOpen9;
        private SelfLink hleOpen8;
        private SelfLink hleOpen7;
        private SelfLink hleOpen6;
        private SelfLink hleOpen5;
        private SelfLink hleOpen4;
        private SelfLink hleOpen3;
        private SelfLink hleOpen2;

        public Thanks()
        {
            // Creates, places and wires every control. Without this call the fields stay null and
            // no click, link or deactivate handler is attached.
            InitializeComponent();
        }

        private void sbOK_Click(object sender, System.EventArgs e)
        {
            // Closing here ends the dialog. When the form is shown modally, this also returns
            // control to the caller.
            Close();
        }

        private void Thanks_Deactivate(object sender, System.EventArgs e)
        {
            // Deactivate fires as soon as another window gains activation, so clicking outside the
            // dialog dismisses it just like OK does.
            Close();
        }

        private void hleOpen1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Any exception from launching the address is swallowed, so a failed launch shows no
            // message and the dialog does nothing further.
            try
            {
                System.Diagnostics.Process.Start("http://www.terrainformatica.com/");
            }
            catch
            { }
        }

        private void hleOpen2_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.grinninglizard.com/tinyxml/");
            }
            catch
            { }
        }

        private void hleOpen3_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.zlib.net/");
            }
            catch
            { }
        }

        private void hleOpen4_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://sourceforge.net/projects/sevenzip/files/");
            }
            catch
            { }
        }

        private void hleOpen5_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sqlite.org/");
            }
            catch
            { }
        }

        private void hleOpen6_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://openvpn.net/index.php/license.html");
            }
            catch
            { }
        }

        private void hleOpen7_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.openssl.org/");
            }
            catch
            { }
        }

        private void hleOpen8_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.libpng.org/pub/png/libpng.html");
            }
            catch
            { }
        }

        private void hleOpen9_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://libjpeg.sourceforge.net/");
            }
            catch
            { }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; the finalizer path leaves
            // them alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the form's own window and child controls are always released.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.sbOK = new DevExpress.XtraEditors.SimpleButton();
			this.lcProductName = new DevExpress.XtraEditors.LabelControl();
			this.hleOpen2 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen3 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen4 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen5 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen6 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen7 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen8 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen9 = new NSEC.Common.Controls.Views.SelfLink();
			this.hleOpen1 = new NSEC.Common.Controls.Views.SelfLink();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// sbOK
			// 
			this.sbOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sbOK.Appearance.Options.UseFont = true;
			this.sbOK.Location = new System.Drawing.Point(268, 377);
			this.sbOK.Name = "sbOK";
			this.sbOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.sbOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.sbOK.Size = new System.Drawing.Size(89, 27);
			this.sbOK.TabIndex = 17;
			this.sbOK.Text = "确定";
			this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
			// 
			// lcProductName
			// 
			this.lcProductName.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcProductName.Appearance.Options.UseFont = true;
			this.lcProductName.Location = new System.Drawing.Point(28, 28);
			this.lcProductName.Name = "lcProductName";
			this.lcProductName.Size = new System.Drawing.Size(264, 17);
			this.lcProductName.TabIndex = 19;
			this.lcProductName.Text = "本产品使用以下开源组件，感谢他们的无私奉献。";
			// 
			// hleOpen2
			// 
			this.hleOpen2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen2.EditValue = "tinyxml，版权所有 © grinninglizard.com";
			this.hleOpen2.Location = new System.Drawing.Point(28, 91);
			this.hleOpen2.Name = "hleOpen2";
			this.hleOpen2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen2.Properties.Appearance.Options.UseFont = true;
			this.hleOpen2.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen2.Size = new System.Drawing.Size(313, 24);
			this.hleOpen2.TabIndex = 34;
			this.hleOpen2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen2_OpenLink);
			// 
			// hleOpen3
			// 
			this.hleOpen3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen3.EditValue = "Zlib，版权所有 © Jean-loup Gailly and Mark Adler";
			this.hleOpen3.Location = new System.Drawing.Point(28, 121);
			this.hleOpen3.Name = "hleOpen3";
			this.hleOpen3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen3.Properties.Appearance.Options.UseFont = true;
			this.hleOpen3.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen3.Size = new System.Drawing.Size(313, 24);
			this.hleOpen3.TabIndex = 33;
			this.hleOpen3.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen3_OpenLink);
			// 
			// hleOpen4
			// 
			this.hleOpen4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen4.EditValue = "7-Zip，版权所有 © Igor Pavlov";
			this.hleOpen4.Location = new System.Drawing.Point(28, 151);
			this.hleOpen4.Name = "hleOpen4";
			this.hleOpen4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen4.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen4.Properties.Appearance.Options.UseFont = true;
			this.hleOpen4.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen4.Size = new System.Drawing.Size(313, 24);
			this.hleOpen4.TabIndex = 32;
			this.hleOpen4.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen4_OpenLink);
			// 
			// hleOpen5
			// 
			this.hleOpen5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen5.EditValue = "SQLite，版权所有 © sqlite.org";
			this.hleOpen5.Location = new System.Drawing.Point(28, 181);
			this.hleOpen5.Name = "hleOpen5";
			this.hleOpen5.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen5.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen5.Properties.Appearance.Options.UseFont = true;
			this.hleOpen5.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen5.Size = new System.Drawing.Size(313, 24);
			this.hleOpen5.TabIndex = 31;
			this.hleOpen5.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen5_OpenLink);
			// 
			// hleOpen6
			// 
			this.hleOpen6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen6.EditValue = "OpenVPN，GPLv2许可证";
			this.hleOpen6.Location = new System.Drawing.Point(28, 211);
			this.hleOpen6.Name = "hleOpen6";
			this.hleOpen6.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen6.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen6.Properties.Appearance.Options.UseFont = true;
			this.hleOpen6.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen6.Size = new System.Drawing.Size(313, 24);
			this.hleOpen6.TabIndex = 30;
			this.hleOpen6.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen6_OpenLink);
			// 
			// hleOpen7
			// 
			this.hleOpen7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen7.EditValue = "OpenSSL，版权所有 © The OpenSSL Project";
			this.hleOpen7.Location = new System.Drawing.Point(28, 241);
			this.hleOpen7.Name = "hleOpen7";
            this.hleOpen7.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen7.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen7.Properties.Appearance.Options.UseFont = true;
			this.hleOpen7.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen7.Size = new System.Drawing.Size(313, 24);
			this.hleOpen7.TabIndex = 29;
			this.hleOpen7.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen7_OpenLink);
			// 
			// hleOpen8
			// 
			this.hleOpen8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen8.EditValue = "libPNG，版权所有 © Glenn Randers-Pehrson";
			this.hleOpen8.Location = new System.Drawing.Point(28, 271);
			this.hleOpen8.Name = "hleOpen8";
            this.hleOpen8.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen8.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen8.Properties.Appearance.Options.UseFont = true;
			this.hleOpen8.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen8.Size = new System.Drawing.Size(313, 24);
			this.hleOpen8.TabIndex = 28;
			this.hleOpen8.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen8_OpenLink);
			// 
			// hleOpen9
			// 
			this.hleOpen9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen9.EditValue = "libJPEG，版权所有 © Thomas G. Lane";
			this.hleOpen9.Location = new System.Drawing.Point(28, 301);
			this.hleOpen9.Name = "hleOpen9";
            this.hleOpen9.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen9.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen9.Properties.Appearance.Options.UseFont = true;
			this.hleOpen9.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen9.Size = new System.Drawing.Size(313, 24);
			this.hleOpen9.TabIndex = 27;
			this.hleOpen9.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen9_OpenLink);
			// 
			// hleOpen1
			// 
			this.hleOpen1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleOpen1.EditValue = "HTMLayout，版权所有 © Terra Informatica Software";
			this.hleOpen1.Location = new System.Drawing.Point(28, 61);
			this.hleOpen1.Name = "hleOpen1";
			this.hleOpen1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleOpen1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleOpen1.Properties.Appearance.Options.UseFont = true;
			this.hleOpen1.Properties.Appearance.Options.UseForeColor = true;
			this.hleOpen1.Size = new System.Drawing.Size(313, 24);
			this.hleOpen1.TabIndex = 26;
			this.hleOpen1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOpen1_OpenLink);
			// 
			// Thanks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(369, 416);
			this.Controls.Add(this.hleOpen2);
			this.Controls.Add(this.hleOpen3);
			this.Controls.Add(this.hleOpen4);
			this.Controls.Add(this.hleOpen5);
			this.Controls.Add(this.hleOpen6);
			this.Controls.Add(this.hleOpen7);
			this.Controls.Add(this.hleOpen8);
			this.Controls.Add(this.hleOpen9);
			this.Controls.Add(this.hleOpen1);
			this.Controls.Add(this.lcProductName);
			this.Controls.Add(this.sbOK);
			this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Thanks";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "特别鸣谢";
			this.Deactivate += new System.EventHandler(this.Thanks_Deactivate);
			((System.ComponentModel.ISupportInitialize)(this.hleOpen2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleOpen1.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
