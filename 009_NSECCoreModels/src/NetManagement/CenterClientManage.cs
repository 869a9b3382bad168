/*
 * Converts console settings to and from small XML documents and reads live network-connection rows
 * for display. WebBanListData flattens the internal web category tree into a three-level
 * parent/child DataTable. AdmissionControlData, KeywordsData, MailCtrl and NetStateData each pair
 * a builder with a parser that reads the same element and attribute names back into a plain data
 * object. Keyword, mail and rule XML travel as Base64 of UTF-8 text, while admission-control XML
 * is plain text. GetNetMessageInfos reads a MySQL table and keeps only rows for terminals known to
 * TerminalPool that the current token is allowed to see.
 */
using System;
using NSEC.Core.Util;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Common.DB;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace NSEC.Core.Models.NetManagement
{
    public class WebBanListData
    {
        /// <summary>
        /// Display name of the single root row of the table built by GetDataSource.
        /// </summary>
        private const string WebName = "网站";
        /// <summary>
        /// Key of the root row; every category row uses it as its ParentFieldName, which is what
        /// ties the categories to the root.
        /// </summary>
        private const string WebKey = "WebKey001网站";

        /// <summary>
        /// Builds a fresh WebInfo and adds each category from the INTERNAL source to it; when the
        /// source has no categories, nothing is added.
        /// </summary>
        private static WebInfo GetWebInfo()
        {
            var webInfo = new WebInfo(WebInfo.XML_TYPE.INTERNAL);
            var copyInfo = new WebInfo();
            if (webInfo.Cats != null)
            {
                foreach (WebInfoCat cat in webInfo.Cats)
                {
                    copyInfo.Add(cat);
                }
            }
            return copyInfo;
        }

        /// <summary>
        /// Builds a self-referencing tree table linked through KeyFieldName and ParentFieldName. It
        /// has one root row (type 1), one row per category (type 2) parented to WebKey, and one row
        /// per child item (type 3) parented to its category's name.
        /// </summary>
        public static System.Data.DataTable GetDataSource()
        {
            var dataSource = new System.Data.DataTable();
            dataSource.Columns.Add("ParentFieldName");
            dataSource.Columns.Add("KeyFieldName");
            dataSource.Columns.Add("name", typeof (string));
            dataSource.Columns.Add("keyword", typeof (string));
            dataSource.Columns.Add("itemid", typeof (string));
            dataSource.Columns.Add("type", typeof (int));
            dataSource.Columns.Add("typename", typeof(string));
            var webInfo = GetWebInfo();
            var items = webInfo.Cats;
            // With no categories the method returns null rather than an empty table, so callers
            // must check for null.
            if (items != null && items.Count != 0)
            {
                var dataRow = dataSource.NewRow();
                dataRow["name"] = WebName;
                dataRow["KeyFieldName"] = WebKey;
                dataRow["ParentFieldName"] = null;
                dataRow["type"] = 1;
                dataSource.Rows.Add(dataRow);

                foreach (var item in items)
                {
                    var itemRow = dataSource.NewRow();
                    itemRow["name"] = item.Name;
                    // A category is keyed by its Name, and its children point back to it by
                    // setting ParentFieldName to that same name.
                    itemRow["KeyFieldName"] = item.Name;
                    itemRow["ParentFieldName"] = WebKey;
                    itemRow["type"] = 2;
                    foreach (var childItem in item.Items)
                    {
                        var childRow = dataSource.NewRow();
                        childRow["name"] = childItem.Name;
                        childRow["keyword"] = childItem.KeyWords;
                        // Child rows are keyed by item ID, so a child's KeyFieldName is the ID
                        // while a category's is a name.
                        childRow["itemid"] = childItem.ID;
                        childRow["KeyFieldName"] = childItem.ID;
                        childRow["ParentFieldName"] = item.Name;
                        childRow["typename"] = item.Name;
                        childRow["type"] = 3;
                        dataSource.Rows.Add(childRow);

                        // Builds the category's keyword as the list of its children's IDs, each
                        // followed by ';'. The first pass concatenates onto DBNull, which converts
                        // to an empty string, so children 5 and 9 give "5;9;".
                        itemRow["keyword"] = itemRow["keyword"] + childItem.ID + ";";
                    }
                    // The category row is added only after all its children, so in row order the
                    // children come before their parent.
                    dataSource.Rows.Add(itemRow);
                }
            }
            else
            {
                dataSource = null;
            }
            return dataSource;
        }
    }

    /// <summary>
    /// 准入控制
    /// </summary>
    public class AdmissionControlData
    {

        /// <summary>
        /// Writes a tiny_nac root carrying the on, nac, white and black attributes, then white and
        /// black child elements with one item per MAC. The result is returned as plain XML, not
        /// Base64. Empty lists still produce empty white and black elements, which GetXmls accepts.
        /// </summary>
        public static string CreateXml(AdminControlData item)
        {
            var xmlDoc = new XmlDocument();
            var node = xmlDoc.CreateElement("tiny_nac");
            node.SetAttribute("on", item.on.ToString());
            node.SetAttribute("nac", item.nac);
            node.SetAttribute("white", item.white);
            node.SetAttribute("black", item.black);
            xmlDoc.AppendChild(node);

            var white = xmlDoc.CreateElement("white");
            node.AppendChild(white);

            if (item.white_macs.Count > 0)
            {
                foreach (var mac in item.white_macs)
                {
                    var elem = xmlDoc.CreateElement("item");
                    elem.InnerText = mac;
                    white.AppendChild(elem);
                }
            }

            var black = xmlDoc.CreateElement("black");
            node.AppendChild(black);
            if (item.black_macs.Count > 0)
            {
                foreach (var mac in item.black_macs)
                {
                    var elem = xmlDoc.CreateElement("item");
                    elem.InnerText = mac;
                    black.AppendChild(elem);
                }
            }
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Reverses CreateXml. Null or empty input returns the defaults from AdminControlData. A
        /// missing attribute or a non-numeric on value throws inside the try, and the empty catch
        /// then returns the item with only the fields set before the failure.
        /// </summary>
        public static AdminControlData GetXmls(string xml)
        {
            var item = new AdminControlData();
            if (!string.IsNullOrEmpty(xml))
            {
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(xml);
                    var node = xmlDoc.SelectSingleNode("tiny_nac");
                    if (node != null && node.Attributes != null)
                    {
                        item.on = Convert.ToInt32(node.Attributes["on"].Value);
                        item.nac = node.Attributes["nac"].Value;
                        item.white = node.Attributes["white"].Value;
                        item.black = node.Attributes["black"].Value;


                        var white = (XmlElement)node.SelectSingleNode("white");
                        if (white != null)
                        {
                            // Every child node is taken, so text of any node type placed directly
                            // under white would also become a MAC entry.
                            foreach (XmlNode mac in white.ChildNodes)
                            {
                                item.white_macs.Add(mac.InnerText);
                            }
                        }
                        var black = (XmlElement)node.SelectSingleNode("black");
                        if (black != null)
                        {
                            foreach (XmlNode mac in black.ChildNodes)
                            {
                                item.black_macs.Add(mac.InnerText);
                            }
                        }

                    }
                }
                catch
                {
                }
            }
            return item;
        }
    }

    /// <summary>
    /// Defaults are on 0, the three strings "0", and empty, non-null lists, so CreateXml can
    /// enumerate the lists without null checks.
    /// </summary>
    public class AdminControlData
    {
        public int on = 0;
        public string nac = "0";
        public string white = "0";
        public string black = "0";

        public List<string> white_macs = new List<string>();
        public List<string> black_macs = new List<string>();
    }

    /// <summary>
    /// 敏感词数据
    /// </summary>
    public class KeywordsData
    {
        /// <summary>
        /// 创建xml
        /// </summary>
        public static string CreateXml(string[] items)
        {
            // Joins the items, each followed by ';': {"a","b"} gives "a;b;". An empty array yields
            // an empty string, which is returned as is without building any XML.
            var dest = items.Aggregate(string.Empty, (current, item) => current + string.Format("{0};", item));
            if(!string.IsNullOrEmpty(dest))
            {
                var xmlDoc = new XmlDocument();

                var xmlNode = xmlDoc.CreateElement("keywords");
                xmlNode.SetAttribute("items", dest);
                xmlDoc.AppendChild(xmlNode);

                // The encoded result is Base64 of the UTF-8 XML text, which is the form
                // GetKeywords expects.
                dest = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
            }

            return dest;
        }

        /// <summary>
        /// 获得关键字
        /// </summary>
        public static string[] GetKeywords(string xml)
        {
            // Starts as an empty array, so null, empty or unparsable input returns no keywords
            // instead of null.
            var dest = new string[] { };
            if (!string.IsNullOrEmpty(xml))
            {
                // The Base64 decode sits outside the try, so input that is not valid Base64 raises
                // FormatException to the caller.
                xml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(xml);

                    var node = xmlDoc.SelectSingleNode("keywords");
                    if (node != null && node.Attributes != null)
                    {
                        // Because CreateXml ends every item with ';', splitting "a;b;" gives
                        // {"a","b",""}, including a trailing empty entry.
                        dest = node.Attributes["items"].Value.Split(';');
                    }
                }
                catch
                {
                }
            }
            return dest;
        }
    }

    //发送日志到邮箱控制
    public class MailCtrl
    {
        /// <summary>
        /// Decodes Base64 before the try, so null or invalid Base64 throws to the caller. It then
        /// reads the to and from elements under mail. Any element that is missing leaves that half
        /// at its MailCtrlData defaults.
        /// </summary>
        public static MailCtrlData GetMailCtrlData(string xml)
        {
            var Mailctrl = new MailCtrlData();
            var xmldoc = new XmlDocument();
            xml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xml));
            try
            {
                xmldoc.LoadXml(xml);
                var xmlNode = xmldoc.SelectSingleNode("mail");
                
                // An empty mail element skips both lookups, and the result keeps its defaults.
                if (xmlNode != null && xmlNode.ChildNodes.Count > 0)
                {
                    var toxmlNode = xmlNode.SelectSingleNode("to");
                    if (toxmlNode != null && toxmlNode.Attributes != null)
                    {
                        Mailctrl.ToOn = toxmlNode.Attributes["on"].Value;
                        Mailctrl.To = toxmlNode.Attributes["item"].Value;
                    }

                    var fromxmlNode = xmlNode.SelectSingleNode("from");
                    if (fromxmlNode != null && fromxmlNode.Attributes != null)
                    {
                        Mailctrl.FromOn = fromxmlNode.Attributes["on"].Value;
                        Mailctrl.From = fromxmlNode.Attributes["item"].Value;
                    }
                }
            }
            catch{}
            return Mailctrl;
        }

        /// <summary>
        /// Always writes both a to and a from element, with the flag in on and the address in item,
        /// and Base64-encodes the result to match GetMailCtrlData.
        /// </summary>
        public static string CreateXml(MailCtrlData data)
        {
            var xmlDoc = new XmlDocument();

            var xmlNode = xmlDoc.CreateElement("mail");
            xmlDoc.AppendChild(xmlNode);

            var xmlToNode = xmlDoc.CreateElement("to");
            xmlToNode.SetAttribute("on", data.ToOn);
            xmlToNode.SetAttribute("item", data.To);
            xmlNode.AppendChild(xmlToNode);

            var xmlFromNode = xmlDoc.CreateElement("from");
            xmlFromNode.SetAttribute("on", data.FromOn);
            xmlFromNode.SetAttribute("item", data.From);
            xmlNode.AppendChild(xmlFromNode);

            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }
    }

    /// <summary>
    /// From and To start unset, and both on-flags start as "0".
    /// </summary>
    public class MailCtrlData
    {
        public string From;
        public string To;

        //默认是没有开启
        public string FromOn = "0";
        public string ToOn = "0";
    }

    /// <summary>
    /// 实时网络数据表
    /// </summary>
    public class NetStateData
    {
        /// <summary>
        /// Reads every row of tbl_net_globalstate. It keeps a row only when its uid resolves to a
        /// terminal in TerminalPool and that terminal is visible to the current token. The user
        /// name, IP and department come from the terminal object, not from the table. A failure
        /// ends reading silently, and the rows collected so far are returned.
        /// </summary>
        public static List<NetMessageInfo> GetNetMessageInfos()
        {
            var netMessageInfos = new List<NetMessageInfo>();
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (var cmd = new MySql.Data.MySqlClient.MySqlCommand())
            {
                cmd.CommandText = "SELECT id,uid, image, local, protocol, remote, state FROM tbl_net_globalstate;";
                cmd.Connection = conn;
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var computer = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (computer != null)
                            {
                                // A row is visible to a super admin, when the token has no
                                // organization list or an empty one, or when the terminal's deptID
                                // is in that list.
                                if (AppProfile.Token.SuperAdmin || AppProfile.Token.Orgs == null || AppProfile.Token.Orgs.Count <= 0 ||
                                    AppProfile.Token.Orgs.Contains(computer.deptID))
                                {
                                    var mInfo = new NetMessageInfo
                                    {
                                        id = CommonUtil.GetDbZero(reader["id"]),
                                        uid = GetDbValue(reader["uid"]),
                                        name = computer.userName,
                                        ip = computer.ip,
                                        deptname = computer.deptName,
                                        image = GetDbValue(reader["image"]),
                                        protocol = GetDbValue(reader["protocol"]),
                                        local = GetDbValue(reader["local"]),
                                        remote = GetDbValue(reader["remote"]),
                                        state = GetDbValue(reader["state"])
                                    };
                                    netMessageInfos.Add(mInfo);
                                }
                            }

                        }
                        reader.Close();
                    }
                }
                catch
                {
                }
                finally
                {
                    cmd.Dispose();
                    // The connection goes back to the pool in finally, whether or not the query
                    // succeeded.
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return netMessageInfos;
        }

        /// <summary>
        /// Maps DBNull and null to an empty string and anything else to its ToString form.
        /// </summary>
        private static string GetDbValue(object obj)
        {
            var dest = string.Empty;
            if (obj != DBNull.Value && obj != null)
            {
                dest = obj.ToString();
            }
            return dest;
        }

        //在xml中添加item
        public static string GetAdditional(List<NetState> stateSetting)
        {
            // Writes a Rules root with one item per NetState, carrying uid, type, protocol and
            // port, and returns it as Base64 of UTF-8. An empty list gives an empty Rules element.
            XmlDocument doc = new XmlDocument();
            XmlElement dataSet = doc.CreateElement("Rules");

            doc.AppendChild(dataSet);

            foreach (var netState in stateSetting)
            {
                XmlElement row = doc.CreateElement("item");
                dataSet.AppendChild(row);
                row.SetAttribute("uid", netState.uid);
                row.SetAttribute("type", netState.type);
                row.SetAttribute("protocol", netState.protocol);
                row.SetAttribute("port", netState.port);
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// Reverses GetAdditional. Null or empty input, bad Base64 or malformed XML all return an
        /// empty list, since decoding happens inside the try. A failure midway returns the rules
        /// parsed so far.
        /// </summary>
        public static List<NetState> GetNetSate(string xml)
        {
            var netstate = new List<NetState>();
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    var sResult = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                    var xmlTest2 = new XmlDocument();
                    xmlTest2.LoadXml(sResult);
                    var root2 = xmlTest2.SelectSingleNode("Rules");
                    if (root2 != null)
                    {
                        foreach (XmlNode child in root2.ChildNodes)
                        {
                            // Only element nodes have a non-null Attributes collection, so text
                            // and comment nodes under Rules are skipped.
                            if (child != null && child.Attributes != null)
                            {
                                var state = new NetState(child);
                                netstate.Add(state);
                            }
                        }
                    }
                }
                catch
                { }
            }
            return netstate;
        }
    }

    public class NetMessageInfo
    {
        /// <summary>
        /// Gives localPort and remotePort empty-string defaults. GetNetMessageInfos never sets
        /// them, nor port or type.
        /// </summary>
        public NetMessageInfo()
        {
            localPort = "";
            remotePort = "";
        }

        public int id { get; set; }
        public string uid { get; set; }
        public string name { get; set; }
        public string deptname { get; set; }
        public string ip { get; set; }
        public string image { get; set; }
        public string protocol { get; set; }
        public string local { get; set; }
        public string remote { get; set; }
        public string state { get; set; }

        public string port { get; set; }
        public string type { get; set; }


        public string localPort { get; set; }
        public string remotePort { get; set; }

    }

    /// <summary>
    /// Holds one network rule. The XML constructor and GetAdditional use only uid, protocol, port
    /// and the lowercase type. The capitalised Type and Name are never read from or written to the
    /// XML.
    /// </summary>
    public class NetState : ICloneable
    {
        public string uid{get;set;}
        public string protocol { get; set; }
        public string port { get; set; }
        public string type { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public NetState()
        {
        }

        //根据节点创建一个规则信息
        public NetState(XmlNode child)
        {
            protocol = CommonUtil.IsNullAttributes(child.Attributes["protocol"]);
            port = CommonUtil.IsNullAttributes(child.Attributes["port"]);
            type = CommonUtil.IsNullAttributes(child.Attributes["type"]);
            uid = CommonUtil.IsNullAttributes(child.Attributes["uid"]);
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy. Because every member is a string, the clone can be
        /// reassigned without changing the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
	/// <summary>
    /// 网络流量临时数据缓存
    /// </summary>
    public class RealTimeNetTrafficData
    {
        /// <summary>
        /// Backing fields for the properties below. Traffic figures are kept as strings, and no
        /// parsing or units are applied here.
        /// </summary>
        private string uid;
        private string ipData;
        private string downData;
        private string upData;
        private string totaldown;
        private string totalup;
        private string username;

        public RealTimeNetTrafficData()
        { }

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        public string ip
        {
            get { return ipData; }
            set { ipData = value; }
        }

        public string down
        {
            get { return downData; }
            set { downData = value; }
        }

        public string up
        {
            get { return upData; }
            set { upData = value; }
        }

        public string totalDown
        {
            get { return totaldown; }
            set { totaldown = value; }
        }

        public string totalUp
        {
            get { return totalup; }
            set { totalup = value; }
        }
		
		public string userName
        {
            get { return username; }
            set { username = value; }
        }
    }

}
