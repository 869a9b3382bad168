/*
 * Formats byte counts for display, reads disk-space figures from an XML payload into a Memory
 * object, and maps numeric file-type codes to category labels. The three static helpers share no
 * state and can be called in any order.
 */
using NSEC.Core.Models.Printlog;
using NSEC.Core.Util;
using System;
using System.Globalization;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Backup
{
    public class BackupCore
    {
        #region  智能单位计算
        /// <summary>
        /// 智能计算文件大小
        /// </summary>
        /// <param name="size"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static string HumanReadableFilesize(double size, ref Sizeunit unit)
        {
            // Divides by 1024 and moves the ref unit to the next Sizeunit value until the number
            // drops below 1024 or TB is reached. For example, 3,145,728 with unit B becomes 3 with
            // unit MB, and the caller sees the final unit through the ref parameter.
            double mod = 1024.0;
            if (size >= mod)
            {
                while (size >= mod && unit != Sizeunit.TB)
                {
                    size /= mod;
                    unit = (Sizeunit)((int)unit + 1);
                }
            }
            else if (unit == Sizeunit.B)
            {
                // A value under 1024 that is still in bytes is always shown in KB, so 500 B
                // becomes 0.49 KB.
                size /= mod;
                unit = (Sizeunit)((int)unit + 1);
            }
            // Anything that rounds below 0.01, including zero and negative input, is shown as
            // 0.01.
            if (Math.Round(size, 2) < 0.01)
            {
                size = 0.01;
            }
            else
            {
                size = Math.Round(size, 2);
            }
            // Invariant culture keeps '.' as the decimal separator whatever the machine's locale.
            return size.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Expects UTF-8 XML whose top-level element is serverspace, with totalspace, freespace and
        /// driver attributes. If that element is absent, total and free stay 0 and driver stays
        /// unset; malformed XML makes LoadXml throw.
        /// </summary>
        public static Memory GetMomory(byte[] memorydoc)
        {
            Memory fd = new Memory();
            XmlDocument memoryinfo = new XmlDocument();
            memoryinfo.LoadXml(Encoding.UTF8.GetString(memorydoc));
            XmlNode xnNode = memoryinfo.SelectSingleNode("serverspace");
            if (xnNode != null && xnNode.Attributes != null)
            {
                fd.total = Convert.ToInt64(xnNode.Attributes["totalspace"].Value);
                fd.free = Convert.ToInt64(xnNode.Attributes["freespace"].Value);
                fd.driver = CommonUtil.GetNullDbValue(xnNode.Attributes["driver"].Value);
            }
            return fd;
        }

        public static string GetFile(int id)
        {
            string result = string.Empty;
            // Codes 0 to 4 map to other, document, image, drawing and multimedia; any other code
            // returns an empty string.
            switch (id)
            {
                case 0:
                    result = "其他";
                    break;
                case 1:
                    result = "文档";
                    break;
                case 2:
                    result = "图片";
                    break;
                case 3:
                    result = "图纸";
                    break;
                case 4:
                    result = "多媒体";
                    break;
            }
            return result;
        }

    }
}
