namespace NSEC.View.Collection.CommonControl
{
    partial class SelfImageComboBoxEdit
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelfImageComboBoxEdit));
            this.imageComboBoxEdit2 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageComboBoxEdit2
            // 
            this.imageComboBoxEdit2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageComboBoxEdit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageComboBoxEdit2.EditValue = ((short)(2));

            this.imageComboBoxEdit2.Location = new System.Drawing.Point(3, 0);
            this.imageComboBoxEdit2.Name = "imageComboBoxEdit2";
            this.imageComboBoxEdit2.Properties.AllowFocused = false;
            this.imageComboBoxEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imageComboBoxEdit2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.imageComboBoxEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.imageComboBoxEdit2.Properties.Appearance.Options.UseFont = true;
            this.imageComboBoxEdit2.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.imageComboBoxEdit2.Properties.AppearanceDropDown.Options.UseFont = true;
            this.imageComboBoxEdit2.Properties.AutoHeight = false;
            this.imageComboBoxEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageComboBoxEdit2.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F5);
            this.imageComboBoxEdit2.Properties.ContextImageOptions.Alignment = DevExpress.XtraEditors.ContextImageAlignment.MiddleRight;
            this.imageComboBoxEdit2.Properties.ContextImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageComboBoxEdit2.Properties.ContextImageOptions.SvgImage")));
            this.imageComboBoxEdit2.Properties.ContextImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.imageComboBoxEdit2.Properties.DropDownItemHeight = 25;
            this.imageComboBoxEdit2.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.HotFlat;
            this.imageComboBoxEdit2.Properties.Popup += new System.EventHandler(this.imageComboBoxEdit1_Properties_Popup);
            this.imageComboBoxEdit2.Size = new System.Drawing.Size(96, 26);
            this.imageComboBoxEdit2.TabIndex = 60;
            this.imageComboBoxEdit2.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit2_SelectedIndexChanged);
            this.imageComboBoxEdit2.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.imageComboBoxEdit2_CloseUp);
            this.imageComboBoxEdit2.MouseLeave += new System.EventHandler(this.imageComboBoxEdit2_MouseLeave);
            this.imageComboBoxEdit2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageComboBoxEdit2_MouseMove);

            // 
            // SelfImageComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.imageComboBoxEdit2);
            this.Name = "SelfImageComboBoxEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(99, 26);
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit2;
       
    }
}
