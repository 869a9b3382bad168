/*
 * Grid control that restyles its plain GridViews when loaded and rebinds data while keeping the
 * user's place. BindCollection swaps the data source. Once the handle exists, it also restores the
 * focused row by key value and the top row position inside one BeginUpdate/EndUpdate pair.
 * Control_Load, wired in InitializeComponent, applies fonts, read-only behavior and hidden menus
 * and lines to each view whose type is exactly GridView.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using NSEC.Common.Controls.Core;
using System;
using System.ComponentModel;
using System.Drawing;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 自定义表格控件
    /// </summary>
    public class SelfGridControl : DevExpress.XtraGrid.GridControl
    {
        public SelfGridControl()
        {
            this.InitializeComponent();
        }

        public SelfGridControl(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="collection">数据源</param>
        /// <param name="keyFieldName">焦点行对应的关键字</param>
        public void BindCollection(Object collection, string keyFieldName)
        {
            // Only a GridView main view is handled; for any other view type the method returns
            // without assigning the data source.
            DevExpress.XtraGrid.Views.Grid.GridView view = this.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
            {
                return;
            }

            // 记录焦点行
            int focusedRowHandle = 0;

            // 记录滚动条所在行
            int topRowIndex = 0;

            // Stays true when no row matches the saved key after the refresh, in which case the
            // old row handle is restored below.
            bool isSame = true;

            Object key = null;
            // State restore happens only once the handle exists; before that this call only
            // assigns the data source.
            if (this.IsHandleCreated)
            {
                focusedRowHandle = view.FocusedRowHandle;
                topRowIndex = view.TopRowIndex;
                // The key is read from the column named keyFieldName in the focused row, before
                // the data source changes.
                key = view.GetFocusedRowCellValue(view.Columns[keyFieldName]);

                this.BeginUpdate();
                //修改数据源
                this.DataSource = collection;
                //刷新
                this.RefreshDataSource();

                // 设置焦点行
                if (key != null)
                {
                    for (int i = 0; i < view.RowCount; i++)
                    {
                        // Matching compares ToString() forms, so an int key 5 matches a cell
                        // holding "5". Example: the focused row had key "A7" at handle 3; after
                        // the refresh that row sits at handle 5, so handle 5 gets focus and the
                        // loop stops at this first match.
                        if (view.GetRowCellValue(i, view.Columns[keyFieldName]).ToString().Equals(key.ToString()))
                        {
                            view.FocusedRowHandle = i;
                            isSame = false;
                            break;
                        }
                    }
                }

                if (isSame)
                {
                    // Example: if the row keyed "A7" was removed, focus returns to handle 3, which
                    // now shows whatever row occupies that position.
                    view.FocusedRowHandle = focusedRowHandle;
                }

                //设置滚动条
                view.TopRowIndex = topRowIndex;
                // Paired with BeginUpdate above; focus and top row are set while updates are
                // suspended and then shown once.
                this.EndUpdate();
            }
            else
            {
                // Without a handle there is no focus or scroll state to keep, so only the source
                // is assigned.
                this.DataSource = collection;
            }
        }

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Load(object sender, EventArgs e)
        {

            foreach (BaseView view in this.ViewCollection)
            {
                // Compares the runtime type name exactly, so subclasses such as GridViewScroll and
                // non-grid views are left unstyled.
                if (view.GetType().ToString().Equals("DevExpress.XtraGrid.Views.Grid.GridView"))
                {

                    GridView v = view as GridView;
                    if (v != null)
                    {
                        v.Appearance.HeaderPanel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        v.Appearance.HeaderPanel.Options.UseFont = true;
                        v.Appearance.Row.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        v.Appearance.Row.Options.UseFont = true;
                        v.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
                        v.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
                        v.OptionsBehavior.Editable = false;
                        v.OptionsDetail.EnableMasterViewMode = false;
                        v.OptionsFind.ShowClearButton = false;
                        v.OptionsMenu.EnableColumnMenu = false;
                        v.OptionsMenu.EnableGroupPanelMenu = false;
                        v.OptionsView.ShowIndicator = false;
                        v.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
                        v.OptionsView.ShowVerticalLines = DefaultBoolean.False;
                        v.OptionsView.EnableAppearanceEvenRow = true;
                        v.FocusRectStyle = DrawFocusRectStyle.None;
                        // Row height scales with DPIRate; at 1.5, 25 * 1.5 = 37.5 truncates to 37.
                        v.RowHeight = (int)(25 * ScreenDPI.GetInstance().DPIRate);
                        // Only columns present when Load fires are locked; columns added later
                        // keep their defaults.
                        foreach (GridColumn column in v.Columns)
                        {
                            column.OptionsColumn.AllowFocus = false;
                            column.OptionsColumn.AllowShowHide = false;
                        }
                    }
                }
            }
        }

        private IContainer components;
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
            this.components = new System.ComponentModel.Container();
            // 
            // MySelfGridControl
            // 
            this.Load += new System.EventHandler(this.Control_Load);
        }
        #endregion
    }
}
