/*
 * Animates an arrow picture button used for switching panels. When its handle is created, it loads
 * nine SVG frames chosen by ArrowType, sizes the image by the screen DPI rate and shows the first
 * frame. A mouse click starts a 20 ms WinForms timer that shows one frame per tick; after the
 * ninth frame it stops, resets the index and raises ButtonMovingEvent. Hovering shows frame 2 and
 * leaving shows frame 0, without touching the animation index. ArrowType must be set before the
 * handle exists, because the frames are chosen only at that moment.
 */
namespace NSEC.Common.Controls.Views
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// 按钮箭头组件 切换面板使用
    /// </summary>
    public class ButtonArrow : PictureEdit
    {
        /// <summary>
        /// 图片索引集合
        /// </summary>
        private SvgImage[] lstImages;

        /// <summary>
        /// 定时器间隔
        /// </summary>
        private const int timerInterval = 20;

        /// <summary>
        /// 数据集合总数量
        /// </summary>
        private const int totalCount = 9;

        /// <summary>
        /// 当前集合数量
        /// </summary>
        private int i;

        /// <summary>
        /// 箭头类型
        /// </summary>
        private ButtonArrowType type;

        /// <summary>
        /// 定时器
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// 点击切换事件
        /// </summary>
        public event ButtonMovingClick ButtonMovingEvent;

        /// <summary>
        /// 点击切换事件委托
        /// </summary>
        /// <param name="sender">发送者</param>
        public delegate void ButtonMovingClick(object sender);

        /// <summary>
        /// 切换类型
        /// </summary>
        public ButtonArrowType ArrowType
        {
            // Only the field is read and written here; changing the type after the handle is
            // created does not reload the frames.
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// ButtonArrow构造函数
        /// </summary>
        public ButtonArrow()
        {
            // Wires the HandleCreated, MouseClick, MouseEnter, MouseHover and MouseLeave handlers
            // that drive every other method in this class.
            this.InitializeComponent();
        }

        /// <summary>
        /// 按钮句柄创建 已签名
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void Button_HandleCreated(object sender, EventArgs e)
        {
            // The array always holds totalCount slots; if the type is neither back nor next, every
            // slot stays null.
            this.lstImages = new SvgImage[totalCount];
            switch (type)
            {
                case ButtonArrowType.back:
                    this.lstImages[0] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_01;
                    this.lstImages[1] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_02;
                    this.lstImages[2] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_3;
                    this.lstImages[3] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_04;
                    this.lstImages[4] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_05;
                    this.lstImages[5] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_06;
                    this.lstImages[6] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_07;
                    this.lstImages[7] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_08;
                    this.lstImages[8] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_back_09;
                    break;
                case ButtonArrowType.next:
                    this.lstImages[0] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_01;
                    this.lstImages[1] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_02;
                    this.lstImages[2] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_03;
                    this.lstImages[3] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_04;
                    this.lstImages[4] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_05;
                    this.lstImages[5] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_06;
                    this.lstImages[6] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_07;
                    this.lstImages[7] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_08;
                    this.lstImages[8] = (SvgImage)NSEC.Common.Controls.Properties.Resources.arrow_next_09;
                    break;
            }

            // The DPI-adjusted values below are used only as the SVG render size, not as the
            // control size.
            var width = Width;
            var heigth = Height;

            // When the rate is not positive, the raw size is kept, which also avoids dividing by
            // zero.
            if (Core.ScreenDPI.GetInstance().DPIRate > 0)
            {
                // For example, a Width of 60 at a DPIRate of 1.5 gives an SVG width of 40.
                width = Convert.ToInt32(Width / Core.ScreenDPI.GetInstance().DPIRate);
                heigth = Convert.ToInt32(Height / Core.ScreenDPI.GetInstance().DPIRate);
            }

            this.Properties.SvgImageSize = new Size(width, heigth);
            // Frame 0 is the resting image, which Button_leave also restores.
            this.SvgImage = this.lstImages[0];

            this.timer.Interval = timerInterval;
            // The timer is configured here but only started by a click.
            this.timer.Tick += new EventHandler(this.ViewTimer);
        }

        /// <summary>
        /// 定时显示 已签名
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void ViewTimer(object sender, EventArgs e)
        {
            // The frame is shown before the increment, so the ticks display indexes 0 through 8 in
            // order.
            this.SvgImage = this.lstImages[this.i];
            this.i++;

            // This holds on the ninth tick, about 180 ms after the click; the last frame shown
            // stays on screen until a hover or leave event.
            if (this.i == totalCount)
            {
                // The index is reset before the event is raised, so a handler that clicks again
                // restarts from frame 0.
                this.i = 0;
                this.timer.Stop();
                // Blocks the UI thread for one interval so the final frame is painted before
                // subscribers switch panels.
                Thread.Sleep(timerInterval);
                if (this.ButtonMovingEvent != null)
                {
                    // The sender is passed as null, so handlers cannot rely on it to find the
                    // button.
                    this.ButtonMovingEvent(null);
                }
            }
        }

        /// <summary>
        /// 透传事件 已签名
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void Button_Hover(object sender, EventArgs e)
        {
            // Serves both MouseEnter and MouseHover; it changes only the image, not the animation
            // index.
            this.SvgImage = this.lstImages[2];
        }

        /// <summary>
        /// 透传事件 已签名
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void Button_leave(object sender, EventArgs e)
        {
            this.SvgImage = this.lstImages[0];
        }

        /// <summary>
        /// 点击事件 已签名
        /// </summary>
        /// <param name="sender">sender对象</param>
        /// <param name="e">EventArgs参数</param>
        private void Button_Click(object sender, EventArgs e)
        {
            // Any mouse button starts the timer, because this handler is attached to MouseClick.
            this.timer.Start();
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing">bool 类型的 disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The timer is stopped before the frames are released, so no tick runs against the
            // cleared array.
            this.timer.Stop();
            this.lstImages = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.Properties.AllowFocused = false;
            this.Properties.Appearance.BackColor = Color.White;
            this.Properties.Appearance.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Properties.Appearance.Options.UseBackColor = true;
            this.Properties.Appearance.Options.UseBorderColor = true;
            this.Properties.Appearance.Options.UseFont = true;
            this.Properties.Appearance.Options.UseForeColor = true;
            this.Properties.BorderStyle = BorderStyles.Simple;
            this.Properties.ShowMenu = false;
            this.BorderStyle = BorderStyles.NoBorder;
            this.HandleCreated += new EventHandler(this.Button_HandleCreated);
            this.MouseClick += new MouseEventHandler(this.Button_Click);
            this.MouseEnter += new EventHandler(this.Button_Hover);
            this.MouseHover += new EventHandler(this.Button_Hover);
            this.MouseLeave += new EventHandler(this.Button_leave);
        }
    }
}
