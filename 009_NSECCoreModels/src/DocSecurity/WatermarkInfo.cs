/*
 * Converts watermark settings between WatermarkData and Base64-encoded UTF-8 XML, and draws a
 * rotated, optionally translucent text watermark onto an image. CreateXml writes only the font
 * element. CreatePolicyXml writes the normal element, which holds the text and the
 * uid/ip/mac/machine/account options, plus the font element including id. GetWatermark reads
 * config back into the same object and supplies a fallback for each missing attribute.
 * DrawWaterText draws on a copy of param.image, disposes the source, and returns the copy, or null
 * on failure; GetStringFormat, GetNewPoint and GetAlphaImgAttr give it alignment, rotation origin
 * and alpha.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Xml;
using NSEC.Common;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util;

namespace NSEC.Core.Models.DocSecurity
{
    public class WatermarkInfo
    {
        /// <summary>
        /// xml配置字符串CreateXml
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string CreateXml(WatermarkData item)
        {
            // Writes no id and no normal element, so GetWatermark run on this output keeps data.id
            // and leaves the text and option fields unchanged.
            var xmlDoc = new XmlDocument();
            var root = xmlDoc.CreateElement("watermark");
            xmlDoc.AppendChild(root);

            var informationnode = xmlDoc.CreateElement("font");
            informationnode.SetAttribute("typeface", item.typeface);//字体
            informationnode.SetAttribute("size", item.size.ToString());//水印大小
            informationnode.SetAttribute("display", item.display);//字体显示方式
            informationnode.SetAttribute("paved", item.paved); //是否铺满
            informationnode.SetAttribute("color", item.color);//颜色
            informationnode.SetAttribute("gradient", item.gradient.ToString());//旋转角度
            informationnode.SetAttribute("transparency", item.transparency.ToString());//透明度
            root.AppendChild(informationnode);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        public static void GetWatermark(WatermarkData data)
        {
            // A null or empty config leaves data unchanged. Base64 decoding happens before the
            // try, so text that is not valid Base64 throws to the caller.
            if (!string.IsNullOrEmpty(data.config))
            {
                string xmlstr = Encoding.UTF8.GetString(Convert.FromBase64String(data.config));
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(xmlstr);
                    XmlNode node = xmlDoc.SelectSingleNode("watermark");
                    if (node != null)
                    {
                        var item = (XmlElement)node.SelectSingleNode("normal");
                        if (item != null && item.Attributes != null)
                        {
                            // Each call pairs an attribute with the fallback text passed alongside
                            // it, for example "" for the watermark text and "0" for each option
                            // flag.
                            data.fonttext = CommonUtil.IsNullAttributes(item.Attributes["text"], "");
                            data.uid = CommonUtil.IsNullAttributes(item.Attributes["uid"],"0");
                            data.ip = CommonUtil.IsNullAttributes(item.Attributes["ip"], "0");
                            data.mac = CommonUtil.IsNullAttributes(item.Attributes["mac"], "0");
                            data.machine = CommonUtil.IsNullAttributes(item.Attributes["machine"], "0");
                            data.account = CommonUtil.IsNullAttributes(item.Attributes["account"],"0");
                        }
                        var informationnode = (XmlElement)node.SelectSingleNode("font");
                        if (informationnode != null && informationnode.Attributes != null)
                        {
                            // The fallback for id is the current data.id, so XML without an id
                            // keeps whatever id the object already has.
                            data.id = CommonUtil.IsNullAttributes(informationnode.Attributes["id"],data.id);
                            data.typeface = CommonUtil.IsNullAttributes(informationnode.Attributes["typeface"], "宋体"); //字体
                            // size, gradient and transparency go through Convert. Non-numeric text
                            // throws into the empty catch, which leaves earlier fields set and
                            // later ones as they were.
                            data.size = Convert.ToDouble(CommonUtil.IsNullAttributes(informationnode.Attributes["size"], "28")); //水印大小
                            data.display = CommonUtil.IsNullAttributes(informationnode.Attributes["display"], "0"); //字体显示方式
                            data.paved = CommonUtil.IsNullAttributes(informationnode.Attributes["paved"], "1"); //是否铺满
                            data.color = CommonUtil.IsNullAttributes(informationnode.Attributes["color"], "#FFFFFF");//颜色
                            data.gradient = Convert.ToInt32(CommonUtil.IsNullAttributes(informationnode.Attributes["gradient"], "0"));//旋转角度
                            data.transparency = Convert.ToInt32(CommonUtil.IsNullAttributes(informationnode.Attributes["transparency"], "50"));
                        }
                    }
                }
                catch {}
            }
        }

        /// <summary>
        /// Writes the full policy form, which GetWatermark reads back field for field. size uses
        /// double.ToString, so 28 is written as "28".
        /// </summary>
        public static string CreatePolicyXml(WatermarkData data)
        {
            var xmlDoc = new XmlDocument();
            var root = xmlDoc.CreateElement("watermark");
            xmlDoc.AppendChild(root);
            var normal = xmlDoc.CreateElement("normal");
            normal.SetAttribute("text", data.fonttext);
            normal.SetAttribute("uid", data.uid);
            normal.SetAttribute("ip", data.ip);
            normal.SetAttribute("mac", data.mac);
            normal.SetAttribute("machine", data.machine);
            normal.SetAttribute("account", data.account);
            root.AppendChild(normal);
            var informationnode = xmlDoc.CreateElement("font");
            informationnode.SetAttribute("id", data.id);
            informationnode.SetAttribute("typeface", data.typeface); //字体
            informationnode.SetAttribute("size", data.size.ToString()); //水印大小
            informationnode.SetAttribute("display", data.display); //字体显示方式
            informationnode.SetAttribute("paved", data.paved); //是否铺满
            informationnode.SetAttribute("color", data.color);//颜色
            informationnode.SetAttribute("gradient", data.gradient.ToString());//旋转角度
            informationnode.SetAttribute("transparency", data.transparency.ToString());//透明度
            root.AppendChild(informationnode);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }
        #region
        /// <summary>
        /// 设置透明度
        /// </summary>
        /// <param name="opcity"></param>
        /// <returns></returns>
        private static ImageAttributes GetAlphaImgAttr(int opcity)
        {
            // Only the alpha diagonal is scaled, by opcity/100. For example, 50 gives 0.5, so a
            // fully opaque pixel is drawn at half alpha, while the RGB values pass through
            // unchanged.
            var colorMatrix = new ColorMatrix(new[]
            {
                new float[] {1, 0, 0, 0, 0},
                new float[] {0, 1, 0, 0, 0},
                new float[] {0, 0, 1, 0, 0},
                new float[] {0, 0, 0, (opcity/100.0f), 0},
                new float[] {0, 0, 0, 0, 1}
            });
            var attr = new ImageAttributes();
            attr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            return attr;
        }

        /// <summary>
        /// 点沿中心旋转后的坐标
        /// </summary>
        /// <param name="center"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        private static PointF GetNewPoint(Point center, int angle)
        {
            // Returns where the origin (0,0) lands after a rotation of angle degrees about center.
            // For center (100,50) and angle 90 this is (150,-50). Translating to this point and
            // then rotating by the same angle keeps center fixed on screen.
            double rad = Math.PI * angle / 180;
            double newX = (0 - center.X) * Math.Cos(rad) - (0 - center.Y) * Math.Sin(rad) + center.X;
            double newY = (0 - center.X) * Math.Sin(rad) + (0 - center.Y) * Math.Cos(rad) + center.Y;
            return new PointF((float)newX, (float)newY);
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private static StringFormat GetStringFormat(int pos)
        {
            // pos picks a cell of a 3×3 grid numbered row by row, from 1 at top-left to 9 at
            // bottom-right. 5 and any unlisted value fall to the default, which centers the text.
            var result = new StringFormat();
            switch (pos)
            {
                case 1:
                    result.Alignment = StringAlignment.Near;
                    result.LineAlignment = StringAlignment.Near;
                    break;
                case 2:
                    result.Alignment = StringAlignment.Center;
                    result.LineAlignment = StringAlignment.Near;
                    break;
                case 3:
                    result.Alignment = StringAlignment.Far;
                    result.LineAlignment = StringAlignment.Near;
                    break;
                case 4:
                    result.Alignment = StringAlignment.Near;
                    result.LineAlignment = StringAlignment.Center;
                    break;
                case 6:
                    result.Alignment = StringAlignment.Far;
                    result.LineAlignment = StringAlignment.Center;
                    break;
                case 7:
                    result.Alignment = StringAlignment.Near;
                    result.LineAlignment = StringAlignment.Far;
                    break;
                case 8:
                    result.Alignment = StringAlignment.Center;
                    result.LineAlignment = StringAlignment.Far;
                    break;
                case 9:
                    result.Alignment = StringAlignment.Far;
                    result.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    result.Alignment = StringAlignment.Center;
                    result.LineAlignment = StringAlignment.Center;
                    break;
            }
            return result;
        }

        public static Image DrawWaterText(WatermarkParam param)
        {
            // param.image is disposed in finally, so the caller must not use it after this call.
            Image image = param.image;
            Image imgPhoto = null;
            Graphics g = null;
            try
            {
                imgPhoto = new Bitmap(image);
                g = Graphics.FromImage(imgPhoto);

                // The source is redrawn onto the copy at offset (x,y). The same destRect also
                // serves as the layout box for the text.
                var destRect = new Rectangle(param.x, param.y, image.Width, image.Height);
                g.DrawImage(image, new Rectangle(param.x, param.y, imgPhoto.Width, imgPhoto.Height), destRect,
                    GraphicsUnit.Pixel);
                var format = GetStringFormat(param.pos);

                int imgWidth;
                int imgHeight;

                int xAdd = 0, yAdd = 0;
                // Positions 3 and 9 rotate about a point near that corner instead of the image
                // center. For pos 3 with width 800, f_width 200, f_height 40 and angle -45, the
                // point is (700,38) and yAdd = 45*20/90 = 10 by integer division.
                if (param.pos == 3)
                {
                    imgWidth = image.Width - (param.f_width / 2);
                    imgHeight = param.f_height / 2 + 18;
                    yAdd = Convert.ToInt16(param.angle * -1 * 20 / 90);
                }
                else if (param.pos == 9)
                {
                    imgWidth = image.Width - (param.f_width / 2) - 70;
                    imgHeight = image.Height - (param.f_height / 2) - 18;
                    // For pos 9, xAdd is 0 only at -90 degrees and yAdd = -angle - 30. For
                    // example, -45 gives yAdd 15, while 0 gives -30, which skips the extra shift.
                    xAdd = param.angle == -90 ? 0 : 20;
                    yAdd = param.angle * -1 - 30;
                }
                else
                {
                    imgWidth = image.Width / 2;
                    imgHeight = image.Height / 2;
                }

                PointF newpoint = GetNewPoint(new Point(imgWidth, imgHeight), param.angle);
                g.TranslateTransform(newpoint.X, newpoint.Y);
                g.RotateTransform(param.angle);
                // This shift is applied after the rotation, so it moves along the rotated axes. It
                // happens only when yAdd is positive, and xAdd is ignored otherwise.
                if (yAdd > 0)
                    g.TranslateTransform(xAdd, yAdd);

                // At 100 the text is drawn straight onto the copy. Below that, it is drawn into a
                // second copy that is then drawn over the first through the alpha matrix. The
                // drawn text is always TextResources.WatermarkFont, not anything from param.
                if (param.opcity == 100)
                {
                    g.DrawString(TextResources.WatermarkFont, param.font, param.brush, destRect, format);
                }
                else
                {
                    Bitmap bitmap = null;
                    Graphics g2 = null;
                    try
                    {
                        bitmap = new Bitmap(imgPhoto);
                        g2 = Graphics.FromImage(bitmap);
                        g2.DrawString(TextResources.WatermarkFont, param.font, param.brush, destRect, format);
                        ImageAttributes attr = GetAlphaImgAttr(param.opcity);
                        g.DrawImage(bitmap, new Rectangle(param.x, param.y, imgPhoto.Width, imgPhoto.Height),
                            param.x, param.y, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attr);

                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LOG_LEVEL.RECORD, "WATERMARK_SET_ERROR!!" + ex.Message);
                        // A failure in the translucent path is logged and makes the method return
                        // null.
                        imgPhoto = null;
                    }
                    finally
                    {
                        bitmap?.Dispose();
                        g2?.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.RECORD, "WATERMARK_SET2_ERROR!!" + ex.Message);
                imgPhoto = null;
            }
            finally
            {
                // The source image and the graphics object are disposed whether drawing succeeded
                // or failed.
                image?.Dispose();
                g?.Dispose();
            }
            image = null;
            return imgPhoto;
        }
        #endregion
    }

    /// <summary>
    /// Mirrors the attributes of the watermark XML. id starts as "" and transparency starts at 50
    /// until GetWatermark fills them.
    /// </summary>
    public class WatermarkData
    {
        public string id { get; set; }//基础数据id
        public string des { get; set; }//描述
        public DateTime date { get; set; }//时间
        public string config;//配置
        public string typeface; //字体
        public double size; //水印大小
        public string color; //颜色
        public string display; //字体显示方式
        public string paved; //是否铺满
        public int gradient;//旋转角度
        public int transparency = 50;//透明度
        //水印内容
        public string fonttext;
        public string uid;//用户id
        public string ip; //ip
        public string mac; //mac
        public string machine;//机器编码
        public string account; //账户

        public WatermarkData()
        {
            this.id = "";
        }
    }

    /// <summary>
    /// Drawing input for DrawWaterText. pos follows GetStringFormat, angle is in degrees, and
    /// f_width and f_height are used only for positions 3 and 9.
    /// </summary>
    public class WatermarkParam
    {
        public Image image;
        public Font font;
        public Brush brush;
        public int pos;
        public int angle;
        public int x;
        public int y;
        /// <summary>
        /// The default of 100 selects the direct, fully opaque drawing path.
        /// </summary>
        public int opcity = 100;
        public int f_width;
        public int f_height;
    }
}
