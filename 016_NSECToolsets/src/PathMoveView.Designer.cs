namespace NSEC.Toolsets
{
	partial class PathMoveView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lcState = new DevExpress.XtraEditors.LabelControl();
			this.lcPath = new DevExpress.XtraEditors.LabelControl();
			this.gcMessage = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcdate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcguid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.gcMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// lcState
			// 
			this.lcState.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcState.Appearance.Options.UseFont = true;
			this.lcState.Location = new System.Drawing.Point(59, 43);
			this.lcState.Name = "lcState";
			this.lcState.Size = new System.Drawing.Size(108, 25);
			this.lcState.TabIndex = 0;
			this.lcState.Text = "正在移动至：";
			// 
			// lcPath
			// 
			this.lcPath.Location = new System.Drawing.Point(173, 49);
			this.lcPath.Name = "lcPath";
			this.lcPath.Size = new System.Drawing.Size(25, 14);
			this.lcPath.TabIndex = 1;
			this.lcPath.Text = "path";
			// 
			// gcMessage
			// 
			this.gcMessage.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gcMessage.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcMessage.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcMessage.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcMessage.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gcMessage.Location = new System.Drawing.Point(0, 9);
			this.gcMessage.MainView = this.gridView1;
			this.gcMessage.Name = "gcMessage";
			this.gcMessage.Size = new System.Drawing.Size(685, 296);
			this.gcMessage.TabIndex = 2;
			this.gcMessage.UseEmbeddedNavigator = true;
			this.gcMessage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1,
			this.gcdate,
			this.gcguid});
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gridView1.GridControl = this.gcMessage;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView1.OptionsView.ShowColumnHeaders = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.RowHeight = 25;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcdate, DevExpress.Data.ColumnSortOrder.Descending)});
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "message";
			this.gridColumn1.FieldName = "message";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.AllowShowHide = false;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gcdate
			// 
			this.gcdate.Caption = "gridColumn2";
			this.gcdate.FieldName = "date";
			this.gcdate.Name = "gcdate";
			// 
			// gcguid
			// 
			this.gcguid.Caption = "gridColumn2";
			this.gcguid.FieldName = "guid";
			this.gcguid.Name = "gcguid";
			// 
			// progressBarControl1
			// 
			this.progressBarControl1.Location = new System.Drawing.Point(0, 0);
			this.progressBarControl1.Margin = new System.Windows.Forms.Padding(0);
			this.progressBarControl1.Name = "progressBarControl1";
			this.progressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.progressBarControl1.Properties.FlowAnimationDuration = 1500;
			this.progressBarControl1.Properties.FlowAnimationEnabled = true;
			this.progressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
			this.progressBarControl1.ShowProgressInTaskBar = true;
			this.progressBarControl1.Size = new System.Drawing.Size(685, 7);
			this.progressBarControl1.TabIndex = 4;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.progressBarControl1);
			this.layoutControl1.Controls.Add(this.gcMessage);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.layoutControl1.Location = new System.Drawing.Point(0, 94);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1229, 94, 650, 400);
			this.layoutControl1.OptionsView.ShareLookAndFeelWithChildren = false;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(685, 305);
			this.layoutControl1.TabIndex = 5;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.simpleSeparator1,
			this.layoutControlItem2});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(685, 305);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gcMessage;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 9);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(685, 296);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 7);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(685, 2);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.progressBarControl1;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 7);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(50, 7);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem2.Size = new System.Drawing.Size(685, 7);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// PathMoveView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.lcPath);
			this.Controls.Add(this.lcState);
			this.Name = "PathMoveView";
			this.Size = new System.Drawing.Size(685, 399);
			this.Load += new System.EventHandler(this.PathMoveView_Load);
			((System.ComponentModel.ISupportInitialize)(this.gcMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lcState;
		private DevExpress.XtraEditors.LabelControl lcPath;
		private DevExpress.XtraGrid.GridControl gcMessage;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
		private DevExpress.XtraGrid.Columns.GridColumn gcdate;
		private DevExpress.XtraGrid.Columns.GridColumn gcguid;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	}
}
