/*
 * Paints a flat outlined button whose border, background and text colours follow a state field.
 * Mouse events, enabled changes and the OnWarning and OnNormal methods set that field. Each paint
 * first merges any non-empty public colour properties into the private colour fields. It then
 * picks one colour set for the current state and writes it to Properties.Appearance. Warning mode
 * swaps in a red border, both through its own state and by replacing custom border colours while
 * the warn flag is set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NSEC.Common.Controls.Core;

namespace NSEC.Common.Controls.Views
{
    public class ButtonFlat : DevExpress.XtraEditors.PictureEdit
    {
        /// <summary>
        /// Stays true from OnWarning until OnNormal, so later hover or click states still get the
        /// red border through InitColor.
        /// </summary>
        private bool warn = false;
        /// <summary>
        /// Starts at the enum's default value and is changed by the mouse overrides, enabled
        /// changes and the warning methods.
        /// </summary>
        private ButtonModel paintmodel;
        private Color color_normal_border = Color.FromArgb(0, 106, 184);
        private Color color_normal_back = Color.White;
        private Color color_normal_font = Color.FromArgb(0, 106, 184);

        private Color color_hover_border = Color.FromArgb(0, 106, 184);
        private Color color_hover_back = Color.FromArgb(0, 106, 184);
        private Color color_hover_font = Color.White;

        private Color color_warn_border = Color.Red;

        public ButtonFlat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only properties set to a non-empty colour replace the defaults. The border is red while
        /// warn is set, but only if a custom border colour was given; otherwise the default blue
        /// border stays. Because this runs on every paint, clearing warn restores the custom border
        /// on the next paint.
        /// </summary>
        private void InitColor()
        {
            if (this.ColorNormalBorder != Color.Empty) color_normal_border = this.warn ? this.color_warn_border : this.ColorNormalBorder;
            if (this.ColorNormalBack != Color.Empty) color_normal_back = this.ColorNormalBack;
            if (this.ColorNormalFont != Color.Empty) color_normal_font = this.ColorNormalFont;

            if (this.ColorHoverBorder != Color.Empty) color_hover_border = this.warn ? this.color_warn_border : this.ColorHoverBorder;
            if (this.ColorHoverBack != Color.Empty) color_hover_back = this.ColorHoverBack;
            if (this.ColorHoverFont != Color.Empty) color_hover_font = this.ColorHoverFont;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            InitColor();
            base.OnPaint(e);
            Color back = new Color();
            Color border = new Color();
            Color foreColor = new Color();
            // ButtonModel.leave and ButtonModel.defalut have no case of their own and fall to the
            // default branch, which uses the normal colours.
            switch (this.paintmodel)
            {
                case ButtonModel.hover:
                case ButtonModel.enter://富文本编辑器中，表格中按钮，鼠标状态按钮始终显示点击状态，修改颜色为hover状态颜色
                case ButtonModel.press:
                case ButtonModel.click:
                    back = this.color_hover_back;
                    border = this.color_hover_border;
                    foreColor = this.color_hover_font;
                    break;

                // ButtonModel.enable is the state set when the control becomes disabled, so this
                // branch draws the grey disabled look.
                case ButtonModel.enable:
                    back = Color.White;
                    border = Color.FromArgb(210, 210, 210);
                    foreColor = Color.FromArgb(177, 177, 177);
                    break;

                // The warn state keeps the normal font colour but forces a white background,
                // ignoring any custom normal background.
                case ButtonModel.warn:
                    border = color_warn_border;
                    back = Color.White;
                    foreColor = color_normal_font;
                    break;

                default:
                    back = this.color_normal_back;
                    border = this.color_normal_border;
                    foreColor = this.color_normal_font;
                    break;
            }
            //设置颜色
            Properties.Appearance.BorderColor = border;
            Properties.Appearance.ForeColor = foreColor;
            Properties.Appearance.BackColor = back;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.paintmodel = ButtonModel.enter;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.paintmodel = ButtonModel.leave;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            this.paintmodel = ButtonModel.press;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            this.paintmodel = ButtonModel.click;
            base.OnMouseClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Enabling returns to the normal look, and disabling selects the grey state.
            // Invalidate forces a repaint so the change shows at once.
            this.paintmodel = this.Enabled ? ButtonModel.defalut : ButtonModel.enable;
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 警示模式
        /// </summary>
        public void OnWarning()
        {
            // The flag makes the red border outlast later mouse states, while the state value
            // gives the immediate warning look.
            this.warn = true;
            this.paintmodel = ButtonModel.warn;
            this.Invalidate();
        }

        public void OnNormal()
        {
            // Clearing the flag lets InitColor restore the custom border colours on the next
            // paint.
            this.warn = false;
            this.paintmodel = ButtonModel.defalut;
            this.Invalidate();
        }

        public Color ColorNormalBorder { get; set; }

        public Color ColorNormalBack { get; set; }

        public Color ColorNormalFont { get; set; }

        public Color ColorHoverBorder { get; set; }

        public Color ColorHoverBack { get; set; }

        public Color ColorHoverFont { get; set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Properties.AllowFocused = false;
            this.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.Properties.Appearance.Options.UseBackColor = true;
            this.Properties.Appearance.Options.UseBorderColor = true;
            this.Properties.Appearance.Options.UseFont = true;
            this.Properties.Appearance.Options.UseForeColor = true;
            this.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Properties.ShowMenu = false;
        }
    }
}
