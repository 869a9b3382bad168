/*
 * Converts DlpSettingData to and from a Base64-encoded UTF-8 XML string rooted at dlp. CreateXml
 * writes set, display and pwd elements, with a check element nested in pwd and a global element
 * nested in senior. GetConfigInfos reads the same paths and copies each attribute back into the
 * matching property, so the two round-trip. Properties with no matching element keep the
 * constructor's "0" defaults.
 */
using System;
using System.Text;
using NSEC.Core.Models.Security;

namespace NSEC.Core.Models.DLP
{
    public class DlpSetting
    {
        /// <summary>
        /// Base64 decoding runs before the try, so malformed Base64 throws to the caller. Any later
        /// parse error, such as a missing attribute, is swallowed and returns the item with the
        /// fields read so far and defaults for the rest.
        /// </summary>
        public static DlpSettingData GetConfigInfos(string xml)
        {
            DlpSettingData item = new DlpSettingData();
            xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
            try
            {
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.LoadXml(xml);
                // Each group is optional: a missing element skips its properties, but an element
                // that lacks one of its attributes throws and stops the read there.
                System.Xml.XmlNode xnode = xdoc.SelectSingleNode("dlp");
                if (xnode != null && xnode.Attributes != null)
                {
                    System.Xml.XmlNode set = xnode.SelectSingleNode("set");
                    if (set != null && set.Attributes != null)
                    {
                        item.shotoff = set.Attributes["offline_working_time"].Value;
                    }

                    set = xnode.SelectSingleNode("display");
                    if (set != null && set.Attributes != null)
                    {
                        item.dlpicon = set.Attributes["dlpicon"].Value;
                        item.ticon = set.Attributes["ticon"].Value;
                        item.security = set.Attributes["security"].Value;
                    }
                    set = xnode.SelectSingleNode("pwd");
                    if (set != null && set.Attributes != null)
                    {
                        item.pwdNecessary = set.Attributes["necessary"].Value;
                        item.pwdComplexity = set.Attributes["complexity"].Value;
                        item.pwdSelf = set.Attributes["self"].Value;
                        item.pwdDeadline = set.Attributes["deadline"].Value;
                    }

                    // check lives inside pwd, so pwd is looked up again as its parent.
                    System.Xml.XmlNode check = xnode.SelectSingleNode("pwd");
                    if (check != null)
                    {
                        set = check.SelectSingleNode("check");
                        if (set != null && set.Attributes != null)
                        {
                            item.pwdTime = set.Attributes["time"].Value;
                            item.pwdCount = set.Attributes["count"].Value;
                            item.pwdLock = set.Attributes["lock"].Value;
                            item.pwdAlarm = set.Attributes["alarm"].Value;
                        }
                    }

                    // global lives inside senior, as CreateXml writes it.
                    check = xnode.SelectSingleNode("senior");
                    if (check != null)
                    {
                        set = check.SelectSingleNode("global");
                        if (set != null && set.Attributes != null)
                        {
                            item.globalPath = set.Attributes["path"].Value;
                        }
                    }
                }
            }
            catch
            {

            }
            return item;
        }

        /// <summary>
        /// Element and attribute names must match those GetConfigInfos reads; renaming one side
        /// breaks the round trip.
        /// </summary>
        public static string CreateXml(DlpSettingData item)
        {
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xeRoot = xdoc.CreateElement("dlp");
            xdoc.AppendChild(xeRoot);
            System.Xml.XmlElement xeSet = xdoc.CreateElement("set");
            xeSet.SetAttribute("offline_working_time", item.shotoff);
            xeRoot.AppendChild(xeSet);
            xeSet = xdoc.CreateElement("display");
            xeSet.SetAttribute("dlpicon", item.dlpicon);
            xeSet.SetAttribute("ticon", item.ticon);
            xeSet.SetAttribute("security", item.security);
            xeRoot.AppendChild(xeSet);
            System.Xml.XmlElement xeCheck = xdoc.CreateElement("pwd");
            xeCheck.SetAttribute("necessary", item.pwdNecessary);
            xeCheck.SetAttribute("complexity", item.pwdComplexity);
            xeCheck.SetAttribute("self", item.pwdSelf);
            xeCheck.SetAttribute("deadline", item.pwdDeadline);
            xeRoot.AppendChild(xeCheck);
            xeSet = xdoc.CreateElement("check");
            xeSet.SetAttribute("time", item.pwdTime);
            xeSet.SetAttribute("count", item.pwdCount);
            xeSet.SetAttribute("lock", item.pwdLock);
            xeSet.SetAttribute("alarm", item.pwdAlarm);
            // check goes under pwd, not under the root.
            xeCheck.AppendChild(xeSet);
            System.Xml.XmlElement xeGlobal = xdoc.CreateElement("senior");
            xeRoot.AppendChild(xeGlobal);
            xeSet = xdoc.CreateElement("global");
            xeSet.SetAttribute("path", item.globalPath);
            xeGlobal.AppendChild(xeSet);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xdoc.InnerXml));
        }
    }

    /// <summary>
    /// 管理上报配置
    /// </summary>
    public class DlpSettingData
    {
        /// <summary>
        /// globalPath gets no default and stays null until set.
        /// </summary>
        public DlpSettingData()
        {
            shotoff = "0";
            dlpicon = "0";
            ticon = "0";
            security = "0";

            pwdNecessary = "0";
            pwdComplexity = "0";
            pwdSelf = "0";
            pwdDeadline = "0";

            pwdTime = "0";
            pwdCount = "0";
            pwdLock = "0";
            pwdAlarm = "0";
        }
        /// <summary>
        /// 离线工作时间
        /// </summary>
        public string shotoff { get; set; }
        /// <summary>
        /// 是否显示加解密托盘图标
        /// </summary>
        public string dlpicon { get; set; }
        /// <summary>
        /// 是否显示任务栏小图标
        /// </summary>
        public string ticon { get; set; }
        /// <summary>
        /// 是否显示加解密窗口
        /// </summary>
        public string security { get; set; }
        /// <summary>
        /// 绑定时,锁定时解密密码必须是6位以上
        /// </summary>
        public string pwdNecessary { get; set; }
        /// <summary>
        /// 密码要求包含大小写字母及数字
        /// </summary>
        public string pwdComplexity { get; set; }
        /// <summary>
        /// 允许修改绑定解密自锁密码
        /// </summary>
        public string pwdSelf { get; set; }
        /// <summary>
        /// 上级管理员密码必须包含有效期不低于上级管理员密码2/3时长
        /// </summary>
        public string pwdDeadline { get; set; }
        /// <summary>
        /// 允许绑定解密自锁密码有效期
        /// </summary>
        public string pwdTime { get; set; }
        /// <summary>
        /// 绑定解密自锁密码累计输错
        /// </summary>
        public string pwdCount { get; set; }
        /// <summary>
        /// 累计输错n次锁定终端
        /// </summary>
        public string pwdLock { get; set; }
        /// <summary>
        /// 密码热信报警
        /// </summary>
        public string pwdAlarm { get; set; }
        /// <summary>
        /// 设置保护目录
        /// </summary>
        public string globalPath { get; set; }
    }
}
