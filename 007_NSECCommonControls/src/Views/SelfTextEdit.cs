/*
 * Borderless text box that draws its own one-pixel bottom line after each paint message. The line
 * uses one color while the editor is active and another otherwise, so the underline shows when the
 * box is being edited.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 自定义文本框控件
    /// </summary>
    public class SelfTextEdit : DevExpress.XtraEditors.TextEdit
    {
        public SelfTextEdit()
        {
            this.InitializeComponent();
        }

        public SelfTextEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Windows paint message id, compared against each message in WndProc.
        /// </summary>
        private int WM_PAINT = 0xF;

        /// <summary>
        /// 文本框重画事件
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Drawn after base.WndProc so the control's own painting cannot cover the line; a
            // 24-pixel-high box gets its line at y = 23 across the full width.
            if (m.Msg == WM_PAINT)
            {
                Pen p = IsEditorActive ? new Pen(Color.FromArgb(16, 110, 190)) : new Pen(Color.FromArgb(222, 222, 222));
                using (System.Drawing.Graphics g = this.CreateGraphics())
                {
                    g.DrawLine(p, new Point(0, this.Size.Height - 1), new Point(this.Size.Width, this.Size.Height - 1));
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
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
            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }
        #endregion
    }
}
