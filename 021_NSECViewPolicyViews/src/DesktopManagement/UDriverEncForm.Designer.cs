namespace NSEC.View.Policy.Views.DesktopManagement
{
    partial class UDriverEncForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDriverEncForm));
            this.riicbType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riicbkeyType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pcUser = new DevExpress.XtraEditors.PanelControl();
            this.img = new DevExpress.XtraEditors.PictureEdit();
            this.slSelectUser = new NSEC.Common.Controls.Views.SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFriname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcKeyType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRegDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lcNote = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbkeyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).BeginInit();
            this.pcUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // riicbType
            // 
            this.riicbType.AutoHeight = false;
            this.riicbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全局密钥", ((short)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("部门密钥", ((short)(1)), -1)});
            this.riicbType.Name = "riicbType";
            // 
            // riicbkeyType
            // 
            this.riicbkeyType.AutoHeight = false;
            this.riicbkeyType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbkeyType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("完全控制", ((short)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("只读", ((short)(0)), -1)});
            this.riicbkeyType.Name = "riicbkeyType";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pcUser);
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 456);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(807, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // pcUser
            // 
            this.pcUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcUser.Controls.Add(this.img);
            this.pcUser.Controls.Add(this.slSelectUser);
            this.pcUser.Location = new System.Drawing.Point(0, 2);
            this.pcUser.Name = "pcUser";
            this.pcUser.Size = new System.Drawing.Size(238, 47);
            this.pcUser.TabIndex = 67;
            // 
            // img
            // 
            this.img.EditValue = resources.GetObject("img.EditValue");
            this.img.Location = new System.Drawing.Point(10, 11);
            this.img.Name = "img";
            this.img.Properties.AllowFocused = false;
            this.img.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.img.Properties.ShowMenu = false;
            this.img.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.img.Size = new System.Drawing.Size(24, 24);
            this.img.TabIndex = 68;
            // 
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSelectUser.EditValue = "请选择终端";
            this.slSelectUser.Location = new System.Drawing.Point(33, 13);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.Size = new System.Drawing.Size(72, 24);
            this.slSelectUser.TabIndex = 65;
            this.slSelectUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(807, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Enabled = false;
            this.sbOk.Location = new System.Drawing.Point(703, 11);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(95, 30);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // teName
            // 
            this.teName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teName.EditValue = "移动存储加密";
            this.teName.Location = new System.Drawing.Point(67, 24);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(731, 24);
            this.teName.TabIndex = 83;
            this.teName.Tag = "移动存储加密";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Location = new System.Drawing.Point(10, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 17);
            this.labelControl2.TabIndex = 82;
            this.labelControl2.Text = "策略名称:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Location = new System.Drawing.Point(10, 63);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(27, 17);
            this.labelControl6.TabIndex = 92;
            this.labelControl6.Text = "密钥:";
            // 
            // gcDetail
            // 
            this.gcDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDetail.BackgroundImage = global::NSEC.View.Policy.Properties.Resources.no_key;
            this.gcDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gcDetail.Location = new System.Drawing.Point(10, 83);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Margin = new System.Windows.Forms.Padding(0);
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.Size = new System.Drawing.Size(788, 357);
            this.gcDetail.TabIndex = 95;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvDetail.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSequence,
            this.gcFriname,
            this.gcRemark,
            this.gcKeyType,
            this.gcRegDate,
            this.gcId});
            this.gvDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsCustomization.AllowColumnMoving = false;
            this.gvDetail.OptionsCustomization.AllowGroup = false;
            this.gvDetail.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDetail.OptionsSelection.MultiSelect = true;
            this.gvDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvDetail.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvDetail.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvDetail.OptionsView.ShowIndicator = false;
            this.gvDetail.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetail.RowHeight = 34;
            this.gvDetail.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvDetail_SelectionChanged);
            // 
            // gcSequence
            // 
            this.gcSequence.Caption = "密钥";
            this.gcSequence.FieldName = "secretkey";
            this.gcSequence.Name = "gcSequence";
            this.gcSequence.OptionsColumn.AllowFocus = false;
            this.gcSequence.OptionsColumn.AllowShowHide = false;
            this.gcSequence.Width = 266;
            // 
            // gcFriname
            // 
            this.gcFriname.Caption = "密钥类型";
            this.gcFriname.ColumnEdit = this.riicbType;
            this.gcFriname.FieldName = "type";
            this.gcFriname.MaxWidth = 80;
            this.gcFriname.MinWidth = 80;
            this.gcFriname.Name = "gcFriname";
            this.gcFriname.OptionsColumn.AllowFocus = false;
            this.gcFriname.OptionsColumn.AllowShowHide = false;
            this.gcFriname.Width = 80;
            // 
            // gcRemark
            // 
            this.gcRemark.Caption = "描述";
            this.gcRemark.FieldName = "des";
            this.gcRemark.Name = "gcRemark";
            this.gcRemark.OptionsColumn.AllowEdit = false;
            this.gcRemark.OptionsColumn.AllowFocus = false;
            this.gcRemark.OptionsColumn.AllowShowHide = false;
            this.gcRemark.Visible = true;
            this.gcRemark.VisibleIndex = 1;
            this.gcRemark.Width = 296;
            // 
            // gcKeyType
            // 
            this.gcKeyType.Caption = "权限";
            this.gcKeyType.ColumnEdit = this.riicbkeyType;
            this.gcKeyType.FieldName = "auth";
            this.gcKeyType.Name = "gcKeyType";
            this.gcKeyType.OptionsColumn.AllowShowHide = false;
            this.gcKeyType.Visible = true;
            this.gcKeyType.VisibleIndex = 2;
            this.gcKeyType.Width = 94;
            // 
            // gcRegDate
            // 
            this.gcRegDate.Caption = "时间";
            this.gcRegDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcRegDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcRegDate.FieldName = "date";
            this.gcRegDate.MaxWidth = 130;
            this.gcRegDate.MinWidth = 130;
            this.gcRegDate.Name = "gcRegDate";
            this.gcRegDate.OptionsColumn.AllowEdit = false;
            this.gcRegDate.OptionsColumn.AllowFocus = false;
            this.gcRegDate.OptionsColumn.AllowShowHide = false;
            this.gcRegDate.Visible = true;
            this.gcRegDate.VisibleIndex = 3;
            this.gcRegDate.Width = 130;
            // 
            // gcId
            // 
            this.gcId.Caption = "gcId";
            this.gcId.FieldName = "id";
            this.gcId.Name = "gcId";
            this.gcId.OptionsColumn.AllowFocus = false;
            this.gcId.OptionsColumn.AllowShowHide = false;
            // 
            // lcNote
            // 
            this.lcNote.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcNote.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lcNote.Location = new System.Drawing.Point(549, 63);
            this.lcNote.Name = "lcNote";
            this.lcNote.Size = new System.Drawing.Size(257, 17);
            this.lcNote.TabIndex = 110;
            this.lcNote.Text = "*暂无可用密钥，请使用密钥管理功能添加密钥。";
            // 
            // UDriverEncForm
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(807, 506);
            this.Controls.Add(this.lcNote);
            this.Controls.Add(this.gcDetail);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDriverEncForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "移动存储加密";
            this.Load += new System.EventHandler(this.UDriverEncForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbkeyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).EndInit();
            this.pcUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private NSEC.Common.Controls.Views.SelfLink slSelectUser;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.PanelControl pcUser;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit img;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gcSequence;
        private DevExpress.XtraGrid.Columns.GridColumn gcFriname;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemark;
        private DevExpress.XtraGrid.Columns.GridColumn gcRegDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcId;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeyType;
        private DevExpress.XtraEditors.LabelControl lcNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbkeyType;
    }
}
