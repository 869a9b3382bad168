/*
 * Converts alarm settings (an AlarmInfo) to and from a Base64 string of UTF-8 XML rooted at
 * "Alarminfo". GetAdditional writes the children in a fixed order: check, addalarminfo with one
 * item per entry, udisk, website, software, hardware, alarm and chat. GetAlarmInfo reads them back
 * by element name. It keeps only those addalarminfo items whose name is a key of the table from
 * GetDetectionRule, and takes each item's des from that table rather than from the XML. Any
 * parsing failure is swallowed, so the caller gets whatever was filled in before the failure, with
 * the rest left at AlarmInfo's defaults.
 */
using Common.DB;
using Common.Utils.WCF;
using NSEC.Common.Models.Common.HistoryView;
using MySql.Data.MySqlClient;
using NSEC.Common.Models.Common.Setting;
using static NSEC.Core.AppProfile;
using NSEC.Core.Configure.PO;
using NSEC.Core.Models.LocalPolicy;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util.Common;
using System;
using System.Collections;
using System.Text;
using System.Xml;
using NSEC.Core.Models.AlarmConfig;

namespace NSEC.Core2.Views.Setting
{
    public class AddAlramInfo
    {
        #region 

        /// <summary>
        /// Builds a new two-entry table on every call, keyed by two text resources. Each value
        /// pairs a description with a note. Hashtable's indexer returns null for an absent key, and
        /// GetAlarmInfo relies on that to drop unknown items.
        /// </summary>
        public static Hashtable GetDetectionRule()
        {
            Hashtable ht = new Hashtable();
            ht[TextResources.Alarm005] = new AlarmRule() { des = TextResources.Alarm001, note = TextResources.Alarm002 };
            ht[TextResources.Alarm006] = new AlarmRule() { des = TextResources.Alarm003, note = TextResources.Alarm004 };
            return ht;
        }
       
        #endregion

