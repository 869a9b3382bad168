/*
 * Custom DevExpress form painter that redraws the window caption as a fixed blue band with white
 * title text. The three-argument constructor sets the horizontal alignment of the title, and so
 * does the CaptionAlignment property. The two-argument constructor leaves the alignment at the
 * default value of the enum. DrawText reads CaptionAlignment each time it draws, so a change to
 * the property applies to the next caption paint.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Skins.XtraForm;

namespace NSEC.Controls.Views.CommonView
{
    public class CustomFormPainter : FormPainter
    {
        private DevExpress.Utils.HorzAlignment _CaptionAlignment;
        public CustomFormPainter(XtraForm owner, ISkinProvider provider)
            : base(owner, provider)
        {
        }

        public DevExpress.Utils.HorzAlignment CaptionAlignment
        {
            get { return _CaptionAlignment; }
            set { _CaptionAlignment = value; }
        }

        public CustomFormPainter(XtraForm owner, UserLookAndFeel provider, DevExpress.Utils.HorzAlignment captionAlignment)
            : base(owner, provider)
        {
            this.CaptionAlignment = captionAlignment;
        }

        protected override void DrawBackground(GraphicsCache cache)
        {
            // Only the caption rectangle gets this solid colour, and the base background drawing
            // is not called.
            Color menuColor = Color.FromArgb(16, 110, 190);
            cache.FillRectangle(new SolidBrush(menuColor), CaptionBounds);
        }

        protected override void DrawText(GraphicsCache cache)
        {
            string text = Text;
            // Nothing is drawn when the caption is null or empty, or when the text bounds are
            // empty.
            if (text == null || text.Length == 0 || TextBounds.IsEmpty)
                return;
            AppearanceObject ap = new AppearanceObject(GetDefaultAppearance());
            // A long caption is cut with an ellipsis so it stays inside the text bounds.
            ap.TextOptions.Trimming = Trimming.EllipsisCharacter;
            ap.TextOptions.HAlignment = CaptionAlignment;
            if (AllowHtmlDraw)
            {
                DrawHtmlText(cache, ap);
                return;
            }

            // Center text vertically within the TextBounds.
            Rectangle r = DevExpress.Skins.RectangleHelper.GetCenterBounds(TextBounds,
                new Size(TextBounds.Width, CalcTextHeight(cache, ap)));
            // The shadow is drawn before the text so the white string lands on top of it.
            DrawTextShadow(cache, ap, r);
            Brush brush = new SolidBrush(Color.White);
            cache.DrawString(text, ap.Font, brush, r, ap.GetStringFormat());
        }
    }
}
