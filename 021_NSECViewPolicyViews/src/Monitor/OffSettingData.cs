/*
 * Converts three integer settings to and from a Base64 string that wraps a UTF-8 XML element named
 * offsetting. GetAdditional builds the element and encodes it, and GetData decodes it back, so
 * both must use the same attribute names, including mouseboard for the mousekeyboard property.
 */
using NSEC.Core.Util;
using System;
using System.Text;
using System.Xml;

namespace NSEC.View.Policy.Views.Monitor
{
    /// <summary>
    /// 关联数据
    /// </summary>
    public class OffSettingData
    {
        public static OffSettingInfo GetData(string additional)
        {
            OffSettingInfo obj = new OffSettingInfo();

            // Null or empty input skips parsing and returns the all-zero defaults; malformed
            // Base64 or XML throws instead.
            if (!string.IsNullOrEmpty(additional))
            {
                additional = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                XmlDocument document = new XmlDocument();
                document.LoadXml(additional);
                XmlNode root = document.SelectSingleNode("offsetting");

                // Only a root element named offsetting is read; any other root leaves the defaults
                // unchanged.
                if (root != null && root.Attributes != null)
                {
                    //鼠标键盘
                    obj.mousekeyboard = CommonUtil.AttributesZero(root.Attributes["mouseboard"]);
                    //屏幕
                    obj.screen = CommonUtil.AttributesZero(root.Attributes["screen"]);
                    //网络
                    obj.net = CommonUtil.AttributesZero(root.Attributes["net"]);
                }
            }

            return obj;
        }

        public static string GetAdditional(OffSettingInfo info)
        {
            string result = string.Empty;
            
            // A null info yields an empty string, which GetData turns back into default values.
            if (info != null)
            {
                XmlDocument document = new System.Xml.XmlDocument();
                XmlElement root = document.CreateElement("offsetting");
                document.AppendChild(root);
                root.SetAttribute("mouseboard", info.mousekeyboard.ToString());
                root.SetAttribute("screen", info.screen.ToString());
                root.SetAttribute("net", info.net.ToString());
                // For example, values 1, 0, 2 give an offsetting element with mouseboard 1, screen
                // 0 and net 2, which is turned into UTF-8 bytes and then Base64.
                result = Convert.ToBase64String(Encoding.UTF8.GetBytes(document.InnerXml));
            }

            return result;
        }
    }

    public class OffSettingInfo
    {
        public OffSettingInfo()
        {
            mousekeyboard = 0;
            screen = 0;
            net = 0;
        }

        /// <summary>
        /// 鼠标及键盘
        /// </summary>
        public int mousekeyboard { get; set; }
        /// <summary>
        /// 屏幕
        /// </summary>
        public int screen { get; set; }
        /// <summary>
        /// 网络
        /// </summary>
        public int net { get; set; }
    }

}
