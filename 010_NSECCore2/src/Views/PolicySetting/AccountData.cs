/*
 * Converts the QQ and WeChat chat-account settings to and from a Base64 string of UTF-8 XML.
 * CreateXML writes an "account" root holding two "chat" elements, typed "qq" and then "wechat".
 * Each carries its on flag and one "item" child per account/mark pair. Getinfos decodes such a
 * string back into an AccountParam. While reading, it also tags each entry's accountType, which
 * CreateXML never writes. When the input is empty or has no usable root, the caller gets
 * AccountParam's defaults: both flags "0" and empty lists.
 */
using NSEC.Core.Models.Common;
using NSEC.MP.Common;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.PolicySetting
{
    public class AccountData
    {
        /// <summary>
        /// Builds, for example, &lt;account&gt;&lt;chat type="qq" on="1"&gt;&lt;item account="a"
        /// mark="m"/&gt;&lt;/chat&gt;&lt;chat type="wechat" on="0"/&gt;&lt;/account&gt; and returns
        /// its UTF-8 bytes as Base64. The string comes from InnerXml, so it carries no XML
        /// declaration. Getinfos accepts the result directly.
        /// </summary>
        public static string CreateXML(AccountParam info)
        {

            XmlDocument xmldoc = new XmlDocument();
            XmlElement rootElement = xmldoc.CreateElement("account");
            xmldoc.AppendChild(rootElement);

            XmlElement qq = xmldoc.CreateElement("chat");
            qq.SetAttribute("type", "qq");
            qq.SetAttribute("on", info.QQOn);
            rootElement.AppendChild(qq);
            foreach (var item in info.QQinfos)
            {
                XmlElement item1 = xmldoc.CreateElement("item");
                qq.AppendChild(item1);
                item1.SetAttribute("account", item.account);
                item1.SetAttribute("mark", item.mark);
            }


            XmlElement wechat = xmldoc.CreateElement("chat");
            wechat.SetAttribute("type", "wechat");
            wechat.SetAttribute("on", info.WechatOn);
            rootElement.AppendChild(wechat);
            foreach (var item in info.Wechatinfos)
            {
                XmlElement item1 = xmldoc.CreateElement("item");
                wechat.AppendChild(item1);
                item1.SetAttribute("account", item.account);
                item1.SetAttribute("mark", item.mark);
            }

           return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmldoc.InnerXml));
        }


        /// <summary>
        /// A null or empty string returns a fresh AccountParam without parsing. Bad Base64 or
        /// malformed XML throws from FromBase64String or LoadXml, and nothing here catches it.
        /// </summary>
        public static AccountParam Getinfos(string additional)
        {
            AccountParam info = new AccountParam();
            if (!string.IsNullOrEmpty(additional))
            {
                additional = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(additional);
                // SelectSingleNode on the document only matches the root element, so a root with
                // any other name leaves the defaults in place.
                XmlNode rootElement = xmldoc.SelectSingleNode("account");
                if (rootElement != null && rootElement.HasChildNodes)
                {
                    foreach (XmlNode item in rootElement.ChildNodes)
                    {
                        // Attributes is null for non-element children such as text or comment
                        // nodes, so those children are skipped entirely.
                        if (item.Attributes != null)
                        {
                            string type = CommonUtil.IsNullAttributes(item.Attributes["type"]);
                            // A chat element whose type is neither "qq" nor "wechat" leaves both
                            // flags unchanged. Its items are still built, but the second switch
                            // discards them.
                            switch (type)
                            {
                                case "qq":
                                    info.QQOn = CommonUtil.IsNullAttributes(item.Attributes["on"], "0");
                                    break;
                                case "wechat":
                                    info.WechatOn = CommonUtil.IsNullAttributes(item.Attributes["on"], "0");
                                    break;
                            }
                            foreach (XmlNode item1 in item.ChildNodes)
                            {
                                CommonDetailData data = new CommonDetailData()
                                {
                                    account = CommonUtil.IsNullAttributes(item1.Attributes["account"]),
                                    mark = CommonUtil.IsNullAttributes(item1.Attributes["mark"]),
                                };
                                // accountType is derived from the parent's type, "0" for qq and
                                // "1" for wechat. If the same type appears twice, its items are
                                // appended to the same list and the later on flag wins.
                                switch (type)
                                {
                                    case "qq":
                                        data.accountType = "0";
                                        info.QQinfos.Add(data);
                                        break;
                                    case "wechat":
                                        data.accountType = "1";
                                        info.Wechatinfos.Add(data);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return info;
        }
    }

    /// <summary>
    /// Defaults returned when nothing is parsed: both switches "0" and both lists empty. The lists
    /// are created here, so Getinfos can Add to them without null checks.
    /// </summary>
    public class AccountParam
    {
        public string QQOn = "0";
        public List<CommonDetailData> QQinfos = new List<CommonDetailData>();

        public string WechatOn = "0";
        public List<CommonDetailData> Wechatinfos = new List<CommonDetailData>();
    }

}
