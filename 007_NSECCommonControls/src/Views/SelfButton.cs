/*
 * Picture-edit based button that paints itself with a border color and a background color and
 * swaps them on hover. Mouse enter and hover fill the background with the border color and use
 * white text; mouse leave restores the background and picks the text color by enabled state. Init
 * applies the full enabled or disabled scheme; it runs on enabled changes and, after InitColor or
 * InitBackColor was set, on handle creation. Confirm replays the hover look, and the 100 ms
 * timer's first tick restores the normal look.
 */
using System.Drawing;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 自定义按钮控件
    /// </summary>
    public class SelfButton : DevExpress.XtraEditors.PictureEdit
    {
        public SelfButton(System.ComponentModel.IContainer container)
        {
            // The container must be non-null; the button is added to it so it is disposed along
            // with the container.
            container.Add(this);

            this.InitializeComponent();

            this._timer.Interval = 100;
            this._timer.Tick += new System.EventHandler(this.SelfButton_Tick);
        }

        /// <summary>
        /// 取得或设置初始化边框颜色
        /// </summary>
        public Color InitColor
        {
            get
            {
                return bordercolor;
            }

            set
            {
                // Color.Empty is ignored; any other value is stored and counted so the next handle
                // creation reapplies the scheme through Init. Setting it after the handle exists
                // changes nothing on screen until Init or a mouse handler runs.
                if (value != Color.Empty)
                {
                    bordercolor = value;
                    index++;
                }
            }
        }

        /// <summary>
        /// 取得或设置背景颜色
        /// </summary>
        public Color InitBackColor
        {
            get
            {
                return backcolor;
            }

            set
            {
                if (value != Color.Empty)
                {
                    backcolor = value;
                    index++;
                }
            }
        }


        /// <summary>
        /// Counts color assignments since the last handle creation; only whether it is above zero
        /// matters.
        /// </summary>
        private int index;

        private Color bordercolor = Color.FromArgb(0, 106, 184);
        private Color backcolor = Color.White;

        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// 确定
        /// </summary>
        public void Confirm()
        {
            // Shows the hover look at once; the timer tick reverts it and stops the timer, so the
            // look lasts about one timer interval.
            this.SelfButton_MouseHover(null, null);
            this._timer.Start();
        }

        private void SelfButton_Tick(object sender, System.EventArgs e)
        {
            this.SelfButton_MouseLeave(null, null);
            this._timer.Stop();
        }

        private void SelfButton_MouseHover(object sender, System.EventArgs e)
        {
            this.Properties.Appearance.BackColor = bordercolor;
            this.Properties.Appearance.ForeColor = Color.White;
        }

        private void SelfButton_MouseLeave(object sender, System.EventArgs e)
        {
            this.Properties.Appearance.BackColor = backcolor;
            if (this.Enabled)
            {
                // A background equal to Color.White gets border-colored text; any other background
                // gets white text.
                this.Properties.Appearance.ForeColor = backcolor == Color.White ? bordercolor : Color.White;
            }
            else { this.Properties.Appearance.ForeColor = Color.FromArgb(177, 177, 177); }
        }

        private void SelfButton_Enable(object sender, System.EventArgs e)
        {
            this.Init();
        }

        private void SelfButton_HandleCreated(object sender, System.EventArgs e)
        {
            if (index > 0)
            {
                this.Init();
                // Reset so a later handle re-creation without new color assignments skips Init.
                this.index = 0;
            }
        }

        private void Init()
        {
            // The disabled state ignores both custom colors and uses a fixed gray border, gray
            // text and a white background.
            if (this.Enabled)
            {
                this.Properties.Appearance.BorderColor = this.bordercolor;
                this.Properties.Appearance.ForeColor = this.backcolor == Color.White ? bordercolor : Color.White;
                this.Properties.Appearance.BackColor = this.backcolor;
            }
            else
            {
                this.Properties.Appearance.BorderColor = Color.FromArgb(210, 210, 210);
                this.Properties.Appearance.ForeColor = Color.FromArgb(177, 177, 177);
                this.Properties.Appearance.BackColor = Color.White;
            }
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
            // 
            // SelfButton
            //
            this.Properties.AllowFocused = false;
            this.Properties.Appearance.BackColor = Color.White;
            this.Properties.Appearance.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Properties.Appearance.Options.UseBackColor = true;
            this.Properties.Appearance.Options.UseBorderColor = true;
            this.Properties.Appearance.Options.UseFont = true;
            this.Properties.Appearance.Options.UseForeColor = true;
            this.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Properties.ShowMenu = false;
            this.Properties.Appearance.BorderColor = bordercolor;
            this.Properties.Appearance.ForeColor = backcolor == Color.White ? bordercolor : Color.White;
            this.Properties.Appearance.BackColor = this.backcolor;

            this.MouseEnter += new System.EventHandler(this.SelfButton_MouseHover);
            this.MouseLeave += new System.EventHandler(this.SelfButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.SelfButton_MouseHover);
            this.EnabledChanged += new System.EventHandler(this.SelfButton_Enable);
            this.HandleCreated += new System.EventHandler(this.SelfButton_HandleCreated);
        }
        #endregion
    }
}
