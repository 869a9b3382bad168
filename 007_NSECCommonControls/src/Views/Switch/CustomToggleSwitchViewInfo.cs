/*
 * Drawing pieces for the custom toggle switch. The view info supplies CustomToggleObjectPainter,
 * which sizes the thumb and track from the screen DPI rate and leaves the check size to the base
 * painter. CustomToggleSwitchPainter adds nothing to ToggleSwitchPainter.
 */
using NSEC.Common.Controls.Core;
using System;
using System.Drawing;

namespace NSEC.Common.Controls.Views.Switch
{
    public class CustomToggleSwitchViewInfo : DevExpress.XtraEditors.ViewInfo.ToggleSwitchViewInfo
    {
        public CustomToggleSwitchViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item)
        {
        }

        protected override DevExpress.Utils.Drawing.BaseCheckObjectPainter CreateCheckPainter()
        {
            // LookAndFeel is passed as the skin provider, so the painter still draws with the
            // current skin.
            return new CustomToggleObjectPainter(LookAndFeel);
        }


    }
    public class CustomToggleObjectPainter : DevExpress.Utils.Drawing.SkinToggleObjectPainter
    {
        public CustomToggleObjectPainter(DevExpress.Skins.ISkinProvider provider)
            : base(provider)
        {
        }

        protected override Size CalcSwitchSize(DevExpress.Utils.Drawing.ToggleObjectInfoArgs e)
        {
            // Square thumb of 16 scaled by DPIRate; at 1.5 it is 24 by 24.
            int width = Convert.ToInt32((ScreenDPI.GetInstance().DPIRate) * 16);
            return new Size(width, width);
        }


        protected override Size CalcImageSize(DevExpress.Utils.Drawing.BaseCheckObjectInfoArgs e)
        {
            // Arguments of any other type get an empty size.
            if (!(e is DevExpress.Utils.Drawing.ToggleObjectInfoArgs))
                return Size.Empty;
            // The track is 28 by 16 scaled by DPIRate; at 1.25 that is 35 by 20.
            int width = Convert.ToInt32((ScreenDPI.GetInstance().DPIRate) * 28);//实际宽度
            int height = Convert.ToInt32((ScreenDPI.GetInstance().DPIRate) * 16);//实际高度
            return new Size(width, height);
        }

        protected override Size CalcCheckSize(DevExpress.Utils.Drawing.BaseCheckObjectInfoArgs e)
        {
            return base.CalcCheckSize(e);
        }

    }

    public class CustomToggleSwitchPainter : DevExpress.XtraEditors.Drawing.ToggleSwitchPainter
    {
        public CustomToggleSwitchPainter()
            : base()
        {
        }

    }
}
