/*
 * Hyperlink editor in a fixed font and link color that underlines and recolors on hover. LinkTick
 * blinks the text: it detaches the hover handlers and starts a 200 ms timer. ColorChange then
 * alternates red and the link color until the count reaches 1, then stops the timer and reattaches
 * the handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 自定义超链接
    /// </summary>
    public class SelfLink : DevExpress.XtraEditors.HyperLinkEdit
    {
        private readonly Timer timer;
        private int timerCount;
        private System.ComponentModel.IContainer components;

        public SelfLink()
        {
            this.InitializeComponent();

            this.timer = new Timer { Interval = 200 };
            this.timer.Tick += this.ColorChange;
        }

        private void MouseHoverAgent(object sender, EventArgs e)
        {
            var s = (DevExpress.XtraEditors.HyperLinkEdit)sender;
            s.ForeColor = Color.FromArgb(48, 151, 254);
            s.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        }

        private void MouseLeaveAgent(object sender, EventArgs e)
        {
            var s = (DevExpress.XtraEditors.HyperLinkEdit)sender;
            s.ForeColor = Color.FromArgb(0, 102, 204);
            s.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        public void LinkTick()
        {
            // Detached so hover and leave cannot change the text styling during the blink.
            this.MouseHover -= this.MouseHoverAgent;
            this.MouseLeave -= this.MouseLeaveAgent;

            this.timerCount = 4;
            this.timer.Start();
        }

        private void ColorChange(object sender, EventArgs e)
        {
            // Trace from timerCount = 4: tick 1 red, tick 2 link color, tick 3 red, tick 4 link
            // color with count 1, which stops the timer; two red flashes over about 800 ms.
            if (this.timerCount % 2 == 0)
            {
                this.Properties.Appearance.ForeColor = Color.Red;
            }
            else
            {
                this.Properties.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
                if (this.timerCount == 1)
                {
                    this.timer.Stop();
                    // The handlers are reattached only here, so the blink must reach count 1 for
                    // hover styling to return.
                    this.MouseHover += this.MouseHoverAgent;
                    this.MouseLeave += this.MouseLeaveAgent;
                }
            }

            this.timerCount--;
        }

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
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // selfLink
            // 
            this.Name = "selfLink";
            this.Properties.AllowFocused = false;
            // 添加背景颜色支持透明
            this.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Properties.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Properties.Appearance.Options.UseBackColor = true;
            this.Properties.Appearance.Options.UseFont = true;
            this.Properties.Appearance.Options.UseForeColor = true;

            this.Properties.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(125, 125, 125);
            this.Properties.AppearanceDisabled.Options.UseFont = true;
            this.Properties.AppearanceDisabled.Options.UseForeColor = true;

            this.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Cursor = Cursors.Hand;
            this.MouseHover += this.MouseHoverAgent;
            this.MouseLeave += this.MouseLeaveAgent;

            this.ResumeLayout(false);
        }
        #endregion
    }
}
