/*
 * A label that ignores its Text when drawing and paints a "?" inside an outlined ellipse. The
 * glyph's pixel size follows the control height. The sized appearance is built on first paint and
 * cached. Changing the text, resizing the control or disposing it drops the cache, and the next
 * paint rebuilds it at the current size.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
    /// 显示提示问号图标
    /// </summary>
    public class QuestionViewLabel : DevExpress.XtraEditors.LabelControl
    {
        /// <summary>
        /// Holds the cached appearance with the fitted font; null means it is rebuilt on the next
        /// paint.
        /// </summary>
        private LabelControlAppearanceObject labelControlAppearanceObject;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.DestroyFitAppearance();
            base.Dispose(disposing);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.DestroyFitAppearance();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                // Anti-aliasing smooths the edges of the ellipse and the glyph.
                cache.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                this.DrawText(cache, this.GetFitAppearance(cache));
                this.DrawStateIndicator(cache, this.GetFitHeight() * 2);
            }
        }

        private void DrawText(GraphicsCache cache, LabelControlAppearanceObject appearance)
        {
            System.Drawing.Rectangle clientRectangle = this.ClientRectangle;
            // Leaving out the bottom padding keeps the glyph inside the area the ellipse also
            // avoids.
            clientRectangle.Height = clientRectangle.Height - this.Padding.Bottom;
            // The literal "?" is drawn rather than Text, so Text only serves to reset the cached
            // appearance.
            StringPainter.Default.DrawString(cache, appearance, "?", clientRectangle, appearance.TextOptions, this);
        }

        private void DrawStateIndicator(GraphicsCache cache, int height)
        {
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0));
            // The ellipse spans from the top-left corner to the client size minus right/bottom
            // padding and 2 pixels; a 20x20 label with no padding gets an 18x18 ellipse.
            cache.DrawEllipse(new System.Drawing.Pen(brush), new System.Drawing.Rectangle(0, 0, 
                this.ClientRectangle.Width - this.Padding.Right - 2, this.ClientRectangle.Height - this.Padding.Bottom -2));
        }


        private int GetFitHeight()
        {
            // A label 20 pixels high gets a 15-pixel font.
            return this.ClientRectangle.Height - 5;
        }

        private LabelControlAppearanceObject GetFitAppearance(GraphicsCache cache)
        {
            if (this.labelControlAppearanceObject != null) return this.labelControlAppearanceObject;
            LabelControlAppearanceObject appearance = new LabelControlAppearanceObject();
            // The label's current paint appearance is copied, so alignment and colors follow the
            // label's settings; only the font is replaced.
            appearance.Assign(base.ViewInfo.PaintAppearance);
            appearance.Font = new System.Drawing.Font(appearance.Font.FontFamily, this.GetFitHeight(), System.Drawing.GraphicsUnit.Pixel);
            this.labelControlAppearanceObject = appearance;
            return appearance;
        }


        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A new height changes the fitted font size, so the cached appearance must be rebuilt.
            this.DestroyFitAppearance();
        }

        private void DestroyFitAppearance()
        {
            if (this.labelControlAppearanceObject != null)
            {
                System.Drawing.Font font = this.labelControlAppearanceObject.Font;
                this.labelControlAppearanceObject.Font = null;
                // The shared default font must not be disposed, because other appearances still
                // use it.
                if (font != null && font != DevExpress.Utils.AppearanceObject.DefaultFont)
                    font.Dispose();
                this.labelControlAppearanceObject.Dispose();
            }
            this.labelControlAppearanceObject = null;
        }
    }
}
