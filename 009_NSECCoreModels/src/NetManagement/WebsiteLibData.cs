using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using NSEC.Util;

namespace NSEC.Core.Models.NetManagement
{
    /// <summary>
    /// A site of the web-ban list (type = category, keyword = the site's address words), and for
    /// a whole policy the saved selection (GetWebInfos/CreateWebAdditional).
    /// </summary>
    public class WebSelectedInfo
    {
        public enum webFlg
        {
            Checked,
            Custom
        }

        public string type { get; set; } = "";
        public string name { get; set; } = "";
        public string keyword { get; set; } = "";
        public string id { get; set; } = "";
        public webFlg flg { get; set; }
        public string livetime { get; set; } = "000000240000;";
        public int keywordState { get; set; }
        public string[] keywords { get; set; } = new string[0];
    }

    /// <summary>
    /// The web-ban policy (additional: Base64 of UTF-8 &lt;webban type liveTime name keyword
    /// keywordState&gt;&lt;kw&gt;...&lt;/kw&gt;&lt;/webban&gt;) and the site library file weblib.xml.
    /// </summary>
    public partial class WebsiteLibData
    {
        private const string Uri = "\\static\\config\\weblib.xml";

        public static WebSelectedInfo GetWebInfos(string additional)
        {
            var info = new WebSelectedInfo { type = "-1" };
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
                var root = doc.SelectSingleNode("webban") as XmlElement;
                if (root == null)
                {
                    return info;
                }
                info.type = root.GetAttribute("type");
                info.livetime = root.GetAttribute("liveTime");
                info.name = root.GetAttribute("name");
                info.keyword = root.GetAttribute("keyword");
                info.keywordState = NSEC.Core.Util.CommonUtil.AttributesZero(root.Attributes["keywordState"]);
                info.keywords = root.SelectNodes("kw").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
            }
            catch (Exception)
            {
            }
            return info;
        }

        public static string CreateWebAdditional(WebSelectedInfo info)
        {
            var doc = new XmlDocument();
            var root = doc.CreateElement("webban");
            root.SetAttribute("type", info.type);
            root.SetAttribute("liveTime", info.livetime);
            root.SetAttribute("name", info.name);
            root.SetAttribute("keyword", info.keyword);
            root.SetAttribute("keywordState", info.keywordState.ToString());
            doc.AppendChild(root);
            foreach (var k in info.keywords)
            {
                var e = doc.CreateElement("kw");
                e.InnerText = k;
                root.AppendChild(e);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// Every site of the local library, custom ones included, with its category.
        /// </summary>
        public static List<WebSelectedInfo> DrawselfwebsList()
        {
            var list = new List<WebSelectedInfo>();
            var cats = new WebInfo(WebInfo.XML_TYPE.INTERNAL).Cats;
            if (cats != null)
            {
                foreach (var cat in cats)
                {
                    list.AddRange(cat.Items.Select(i => new WebSelectedInfo { type = cat.Name, name = i.Name, keyword = i.KeyWords, id = i.ID }));
                }
            }
            return list;
        }

        /// <summary>
        /// Writes the library from these sites, grouped by category, and stores it on the server.
        /// </summary>
        public bool CreateXmlFile(List<WebSelectedInfo> items)
        {
            var doc = new XmlDocument();
            var root = doc.CreateElement("weblib");
            doc.AppendChild(root);
            foreach (var group in items.GroupBy(i => i.type))
            {
                var cat = doc.CreateElement("cat");
                cat.SetAttribute("name", group.Key);
                root.AppendChild(cat);
                foreach (var i in group)
                {
                    var e = doc.CreateElement("item");
                    e.SetAttribute("id", i.id);
                    e.SetAttribute("name", i.name);
                    e.SetAttribute("keywords", i.keyword ?? "");
                    cat.AppendChild(e);
                }
            }
            return NSTP.TSUploadFileFromBuffer(Encoding.UTF8.GetBytes(doc.OuterXml), Uri, null);
        }
    }
}
