using System.Drawing;

namespace NSEC.Common.Controls.Views
{
    partial class GuidText
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lcGuid = new DevExpress.XtraEditors.LabelControl();
            this.teGuid = new DevExpress.XtraEditors.TextEdit();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.teGuid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // lcGuid
            // 
            this.lcGuid.Location = new System.Drawing.Point(36, 7);
            this.lcGuid.Name = "lcGuid";
            this.lcGuid.Size = new System.Drawing.Size(32, 14);
            this.lcGuid.TabIndex = 0;
            this.lcGuid.Text = "lcGuid";
            // 
            // teGuid
            // 
            this.teGuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxvpMsg.SetIconAlignment(this.teGuid, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teGuid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.teGuid.Location = new System.Drawing.Point(0, 0);
            this.teGuid.Name = "teGuid";
            this.teGuid.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.teGuid.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teGuid.Properties.Appearance.Options.UseBorderColor = true;
            this.teGuid.Properties.Appearance.Options.UseFont = true;
            this.teGuid.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(110)))), ((int)(((byte)(190)))));
            this.teGuid.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.teGuid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.teGuid.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.teGuid.Properties.MaxLength = 29;
            this.teGuid.Properties.NullValuePrompt = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
            this.teGuid.Size = new System.Drawing.Size(461, 24);
            this.teGuid.TabIndex = 1;
            this.teGuid.TextChanged += new System.EventHandler(this.textEdit_TextChanged);
            this.teGuid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // GuidText
            // 
            this.Controls.Add(this.teGuid);
            this.Controls.Add(this.lcGuid);
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "GuidText";
            this.Size = new System.Drawing.Size(461, 21);
            ((System.ComponentModel.ISupportInitialize)(this.teGuid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 组件设计器生成的变量
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region DevExpress组件
        private DevExpress.XtraEditors.LabelControl lcGuid;
        private DevExpress.XtraEditors.TextEdit teGuid;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
        #endregion
    }
}
