/*
 * Draws a flat rounded-rectangle button by building an SVG document in memory and setting it as
 * the control's SvgImage, with a centred white caption on top. The caption is styled once the
 * window handle exists, and the background is rebuilt from the handle-created and enabled-changed
 * handlers that InitializeComponent wires up. The fill is FilletBackColor, a default blue when
 * that is unset, or light grey when the control is disabled. A control that is disabled at handle
 * creation gets no background until Enabled changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using NSEC.Common.Controls.Core;
using System.Text;

namespace NSEC.Common.Controls.Views
{
    public class ButtonFillet : DevExpress.XtraEditors.PictureEdit
    {

        public ButtonFillet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once the window handle exists, so Width and Height hold their laid-out values when
        /// the first image is sized.
        /// </summary>
        private void Button_HandleCreated(object sender, EventArgs e)
        {
            this.InitCaption();
            if (this.Enabled) SelfButton_Enable(null, null);
        }

        private void InitCaption()
        {
            this.Properties.Caption.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.Properties.Caption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Properties.Caption.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Properties.Caption.Appearance.ForeColor = System.Drawing.Color.White;
            this.Properties.Caption.Appearance.Options.UseBackColor = true;
            this.Properties.Caption.Appearance.Options.UseFont = true;
            this.Properties.Caption.Appearance.Options.UseForeColor = true;
            this.Properties.Caption.ContentPadding = new System.Windows.Forms.Padding(0);
            this.Properties.Caption.Offset = new Point(0, 0);
        }

        /// <summary>
        /// Size is taken from the current Width and Height, so the image is not rebuilt on resize
        /// unless Enabled changes.
        /// </summary>
        private void InitBackImage(Color color)
        {
            int width = this.Width;
            int height = this.Height;

            // Control pixels are scaled back to logical units when a positive DPI rate is
            // reported. For example, Width 150 at rate 1.5 gives a viewBox width of 100;
            // Convert.ToInt32 rounds to the nearest integer.
            if (NSEC.Common.Controls.Core.ScreenDPI.GetInstance().DPIRate > 0)
            {
                width = Convert.ToInt32(this.Width / NSEC.Common.Controls.Core.ScreenDPI.GetInstance().DPIRate);
                height = Convert.ToInt32(this.Height / NSEC.Common.Controls.Core.ScreenDPI.GetInstance().DPIRate);
            }
            string viewbox = string.Format("0 0 {0} {1}", width, height);

            XmlDocument document = new XmlDocument();
            document.CreateXmlDeclaration("1.0", "UTF-8", null);

            XmlElement svg = document.CreateElement("svg");
            document.AppendChild(svg);

            svg.SetAttribute("version", "1.1");
            svg.SetAttribute("id", "图层_1");
            svg.SetAttribute("xmlns", "http://www.w3.org/2000/svg");
            svg.SetAttribute("xmlns:xlink", "http://www.w3.org/1999/xlink");
            svg.SetAttribute("viewBox", viewbox);
            // With a 100 by 30 box, this yields "enable-background:new 0 0 100 30", matching the
            // viewBox.
            svg.SetAttribute("style", string.Format("enable-background:new {0}", viewbox));
            svg.SetAttribute("xml:space", "preserve");

            XmlElement style = document.CreateElement("style");
            svg.AppendChild(style);
            // A single CSS class carries the fill colour; ColorTranslator.ToHtml gives a name or a
            // #RRGGBB value that the path picks up through class st0.
            style.InnerText = ".st0{fill:" + ColorTranslator.ToHtml(color) + ";}";

            XmlElement path = document.CreateElement("path");
            svg.AppendChild(path);
            path.SetAttribute("class", "st0");

            // The rectangle fills the whole viewBox with 5-unit corner radii.
            path.SetAttribute("d", GetPath(0, 0, width, height, 5, 5));

            // The serialized markup is turned back into bytes so DevExpress can parse it as a
            // stream.
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(document.InnerXml)))
            {
                try
                {
                    // If parsing throws, the assignments below are skipped and the previous image
                    // stays shown.
                    DevExpress.Utils.Svg.SvgImage svgImage = DevExpress.Utils.Svg.SvgImage.FromStream(stream);
                    this.SvgImage = null;
                    this.SvgImage = svgImage;
                }
                catch { }
                stream.Close();
            }
        }

        /// <summary>
        /// Builds a path of four edges joined by quarter-circle arcs, clockwise from the left edge,
        /// using relative commands after the first move. For 0,0,100,30 with radius 5, the result
        /// is "M0 5a5 5 0 0 1 5 -5h90a5 5 0 0 1 5 5v20a5 5 0 0 1 -5 5h-90a5 5 0 0 1 -5 -5z".
        /// </summary>
        private string GetPath(int x, int y, int width, int height, int rx, int ry)
        {
            string path = "M" + x + " " + (y + rx) + "a" + rx + " " + rx + " 0 0 1 " + rx + " " + -ry +
                          "h" + (width - rx - rx) + "a" + rx + " " + ry + " 0 0 1 " + rx + " " + ry +
                          "v" + (height - ry - ry) + "a" + rx + " " + ry + " 0 0 1 " + -rx + " " + ry +
                          "h" + (rx + rx - width) + "a" + rx + " " + ry + " 0 0 1 " + -rx + " " + -ry + "z";
            return path;
        }

        private void SelfButton_Enable(object sender, EventArgs e)
        {
            // An unset auto-property holds Color.Empty, which selects the default blue.
            Color color = this.FilletBackColor == Color.Empty ? Color.FromArgb(0x03, 0x66, 0xd6) : this.FilletBackColor;
            color = this.Enabled ? color : Color.FromArgb(210, 210, 210);
            InitBackImage(color);
        }

        /// <summary>
        /// Changing this does not redraw by itself; it is read the next time the handle is created
        /// or Enabled changes.
        /// </summary>
        public Color FilletBackColor { get; set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Properties.AllowFocused = false;
            this.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Never;
            this.HandleCreated += new EventHandler(Button_HandleCreated);
            this.EnabledChanged += new EventHandler(SelfButton_Enable);
        }
    }
}
