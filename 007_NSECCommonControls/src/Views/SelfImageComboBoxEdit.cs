/*
 * Image combo box drawn without a border, showing only a bottom line and an SVG dropdown image
 * that changes on hover. Two flags coordinate the image: move marks that the hover image is shown,
 * and popup marks an open dropdown. MouseMove switches to the hover image once per entry,
 * MouseLeave restores the normal image unless the popup is open, and CloseUp restores it after an
 * open popup. WndProc draws the bottom line after each paint message, colored by whether the
 * editor is active.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Common.Controls.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 自定义带图片的复选框
    /// </summary>
    public class SelfImageComboBoxEdit : DevExpress.XtraEditors.ImageComboBoxEdit
    {
        public SelfImageComboBoxEdit()
        {
            this.InitializeComponent();
        }

        public SelfImageComboBoxEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Set when the dropdown opens; keeps MouseLeave from restoring the normal image while the
        /// list is shown.
        /// </summary>
        private bool popup = false;

        /// <summary>
        /// True while the hover image is shown, so MouseMove sets the image only on the first move
        /// after a reset.
        /// </summary>
        private bool move = false;

        private int WM_PAINT = 0xF;

        /// <summary>
        /// 初始化图片大小以及位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageComboEdit_Layout(Object sender, EventArgs e)
        {
            // Runs on every Layout event, so these settings are reapplied each time and replace
            // any values set elsewhere.
            this.Properties.BorderStyle = BorderStyles.NoBorder;
            this.Properties.ButtonsStyle = BorderStyles.Simple;
            this.Properties.ContextImageOptions.Alignment = ContextImageAlignment.Far;
            this.Properties.ContextImageOptions.AllowChangeAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.Properties.ContextImageOptions.SvgImage = Resources.dropdown;
            this.Properties.ContextImageOptions.SvgImageSize = new Size(22, 22);
        }

        /// <summary>
        /// 下拉显示时候状态标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Properties_Popup(Object sender, EventArgs e)
        {
            popup = true;
        }

        /// <summary>
        /// 下拉收缩时候状态标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Properties_CloseUp(Object sender, CloseUpEventArgs e)
        {
            if (popup)
            {
                // Clears both flags so the next mouse move can show the hover image again.
                move = false;
                popup = false;
                this.Properties.ContextImageOptions.SvgImage = Resources.dropdown;
            }
        }

        /// <summary>
        /// 鼠标移动控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void icbeCountry_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!move)
            {
                move = true;
                this.Properties.ContextImageOptions.SvgImage = Resources.dropdownhover;
            }
        }

        /// <summary>
        /// 鼠标移除控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void icbeCountry_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // While the popup is open this does nothing; CloseUp resets the image instead.
            if (move && !popup)
            {
                move = false;
                popup = false;
                this.Properties.ContextImageOptions.SvgImage = Resources.dropdown;
            }
        }

        /// <summary>
        /// 绘制控件事件绘制自定义下划线事件处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base paint runs first so the line is drawn on top of the control's own painting.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                Pen p = IsEditorActive ? new Pen(Color.FromArgb(16, 110, 190)) : new Pen(Color.FromArgb(222, 222, 222));
                using (System.Drawing.Graphics g = this.CreateGraphics())
                {
                    // The line sits on the last pixel row; for a 30-pixel-high control it runs at
                    // y = 29 from x = 0 across the full width.
                    g.DrawLine(p, new Point(0, this.Size.Height - 1), new Point(this.Size.Width, this.Size.Height - 1));
                }
            }
        }

        private IContainer components = null;
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            // ImageComboEdit
            // 
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ImageComboEdit_Layout);
            this.Properties.Popup += new EventHandler(this.Properties_Popup);
            this.Properties.CloseUp += new CloseUpEventHandler(this.Properties_CloseUp);
            this.MouseLeave += new System.EventHandler(this.icbeCountry_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.icbeCountry_MouseMove);
        }
        #endregion
    }
}
