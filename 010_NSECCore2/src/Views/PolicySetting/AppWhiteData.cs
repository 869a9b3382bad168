/*
 * Converts application-control policy between an AppCtrlInfo object and a Base64 string of UTF-8
 * XML, and supplies the lookups the policy screen uses. CreateXML writes an Apps root with a
 * liveTime attribute, one Category element per distinct software category, and a White element
 * holding whitelist entries. GetData reads that same layout back. GetData also adds the two
 * built-in entries from WindowsData, which are marked Insert.none, while parsed entries carry
 * Insert.insert, so CreateXML drops the built-ins before writing. GetSoftValue, GetTypeValue and
 * GetTypeid turn codes into display text and back, and GetProcess and GetPath check entered
 * values.
 */
using NSEC.Core.Models.DesktopManagement;
using NSEC.MP.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.PolicySetting
{
    public class AppWhiteData
    {

        public static string CreateXML(AppCtrlInfo data,string livetime)
        {
            string result = string.Empty;
            // Reassigns the caller's list, so after the call data.white no longer holds the
            // Insert.none rows that GetData added; only rows marked Insert.insert reach the XML.
            data.white = data.white.Where(x => x.insert == Insert.insert).ToList();
            // With no software items and no whitelist rows left after filtering, no XML is built
            // and the empty string is returned.
            if (data.softinfo.Count > 0 || data.white.Count > 0)
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("Apps");
                root.SetAttribute("liveTime", livetime);
                doc.AppendChild(root);
                // Items are grouped by Cat, so items that share a category go under one Category
                // element; for example, three items in two categories give two Category elements.
                foreach (var eachData in data.softinfo.GroupBy(s => s.Cat).ToList())
                {
                    XmlElement Category = doc.CreateElement("Category");
                    Category.SetAttribute("name", eachData.Key);
                    root.AppendChild(Category);

                    foreach (var item in eachData.ToList())
                    {
                        XmlElement info = doc.CreateElement("item");
                        info.SetAttribute("id", item.ID);
                        info.SetAttribute("name", item.Name);
                        info.SetAttribute("sig", item.Sig);
                        info.SetAttribute("type", item.Softtype);
                        Category.AppendChild(info);
                    }
                }
                // The White element is written even when the whitelist is empty, and it carries
                // whiteOn as its on attribute.
                XmlElement whitelist = doc.CreateElement("White");
                whitelist.SetAttribute("on", data.whiteOn.ToString());
                root.AppendChild(whitelist);
                foreach (var item in data.white)
                {
                    XmlElement info = doc.CreateElement("item");
                    info.SetAttribute("type", item.typeid.ToString());
                    info.SetAttribute("content", item.content);
                    info.SetAttribute("des", item.des);
                    whitelist.AppendChild(info);
                }
                // The XML text is UTF-8 encoded and then Base64 encoded, which is the form GetData
                // expects.
                result = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
            }
            return result;
        }

        /// <summary>
        /// Reverses CreateXML and returns the liveTime attribute through the ref parameter. Each
        /// Category child yields one SoftInfoItem per child item, and each item takes Cat from its
        /// parent's name attribute.
        /// </summary>
        public static AppCtrlInfo GetData(string additional, ref string livetime)
        {
            AppCtrlInfo info = new AppCtrlInfo();
            additional = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
            if (false == string.IsNullOrEmpty(additional))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(additional);
                XmlNode dataInfo = doc.SelectSingleNode("Apps");
                if (dataInfo != null && dataInfo.Attributes != null)
                {
                    livetime = dataInfo.Attributes["liveTime"].Value;
                    foreach (XmlNode xNode in dataInfo.ChildNodes)
                    {
                        if (xNode.Name.Equals("Category"))
                        {
                            foreach (XmlNode data in xNode.ChildNodes)
                            {
                                var softinfo = new SoftInfoItem();
                                softinfo.Cat = NSEC.Core.Util.CommonUtil.IsNullAttributes(xNode.Attributes["name"]);
                                softinfo.ID = NSEC.Core.Util.CommonUtil.IsNullAttributes(data.Attributes["id"]);
                                softinfo.Name = NSEC.Core.Util.CommonUtil.IsNullAttributes(data.Attributes["name"]);
                                softinfo.Sig = NSEC.Core.Util.CommonUtil.IsNullAttributes(data.Attributes["sig"]);
                                softinfo.Softtype = NSEC.Core.Util.CommonUtil.IsNullAttributes(data.Attributes["type"]);
                                // Keyword joins the type's display text and the signature. For
                                // example, Softtype "1" and Sig "abc" give ISoftBan002 followed by
                                // "abc"; an unknown type adds no prefix.
                                softinfo.Keyword = string.Format("{0}{1}", GetSoftValue(softinfo.Softtype), softinfo.Sig);
                                info.softinfo.Add(softinfo);
                            }
                        }
                        else
                        {
                            // Any child not named Category is read as the whitelist, so the
                            // built-in rows are added once for each such child.
                            info.whiteOn = NSEC. Core.Util.CommonUtil.AttributesZero(xNode.Attributes["on"]);
                            info.white.AddRange(WindowsData());
                            foreach (XmlNode item in xNode.ChildNodes)
                            {
                                WhiteItemInfo whiteitem = new WhiteItemInfo();
                                whiteitem.typeid = NSEC.Core.Util.CommonUtil.AttributesZero(item.Attributes["type"]);
                                // type holds display text derived from typeid; only the numeric
                                // typeid is written back by CreateXML.
                                whiteitem.type = GetTypeValue(whiteitem.typeid);
                                whiteitem.content = NSEC.Core.Util.CommonUtil.IsNullAttributes(item.Attributes["content"]);
                                whiteitem.des = NSEC.Core.Util.CommonUtil.IsNullAttributes(item.Attributes["des"]);
                                info.white.Add(whiteitem);
                            }
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Maps the software type codes "0", "1" and "2" to resource text; any other value, null
        /// included, yields the empty string.
        /// </summary>
        public static string GetSoftValue(string type)
        {
            string value = string.Empty;
            switch (type)
            {
                case "0":
                    value = TextResources.ISoftBan001; 
                    break;
                case "1":
                    value = TextResources.ISoftBan002; 
                    break;
                case "2":
                    value = TextResources.ISoftBan003; 
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Maps typeid 1 to 4 to resource text, and any other number comes back as its digits. For
        /// example, 7 gives "7", which GetTypeid then maps to 0.
        /// </summary>
        public static string GetTypeValue(int value)
        {
            string types = string.Empty;
            switch (value)
            {
                case 1:
                    types = TextResources.AppWhite001; break;
                case 2:
                    types = TextResources.AppWhite002; break;
                case 3:
                    types = TextResources.AppWhite003; break;
                case 4:
                    types = TextResources.AppWhite004; break;
                default:
                    types = value.ToString();
                    break;
            }
            return types;
        }

        /// <summary>
        /// Inverse of GetTypeValue for the four named types; any other text yields 0.
        /// </summary>
        public static int GetTypeid(string value)
        {
            int type = 0;
            if (value.Equals(TextResources.AppWhite001))
            {
                type = 1;
            }
            else if (value.Equals(TextResources.AppWhite002))
            {
                type = 2;
            }
            else if (value.Equals(TextResources.AppWhite003))
            {
                type = 3;
            }
            else if (value.Equals(TextResources.AppWhite004))
            {
                type = 4;
            }
            return type;
        }


        /// <summary>
        /// Builds new instances on every call through the three-argument constructor, so they are
        /// marked Insert.none and keep typeid 0.
        /// </summary>
        public static List<WhiteItemInfo> WindowsData()
        {
            List<WhiteItemInfo> list = new List<WhiteItemInfo>()
            {
                new WhiteItemInfo(TextResources.AppWhite005, TextResources.AppWhite006, TextResources.AppWhite007),
                new WhiteItemInfo(TextResources.AppWhite008, TextResources.AppWhite009, TextResources.AppWhite010)
            };
            return list; 

        }

        /// <summary>
        /// True only for text of at least five characters ending in ".exe" in any letter case:
        /// "a.exe" and "App.EXE" pass, while ".exe" fails on length.
        /// </summary>
        public static bool GetProcess(string value)
        {
            bool is_valid = false;

            if (string.IsNullOrEmpty(value) 
                || value.Length < 5)
            {
                is_valid = false;
            }
            else if (false == value.Substring(value.Length - 4, 4).Equals(".exe", StringComparison.OrdinalIgnoreCase))
            {
                is_valid = false;
            }
            else
            {
                is_valid = true;
            }

            return is_valid;

        }

        /// <summary>
        /// True when the text contains an asterisk anywhere, as a wildcard path would.
        /// </summary>
        public static bool GetPath(string value)
        {
            bool is_valid = false;
            if (value.Contains("*"))
            {
                is_valid = true;
            }
            else
            {
                is_valid = false;
            }
            return is_valid;

        }



    }

    /// <summary>
    /// One whitelist row: type is display text, typeid is the numeric code stored in the XML, and
    /// insert decides whether CreateXML writes the row.
    /// </summary>
    public class WhiteItemInfo
    {
        public WhiteItemInfo()
        {
            // Rows made with this constructor, such as the ones GetData parses, are kept by
            // CreateXML.
            this.insert = Insert.insert;
        }
        public WhiteItemInfo(string type, string content, string description)
        {
            this.type = type;
            this.content = content;
            this.des = description;
            this.insert = Insert.none;
        }
        public int typeid { get; set; } 
        public string type { get; set; }
        public string content { get; set; }
        public string des { get; set; }

        public Insert insert { get; set; }

    }

    public class AppCtrlInfo
    {
        /// <summary>
        /// Written as the on attribute of the White element.
        /// </summary>
        public int whiteOn { get; set; }
        public List<WhiteItemInfo> white = new List<WhiteItemInfo>();
        public List<SoftInfoItem> softinfo = new List<SoftInfoItem>();
    }
}
