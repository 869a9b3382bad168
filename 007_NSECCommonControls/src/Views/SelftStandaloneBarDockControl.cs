/*
 * Standalone bar dock control with a fixed background color. The color is set after
 * InitializeComponent, and the components container created there is disposed with the control.
 */
using System.Drawing;

namespace NSEC.Common.Controls.Views
{
    public class SelftStandaloneBarDockControl : DevExpress.XtraBars.StandaloneBarDockControl
    {

        public SelftStandaloneBarDockControl()
        {
            this.InitializeComponent();
            // Set in the constructor, so every instance starts with this background unless it is
            // changed later.
            this.Appearance.BackColor = Color.FromArgb(240, 240, 240);
        }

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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
