namespace NSEC.View.Collection.View.DesktopManagement
{
    partial class AppBanListView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppBanListView));
            this.tlSoftBan = new DevExpress.XtraTreeList.TreeList();
            this.tlcSoftCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tlSoftBan)).BeginInit();
            this.SuspendLayout();
            // 
            // tlSoftBan
            // 
            resources.ApplyResources(this.tlSoftBan, "tlSoftBan");
            this.tlSoftBan.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlSoftBan.Appearance.HeaderPanel.Font")));
            this.tlSoftBan.Appearance.HeaderPanel.FontSizeDelta = ((int)(resources.GetObject("tlSoftBan.Appearance.HeaderPanel.FontSizeDelta")));
            this.tlSoftBan.Appearance.HeaderPanel.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tlSoftBan.Appearance.HeaderPanel.FontStyleDelta")));
            this.tlSoftBan.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tlSoftBan.Appearance.HeaderPanel.GradientMode")));
            this.tlSoftBan.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("tlSoftBan.Appearance.HeaderPanel.Image")));
            this.tlSoftBan.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlSoftBan.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("tlSoftBan.Appearance.Row.Font")));
            this.tlSoftBan.Appearance.Row.FontSizeDelta = ((int)(resources.GetObject("tlSoftBan.Appearance.Row.FontSizeDelta")));
            this.tlSoftBan.Appearance.Row.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tlSoftBan.Appearance.Row.FontStyleDelta")));
            this.tlSoftBan.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tlSoftBan.Appearance.Row.GradientMode")));
            this.tlSoftBan.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("tlSoftBan.Appearance.Row.Image")));
            this.tlSoftBan.Appearance.Row.Options.UseFont = true;
            this.tlSoftBan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlSoftBan.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSoftCaption});
            this.tlSoftBan.KeyFieldName = "KeyFieldName";
            this.tlSoftBan.Name = "tlSoftBan";
            this.tlSoftBan.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlSoftBan.OptionsBehavior.Editable = false;
            this.tlSoftBan.OptionsView.ShowCheckBoxes = true;
            this.tlSoftBan.OptionsView.ShowHorzLines = false;
            this.tlSoftBan.OptionsView.ShowIndicator = false;
            this.tlSoftBan.OptionsView.ShowVertLines = false;
            this.tlSoftBan.ParentFieldName = "ParentFieldName";
            this.tlSoftBan.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlSoftBan_AfterCheckNode);
            this.tlSoftBan.NodesReloaded += new System.EventHandler(this.tlSoftBan_NodesReloaded);
            // 
            // tlcSoftCaption
            // 
            resources.ApplyResources(this.tlcSoftCaption, "tlcSoftCaption");
            this.tlcSoftCaption.FieldName = "name";
            this.tlcSoftCaption.ImageOptions.ImageIndex = ((int)(resources.GetObject("tlcSoftCaption.ImageOptions.ImageIndex")));
            this.tlcSoftCaption.Name = "tlcSoftCaption";
            this.tlcSoftCaption.OptionsColumn.AllowMove = false;
            this.tlcSoftCaption.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // AppBanListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlSoftBan);
            this.Name = "AppBanListView";
            ((System.ComponentModel.ISupportInitialize)(this.tlSoftBan)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraTreeList.TreeList tlSoftBan;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSoftCaption;
    }
}
