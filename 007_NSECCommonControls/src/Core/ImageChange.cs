using DevExpress.Utils.Extensions;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Drawing.Imaging;

namespace NSEC.Common.Controls.Core
{
    public class ImageChange
    {
        public static Byte[] ToByte(Icon icon)
        {
            System.Drawing.Imaging.Encoder reseacher = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters eParams = new EncoderParameters(1);
            eParams.Param[0] = new EncoderParameter(reseacher, (byte)100);
            ImageCodecInfo jpegCodecInfo = GetEncoderInfo("image/png");
            using (MemoryStream stream = new MemoryStream())
            {
                icon.ToBitmap().Save(stream, jpegCodecInfo, eParams);
                return stream.GetBuffer();
            }
        }

        public static Byte[] ToByte(Image icon)
        {
            System.Drawing.Imaging.Encoder reseacher = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters eParams = new EncoderParameters(1);
            eParams.Param[0] = new EncoderParameter(reseacher, (byte)100);
            ImageCodecInfo jpegCodecInfo = GetEncoderInfo("image/png");
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream, jpegCodecInfo, eParams);
                return stream.GetBuffer();
            }
        }

        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        public static Icon FromImage(Image image)
        {
            Icon icon = null;
            try
            {
                icon = Icon.FromHandle(
                   new Bitmap(new MemoryStream(ImageChange.ToByte(image))).GetHicon());
            }
            catch
            { }
            return icon;
        }
    }
}