        /// <summary>
        /// Each info entry is written as an item with value, name and note attributes. Its des is
        /// not stored, because GetAlarmInfo restores it from GetDetectionRule.
        /// </summary>
        public static string GetAdditional(AlarmInfo alarmdata)
        {
            #region xml
            XmlDocument xmldoc = new XmlDocument();
            //创建根节点
            XmlElement rootElement = xmldoc.CreateElement("Alarminfo");
            xmldoc.AppendChild(rootElement);
            //创建CHECK项
            XmlElement checkitem = xmldoc.CreateElement("check");
            checkitem.SetAttribute("dialog", alarmdata.dialog);
            rootElement.AppendChild(checkitem);

            //创建addalarminfo项
            XmlElement addalarminfo = xmldoc.CreateElement("addalarminfo");
            rootElement.AppendChild(addalarminfo);
            foreach (var item in alarmdata.info)
            {
                XmlElement childNode = xmldoc.CreateElement("item");
                childNode.SetAttribute("value", item.value);
                childNode.SetAttribute("name", item.name);
                childNode.SetAttribute("note", item.note);
                addalarminfo.AppendChild(childNode);
            }

            // 创建U盘违规使用部分
            XmlElement udisk = xmldoc.CreateElement("udisk");
            udisk.SetAttribute("on", alarmdata.udisk);
            rootElement.AppendChild(udisk);

            // 创建违规网站部分
            XmlElement website = xmldoc.CreateElement("website");
            website.SetAttribute("on", alarmdata.website);
            rootElement.AppendChild(website);

            // 创建软件违规安装部分
            XmlElement software = xmldoc.CreateElement("software");
            software.SetAttribute("on", alarmdata.software);
            rootElement.AppendChild(software);

            // 创建外设
            XmlElement hardware = xmldoc.CreateElement("hardware");
            hardware.SetAttribute("on", alarmdata.hardware);
            rootElement.AppendChild(hardware);

            // The element is named "alarm" and holds the warn, evaluate, alert, secound and count
            // values.
            XmlElement chat = xmldoc.CreateElement("alarm");
            chat.SetAttribute("warn", alarmdata.warn);
            chat.SetAttribute("evaluate", alarmdata.evaluate);
            chat.SetAttribute("alert", alarmdata.alert);
            chat.SetAttribute("secound", alarmdata.secound);
            chat.SetAttribute("count", alarmdata.count);
            rootElement.AppendChild(chat);

            // A separate "chat" element holds the choose and word values.
            XmlElement chat1 = xmldoc.CreateElement("chat");
            chat1.SetAttribute("choose", alarmdata.choose);
            chat1.SetAttribute("word", alarmdata.word);
            rootElement.AppendChild(chat1);

            #endregion
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmldoc.InnerXml));
        }

        /// <summary>
        /// A null string makes FromBase64String throw, and the catch then returns a default
        /// AlarmInfo. Each later section is read with no null check, so a missing element throws at
        /// its Attributes access and stops the read. For example, XML lacking "udisk" still yields
        /// dialog and the items, but website through word keep their defaults, such as secound "30"
        /// and count "10".
        /// </summary>
        public static AlarmInfo GetAlarmInfo(string additional)
        {
            Hashtable ht = GetDetectionRule();
            AlarmInfo info = new AlarmInfo();
            try
            {
                string additionaltmp = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(additionaltmp);
                XmlNode rootNode = xmldoc.SelectSingleNode("Alarminfo");
                // A root with any other name skips all reading and returns the defaults.
                if (rootNode != null)
                {
                    XmlNode checknode = rootNode.SelectSingleNode("check");
                    info.dialog = CommonUtil.IsNullAttributes(checknode.Attributes["dialog"], "");

                    XmlNode infoNode = rootNode.SelectSingleNode("addalarminfo");
                    foreach (XmlNode tmpe1 in infoNode.ChildNodes)
                    {
                        string name = CommonUtil.IsNullAttributes(tmpe1.Attributes["name"], "");
                        // A name not in the rule table gives null here, and that item is dropped.
                        // Saved entries therefore survive only while their names match the current
                        // rule keys.
                        AlarmRule des = ht[name] as AlarmRule;
                        if (des != null)
                        {
                            AddAlarminfo alarmita = new AddAlarminfo() { name = name, value = CommonUtil.IsNullAttributes(tmpe1.Attributes["value"], ""), des = des.des, note = CommonUtil.IsNullAttributes(tmpe1.Attributes["note"], "") };
                            info.info.Add(alarmita);
                        }
                    }

                    XmlNode udiknode = rootNode.SelectSingleNode("udisk");
                    info.udisk = CommonUtil.IsNullAttributes(udiknode.Attributes["on"], "");

                    XmlNode websitenode = rootNode.SelectSingleNode("website");
                    info.website = CommonUtil.IsNullAttributes(websitenode.Attributes["on"], "");

                    XmlNode shortcutnode = rootNode.SelectSingleNode("software");
                    info.software = CommonUtil.IsNullAttributes(shortcutnode.Attributes["on"], "");
                    XmlNode hardwarenode = rootNode.SelectSingleNode("hardware");
                    info.hardware = CommonUtil.IsNullAttributes(hardwarenode.Attributes["on"], "");
                    XmlNode chatnode = rootNode.SelectSingleNode("alarm");
                    info.warn = CommonUtil.IsNullAttributes(chatnode.Attributes["warn"], "");
                    info.evaluate = CommonUtil.IsNullAttributes(chatnode.Attributes["evaluate"], "");
                    info.alert = CommonUtil.IsNullAttributes(chatnode.Attributes["alert"], "");
                    info.secound = CommonUtil.IsNullAttributes(chatnode.Attributes["secound"], "");
                    info.count = CommonUtil.IsNullAttributes(chatnode.Attributes["count"], "");
                    XmlNode chatnode1 = rootNode.SelectSingleNode("chat");
                    info.choose = CommonUtil.IsNullAttributes(chatnode1.Attributes["choose"], "");
                    info.word = CommonUtil.IsNullAttributes(chatnode1.Attributes["word"], "");
                }
            }
            catch (Exception)
            {
            }
            return info;
        }
    }
}
