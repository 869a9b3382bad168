/*
 * Converts one setting, the qqgroup attribute, between IMMonData and a Base64 string of UTF-8 XML
 * whose only element is an "im" root. CreateXml writes <im qqgroup="..."/>. GetAdditional reverses
 * it, leaving qqGroup at "0" when the root has another name.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Common.Models.Common.HistoryView;
using NSEC.Common.Models.Common.Setting;
using static NSEC.Core.AppProfile;
using NSEC.Core.Configure.PO;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util.Common;
using System;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.Setting
{
    public class IMMonData
    {
        /// <summary>
        /// "0" is both the parameterless default and the value GetAdditional returns when no im
        /// root is found.
        /// </summary>
        public string qqGroup = "0";

        public IMMonData()
        {
        }

        public IMMonData(string group)
        {
            this.qqGroup = group;
        }
    }

    public class IMKMonInfo
    {
        /// <summary>
        /// Nothing here is caught. A null or non-Base64 string, malformed XML, or an im element
        /// without a qqgroup attribute each throws to the caller; the last case fails because
        /// Attributes["qqgroup"] is null.
        /// </summary>
        public static IMMonData GetAdditional(string additional)
        {
            IMMonData data = new IMMonData();

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
            XmlElement file = xmldoc.SelectSingleNode("im") as XmlElement;
            if (file != null)
            {
                data.qqGroup = file.Attributes["qqgroup"].Value;
            }
            return data;
        }

        public static string CreateXml(IMMonData data)
        {
            #region xml
            XmlDocument xmldoc = new XmlDocument();
            //创建根节点
            XmlElement rootElement = xmldoc.CreateElement("im");
            // Produces the lone root <im qqgroup="..."/> with no declaration, which is the exact
            // shape GetAdditional expects.
            rootElement.SetAttribute("qqgroup", data.qqGroup);
            xmldoc.AppendChild(rootElement);

            #endregion
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmldoc.InnerXml));
        }
    }
}
