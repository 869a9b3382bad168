/*
 * Converts alarm keyword settings and process alert lists to and from Base64-encoded UTF-8 XML
 * strings. AlarmData writes an AlarmInfo as an alarm root holding one imkeywords element and reads
 * it back. ProcAlert writes process names as item elements under an alert root and reads them back
 * into a list. Each CreateXml output is the input its matching read method expects. XML errors in
 * the read methods are swallowed, leaving whatever was filled in so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Alert
{
    /// <summary>
    /// 处理风险警告
    /// </summary>
    public class AlarmData
    {
        /// <summary>
        /// Builds the alarm element with an imkeywords element carrying on and keywords attributes,
        /// then Base64-encodes the UTF-8 bytes of the XML text.
        /// </summary>
        public static string CreateXml(AlarmInfo item)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement alarm = xmlDocument.CreateElement("alarm");
            xmlDocument.AppendChild(alarm);
            XmlElement imkeywords = xmlDocument.CreateElement("imkeywords");
            imkeywords.SetAttribute("on", item.imkeywords_on.ToString());
            // Null or empty keywords are dropped and each remaining one gets a trailing semicolon,
            // so ["a", "", "b"] becomes "a;b;"; an empty list gives an empty attribute.
            imkeywords.SetAttribute("keywords", item.imkeywords_keywords.FindAll(s => !string.IsNullOrEmpty(s)).Aggregate(String.Empty, (current, s) => current + string.Format("{0};", s)));
            alarm.AppendChild(imkeywords);

            return Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }

        /// <summary>
        /// A null or empty string returns a fresh AlarmInfo with imkeywords_on 0 and an empty
        /// keyword list; a string that is not valid Base64 throws, since decoding runs before the
        /// try.
        /// </summary>
        public static AlarmInfo GetAlarms(string xml)
        {
            AlarmInfo data = new AlarmInfo();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = UTF8Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument document = new XmlDocument();
                try
                {
                    document.LoadXml(xml);
                    XmlNode alarm = document.SelectSingleNode("alarm");
                    if (alarm != null)
                    {
                        XmlElement imkeywords = (XmlElement)alarm.SelectSingleNode("imkeywords");
                        if (imkeywords != null)
                        {
                            data.imkeywords_on = CommonUtil.StringToInt(imkeywords.GetAttribute("on"), 0);
                            string keywords = imkeywords.GetAttribute("keywords");
                            if (!string.IsNullOrEmpty(keywords))
                            {
                                // Splitting "a;b;" gives ["a", "b", ""]; the trailing empty piece
                                // left by the last semicolon is filtered out below, giving ["a",
                                // "b"].
                                string[] words = keywords.Split(';');
                                data.imkeywords_keywords = new List<string>(Array.FindAll<string>(words, (string s) => !string.IsNullOrEmpty(s)));
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // If parsing fails partway, fields already set are kept in the returned object.
            return data;
        }
    }

    /// <summary>
    /// 处理风险 警告 模块
    /// </summary>
    public class AlarmInfo
    {
        //即时通讯关键词
        public int imkeywords_on;
        public List<string> imkeywords_keywords = new List<string>();
    }


    public class ProcAlert
    {
        /// <summary>
        /// Each string becomes its own item element with a process attribute, in array order; an
        /// empty array gives an alert root with no children.
        /// </summary>
        public static string CreateXml(string[] alerts)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement alert = xmlDocument.CreateElement("alert");
            xmlDocument.AppendChild(alert);

            //add process item
            foreach (string data in alerts)
            {
                XmlElement item = xmlDocument.CreateElement("item");
                item.SetAttribute("process", data);
                alert.AppendChild(item);
            }

            return Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }


        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static List<string> GetProcAlertData(string xml)
        {
            List<string> procAlert = new List<string>();

            //decode
            xml = UTF8Encoding.UTF8.GetString(Convert.FromBase64String(xml));

            // Only errors after decoding are caught; a null or non-Base64 input throws from the
            // decode above.
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(xml);
                XmlNode alert = document.SelectSingleNode("alert");
                if (alert != null)
                {
                    if (alert.Attributes != null)
                        foreach (XmlNode node in alert)
                        {
                            // Collects the process attribute of each child node of alert, in
                            // document order.
                            if (node.Attributes != null) procAlert.Add(node.Attributes["process"].Value);
                        }
                }
            }
            catch
            {
                //ignore
            }

            return procAlert;
        }
    }

}
