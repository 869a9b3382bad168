using NSEC.OneDLP.Properties;

namespace NSEC.OneDLP.Views.DLPSetting
{
	partial class DLPTasksProcessForm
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
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lctaskName = new DevExpress.XtraEditors.LabelControl();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcdeptname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcusername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcstarttime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcendtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripbProcess = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.gcGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskFileType = new DevExpress.XtraEditors.TextEdit();
            this.TaskFilePath = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskFilePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl4.Location = new System.Drawing.Point(27, 21);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(51, 17);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "任务名称:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl5.Location = new System.Drawing.Point(27, 134);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 17);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "分发终端";
            // 
            // lctaskName
            // 
            this.lctaskName.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lctaskName.Location = new System.Drawing.Point(117, 21);
            this.lctaskName.Name = "lctaskName";
            this.lctaskName.Size = new System.Drawing.Size(60, 17);
            this.lctaskName.TabIndex = 0;
            this.lctaskName.Text = "全盘加解密";
            // 
            // sbOK
            // 
            this.sbOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbOK.Appearance.Options.UseFont = true;
            this.sbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOK.Location = new System.Drawing.Point(703, 11);
            this.sbOK.Name = "sbOK";
            this.sbOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOK.Size = new System.Drawing.Size(95, 30);
            this.sbOK.TabIndex = 3;
            this.sbOK.Text = "确定";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 456);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(807, 50);
            this.panelControl1.TabIndex = 4;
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
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl6.Location = new System.Drawing.Point(27, 53);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 17);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "文件类型：";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl7.Location = new System.Drawing.Point(27, 85);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 17);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "文件排除路径：";
            // 
            // gcDetails
            // 
            this.gcDetails.BackgroundImage = global::NSEC.OneDLP.Properties.Resources.noData;
            this.gcDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gcDetails.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcDetails.Location = new System.Drawing.Point(27, 157);
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripbProcess});
            this.gcDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcDetails.ShowOnlyPredefinedDetails = true;
            this.gcDetails.Size = new System.Drawing.Size(754, 273);
            this.gcDetails.TabIndex = 20;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetails});
            // 
            // gvDetails
            // 
            this.gvDetails.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gvDetails.Appearance.Empty.Options.UseBackColor = true;
            this.gvDetails.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvDetails.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDetails.Appearance.GroupPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvDetails.Appearance.GroupPanel.Options.UseFont = true;
            this.gvDetails.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvDetails.Appearance.GroupRow.Options.UseFont = true;
            this.gvDetails.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvDetails.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetails.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvDetails.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvDetails.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvDetails.Appearance.Row.Options.UseFont = true;
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcdeptname,
            this.gcusername,
            this.gcstarttime,
            this.gcendtime,
            this.gcState,
            this.gcGuid});
            this.gvDetails.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsBehavior.Editable = false;
            this.gvDetails.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDetails.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvDetails.OptionsView.ShowIndicator = false;
            this.gvDetails.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetails.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcState, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gcdeptname
            // 
            this.gcdeptname.Caption = "部门";
            this.gcdeptname.FieldName = "deptname";
            this.gcdeptname.Name = "gcdeptname";
            this.gcdeptname.OptionsColumn.AllowFocus = false;
            this.gcdeptname.OptionsColumn.AllowShowHide = false;
            this.gcdeptname.Visible = true;
            this.gcdeptname.VisibleIndex = 0;
            this.gcdeptname.Width = 58;
            // 
            // gcusername
            // 
            this.gcusername.Caption = "终端名称";
            this.gcusername.FieldName = "username";
            this.gcusername.Name = "gcusername";
            this.gcusername.OptionsColumn.AllowFocus = false;
            this.gcusername.OptionsColumn.AllowShowHide = false;
            this.gcusername.Visible = true;
            this.gcusername.VisibleIndex = 1;
            this.gcusername.Width = 100;
            // 
            // gcstarttime
            // 
            this.gcstarttime.Caption = "开始时间";
            this.gcstarttime.FieldName = "startTime";
            this.gcstarttime.MaxWidth = 140;
            this.gcstarttime.MinWidth = 140;
            this.gcstarttime.Name = "gcstarttime";
            this.gcstarttime.OptionsColumn.AllowFocus = false;
            this.gcstarttime.OptionsColumn.AllowShowHide = false;
            this.gcstarttime.Visible = true;
            this.gcstarttime.VisibleIndex = 2;
            this.gcstarttime.Width = 140;
            // 
            // gcendtime
            // 
            this.gcendtime.Caption = "结束时间";
            this.gcendtime.FieldName = "endTime";
            this.gcendtime.MaxWidth = 140;
            this.gcendtime.MinWidth = 140;
            this.gcendtime.Name = "gcendtime";
            this.gcendtime.OptionsColumn.AllowFocus = false;
            this.gcendtime.OptionsColumn.AllowShowHide = false;
            this.gcendtime.Visible = true;
            this.gcendtime.VisibleIndex = 3;
            this.gcendtime.Width = 140;
            // 
            // gcState
            // 
            this.gcState.Caption = "进度";
            this.gcState.ColumnEdit = this.ripbProcess;
            this.gcState.FieldName = "Rate";
            this.gcState.Name = "gcState";
            this.gcState.OptionsColumn.AllowFocus = false;
            this.gcState.OptionsColumn.AllowShowHide = false;
            this.gcState.Visible = true;
            this.gcState.VisibleIndex = 4;
            this.gcState.Width = 314;
            // 
            // ripbProcess
            // 
            this.ripbProcess.Name = "ripbProcess";
            this.ripbProcess.ShowTitle = true;
            // 
            // gcGuid
            // 
            this.gcGuid.Caption = "gcGuid";
            this.gcGuid.FieldName = "uid";
            this.gcGuid.Name = "gcGuid";
            // 
            // TaskFileType
            // 
            this.TaskFileType.Location = new System.Drawing.Point(117, 51);
            this.TaskFileType.Name = "TaskFileType";
            this.TaskFileType.Properties.ReadOnly = true;
            this.TaskFileType.Size = new System.Drawing.Size(664, 20);
            this.TaskFileType.TabIndex = 21;
            // 
            // TaskFilePath
            // 
            this.TaskFilePath.Location = new System.Drawing.Point(117, 82);
            this.TaskFilePath.Name = "TaskFilePath";
            this.TaskFilePath.Properties.ReadOnly = true;
            this.TaskFilePath.Size = new System.Drawing.Size(664, 20);
            this.TaskFilePath.TabIndex = 22;
            // 
            // DLPTasksProcessForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.sbOK;
            this.ClientSize = new System.Drawing.Size(807, 506);
            this.Controls.Add(this.TaskFilePath);
            this.Controls.Add(this.TaskFileType);
            this.Controls.Add(this.gcDetails);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lctaskName);
            this.Controls.Add(this.labelControl4);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLPTasksProcessForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全盘加解密";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DLPTasksProcessForm_FormClosing);
            this.Load += new System.EventHandler(this.DLPTasksProcessForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskFilePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl lctaskName;
		private DevExpress.XtraEditors.SimpleButton sbOK;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private System.Windows.Forms.Splitter splitter1;
		private Core2.Views.DLPSetting.DLPTypeData _backData = new Core2.Views.DLPSetting.DLPTypeData();
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraGrid.Columns.GridColumn gcstarttime;
        private DevExpress.XtraGrid.Columns.GridColumn gcendtime;
        private DevExpress.XtraGrid.Columns.GridColumn gcState;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar ripbProcess;
        private DevExpress.XtraGrid.Columns.GridColumn gcGuid;
        private DevExpress.XtraGrid.Columns.GridColumn gcdeptname;
        private DevExpress.XtraGrid.Columns.GridColumn gcusername;
        private System.Collections.Generic.List<Core.Models.DLP.Dao.DLPProcessInfo> _datas = new System.Collections.Generic.List<Core.Models.DLP.Dao.DLPProcessInfo>();
        private DevExpress.XtraEditors.TextEdit TaskFileType;
        private DevExpress.XtraEditors.TextEdit TaskFilePath;
    }
}
