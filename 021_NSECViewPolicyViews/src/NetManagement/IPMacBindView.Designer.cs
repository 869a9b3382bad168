namespace NSEC.View.Policy.Views.NetManagement
{
    partial class IPMacBindView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPMacBindView));
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcPCsInfo = new DevExpress.XtraGrid.GridControl();
            this.gvPCsInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcUid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDept = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riteIp = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcMac = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riteComment = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gclicenseDes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbState = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icState = new DevExpress.Utils.ImageCollection();
            this.gcOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDifferent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icImage = new DevExpress.Utils.ImageCollection();
            this.gcipOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCommentOperations = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.dxvpIp = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPCsInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPCsInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcBar
            // 
            this.pcBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBar.Controls.Add(this.sbDelete);
            this.pcBar.Controls.Add(this.sbAdd);
            this.pcBar.Location = new System.Drawing.Point(0, 0);
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new System.Drawing.Size(804, 46);
            this.pcBar.TabIndex = 17;
            // 
            // sbDelete
            // 
            this.sbDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbDelete.Appearance.Options.UseFont = true;
            this.sbDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.ImageOptions.Image")));
            this.sbDelete.Location = new System.Drawing.Point(112, 9);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbDelete.Size = new System.Drawing.Size(76, 30);
            this.sbDelete.TabIndex = 16;
            this.sbDelete.Text = "解除绑定";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbAdd
            // 
            this.sbAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbAdd.Appearance.Options.UseFont = true;
            this.sbAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbAdd.ImageOptions.Image")));
            this.sbAdd.Location = new System.Drawing.Point(17, 9);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbAdd.Size = new System.Drawing.Size(76, 30);
            this.sbAdd.TabIndex = 15;
            this.sbAdd.Text = "一键绑定";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // gcPCsInfo
            // 
            this.gcPCsInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcPCsInfo.BackgroundImage")));
            this.gcPCsInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gcPCsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPCsInfo.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcPCsInfo.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcPCsInfo.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcPCsInfo.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcPCsInfo.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcPCsInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcPCsInfo.Location = new System.Drawing.Point(0, 48);
            this.gcPCsInfo.MainView = this.gvPCsInfo;
            this.gcPCsInfo.Name = "gcPCsInfo";
            this.gcPCsInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.riteIp,
            this.riteComment,
            this.riicbState,
            this.repositoryItemImageComboBox1});
            this.gcPCsInfo.Size = new System.Drawing.Size(804, 465);
            this.gcPCsInfo.TabIndex = 1;
            this.gcPCsInfo.UseEmbeddedNavigator = true;
            this.gcPCsInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPCsInfo});
            this.gcPCsInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcPCsInfo_MouseMove);
            // 
            // gvPCsInfo
            // 
            this.gvPCsInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.gvPCsInfo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPCsInfo.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvPCsInfo.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvPCsInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvPCsInfo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvPCsInfo.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvPCsInfo.Appearance.Row.Options.UseFont = true;
            this.gvPCsInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvPCsInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcUid,
            this.gcDept,
            this.gcUname,
            this.gcIp,
            this.gcMac,
            this.gcComment,
            this.gclicenseDes,
            this.gcOperation,
            this.gcDifferent,
            this.gcipOperation,
            this.gcCommentOperations});
            this.gvPCsInfo.GridControl = this.gcPCsInfo;
            this.gvPCsInfo.Name = "gvPCsInfo";
            this.gvPCsInfo.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvPCsInfo.OptionsSelection.MultiSelect = true;
            this.gvPCsInfo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvPCsInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPCsInfo.OptionsView.ShowGroupPanel = false;
            this.gvPCsInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPCsInfo.OptionsView.ShowIndicator = false;
            this.gvPCsInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPCsInfo.RowHeight = 25;
            this.gvPCsInfo.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gclicenseDes, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvPCsInfo.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvPCsInfo_SelectionChanged);
            this.gvPCsInfo.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvPCsInfo_InvalidValueException);
            // 
            // gcUid
            // 
            this.gcUid.Caption = "Uid";
            this.gcUid.FieldName = "Uid";
            this.gcUid.Name = "gcUid";
            this.gcUid.OptionsColumn.AllowFocus = false;
            this.gcUid.Width = 69;
            // 
            // gcDept
            // 
            this.gcDept.Caption = "部门";
            this.gcDept.FieldName = "Dept";
            this.gcDept.Name = "gcDept";
            this.gcDept.OptionsColumn.AllowFocus = false;
            this.gcDept.OptionsColumn.AllowShowHide = false;
            this.gcDept.Visible = true;
            this.gcDept.VisibleIndex = 1;
            this.gcDept.Width = 81;
            // 
            // gcUname
            // 
            this.gcUname.Caption = "终端名";
            this.gcUname.FieldName = "Uname";
            this.gcUname.Name = "gcUname";
            this.gcUname.OptionsColumn.AllowFocus = false;
            this.gcUname.OptionsColumn.AllowShowHide = false;
            this.gcUname.Visible = true;
            this.gcUname.VisibleIndex = 2;
            this.gcUname.Width = 109;
            // 
            // gcIp
            // 
            this.gcIp.Caption = "IP";
            this.gcIp.ColumnEdit = this.riteIp;
            this.gcIp.FieldName = "Ip";
            this.gcIp.MaxWidth = 120;
            this.gcIp.MinWidth = 120;
            this.gcIp.Name = "gcIp";
            this.gcIp.OptionsColumn.AllowShowHide = false;
            this.gcIp.Visible = true;
            this.gcIp.VisibleIndex = 4;
            this.gcIp.Width = 120;
            // 
            // riteIp
            // 
            this.riteIp.AutoHeight = false;
            this.riteIp.Name = "riteIp";
            this.riteIp.ValidateOnEnterKey = true;
            this.riteIp.EditValueChanged += new System.EventHandler(this.riteIp_EditValueChanged);
            this.riteIp.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riteIp_EditValueChanging);
            this.riteIp.Validating += new System.ComponentModel.CancelEventHandler(this.riteIp_Validating);
            // 
            // gcMac
            // 
            this.gcMac.Caption = "MAC";
            this.gcMac.FieldName = "Mac";
            this.gcMac.MaxWidth = 136;
            this.gcMac.MinWidth = 136;
            this.gcMac.Name = "gcMac";
            this.gcMac.OptionsColumn.AllowFocus = false;
            this.gcMac.OptionsColumn.AllowShowHide = false;
            this.gcMac.Visible = true;
            this.gcMac.VisibleIndex = 3;
            this.gcMac.Width = 136;
            // 
            // gcComment
            // 
            this.gcComment.Caption = "备注";
            this.gcComment.ColumnEdit = this.riteComment;
            this.gcComment.FieldName = "Comment";
            this.gcComment.Name = "gcComment";
            this.gcComment.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
            this.gcComment.Visible = true;
            this.gcComment.VisibleIndex = 5;
            this.gcComment.Width = 133;
            // 
            // riteComment
            // 
            this.riteComment.AutoHeight = false;
            this.riteComment.Name = "riteComment";
            this.riteComment.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riteComment_EditValueChanging);
            // 
            // gclicenseDes
            // 
            this.gclicenseDes.Caption = "状态";
            this.gclicenseDes.ColumnEdit = this.riicbState;
            this.gclicenseDes.FieldName = "State";
            this.gclicenseDes.MaxWidth = 64;
            this.gclicenseDes.MinWidth = 64;
            this.gclicenseDes.Name = "gclicenseDes";
            this.gclicenseDes.OptionsColumn.AllowFocus = false;
            this.gclicenseDes.OptionsColumn.AllowShowHide = false;
            this.gclicenseDes.Visible = true;
            this.gclicenseDes.VisibleIndex = 6;
            this.gclicenseDes.Width = 64;
            // 
            // riicbState
            // 
            this.riicbState.AutoHeight = false;
            this.riicbState.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbState.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已绑定", 1, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("未绑定", 0, 1)});
            this.riicbState.Name = "riicbState";
            this.riicbState.SmallImages = this.icState;
            // 
            // icState
            // 
            this.icState.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icState.ImageStream")));
            this.icState.Images.SetKeyName(0, "link-blue.png");
            this.icState.Images.SetKeyName(1, "link-broken-blue.png");
            // 
            // gcOperation
            // 
            this.gcOperation.Caption = "gridColumn1";
            this.gcOperation.FieldName = "Operation";
            this.gcOperation.Name = "gcOperation";
            // 
            // gcDifferent
            // 
            this.gcDifferent.Caption = " ";
            this.gcDifferent.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gcDifferent.FieldName = "Different";
            this.gcDifferent.MaxWidth = 30;
            this.gcDifferent.MinWidth = 30;
            this.gcDifferent.Name = "gcDifferent";
            this.gcDifferent.OptionsColumn.AllowFocus = false;
            this.gcDifferent.OptionsColumn.AllowShowHide = false;
            this.gcDifferent.Visible = true;
            this.gcDifferent.VisibleIndex = 7;
            this.gcDifferent.Width = 30;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 0)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.Padding = new System.Windows.Forms.Padding(2);
            this.repositoryItemImageComboBox1.SmallImages = this.icImage;
            // 
            // icImage
            // 
            this.icImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icImage.ImageStream")));
            this.icImage.Images.SetKeyName(0, "warning.png");
            // 
            // gcipOperation
            // 
            this.gcipOperation.Caption = "ipopeartions";
            this.gcipOperation.FieldName = "ipopeartions";
            this.gcipOperation.Name = "gcipOperation";
            // 
            // gcCommentOperations
            // 
            this.gcCommentOperations.Caption = "commentoperaions";
            this.gcCommentOperations.FieldName = "commentoperaions";
            this.gcCommentOperations.Name = "gcCommentOperations";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.repositoryItemImageEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemImageEdit1.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.repositoryItemImageEdit1.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.repositoryItemImageEdit1.ContextImageOptions.Alignment = DevExpress.XtraEditors.ContextImageAlignment.Far;
            this.repositoryItemImageEdit1.Images = this.icImage;
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.pcBar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1068, 0, 650, 400);
            this.layoutControl1.OptionsView.ShareLookAndFeelWithChildren = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(804, 48);
            this.layoutControl1.TabIndex = 18;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.simpleSeparator1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(804, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pcBar;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(804, 46);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 46);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(804, 2);
            // 
            // IPMacBindView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gcPCsInfo);
            this.Controls.Add(this.layoutControl1);
            this.Name = "IPMacBindView";
            this.Size = new System.Drawing.Size(804, 513);
            this.Load += new System.EventHandler(this.IPMacBindView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPCsInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPCsInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcBar;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraGrid.GridControl gcPCsInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPCsInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcUid;
        private DevExpress.XtraGrid.Columns.GridColumn gcDept;
        private DevExpress.XtraGrid.Columns.GridColumn gcUname;
        private DevExpress.XtraGrid.Columns.GridColumn gcIp;
        private DevExpress.XtraGrid.Columns.GridColumn gcMac;
        private DevExpress.XtraGrid.Columns.GridColumn gcComment;
        private DevExpress.XtraGrid.Columns.GridColumn gclicenseDes;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.Utils.ImageCollection icImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteIp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbState;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperation;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpIp;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
        private DevExpress.XtraGrid.Columns.GridColumn gcDifferent;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection icState;
        private DevExpress.XtraGrid.Columns.GridColumn gcipOperation;
        private DevExpress.XtraGrid.Columns.GridColumn gcCommentOperations;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
    }
}
