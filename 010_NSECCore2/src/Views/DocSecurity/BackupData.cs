/*
 * Converts backup policy settings between a BackupInfo object and a Base64 string of UTF-8 XML,
 * and checks user-entered file patterns. CreatXML writes a <backup> root with backup_path,
 * fullscan, normal, contain, except and delete_file_backup children. GetData reads the same
 * element and attribute names back, finding each child by name, so their order does not matter.
 * The three DLPFileTypeInfo lists map to backup_path, contain and except, and the path list stores
 * its type field in a "path" attribute rather than "type". GetWildCard and GetExcept are separate
 * validators that return a Result, and number turns numeric attribute text into a long.
 */
using System;
using System.Text;
using System.Xml;
using NSEC.Core.Models.Backup.Dao;
using NSEC.Core.Models.DLP.Dao;
using System.Linq;
using NSEC.Core.Util;
using System.Globalization;

namespace NSEC.Core2.Views.DocSecurity
{
    public class BackupData
    {
        /// <summary>
        /// 拼接出xml
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static string CreatXML(BackupInfo info)
        {
            // Every child is appended under this single root, so the text comes out as
            // <backup>...</backup> with no XML declaration, because none is created here.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement("backup");
            xmlDoc.AppendChild(root);

            XmlElement xepath = xmlDoc.CreateElement("backup_path");
            root.AppendChild(xepath);
            // Each backup path becomes one <item>; the entity's type field is written as the
            // "path" attribute, and GetData maps that attribute back into type.
            foreach (DLPFileTypeInfo entity in info.pathinfo)
            {
                XmlElement xepath_item = xmlDoc.CreateElement("item");
                xepath.AppendChild(xepath_item);
                xepath_item.SetAttribute("path", entity.type);
                xepath_item.SetAttribute("mark", entity.mark);
                xepath_item.SetAttribute("guid", entity.guid);
                xepath_item.SetAttribute("appname", entity.Appname);
            }

            XmlElement xefullscan = xmlDoc.CreateElement("fullscan");
            root.AppendChild(xefullscan);
            // The flag is written in its default ToString form, and GetData reads it back through
            // CommonUtil.AttributesZero.
            xefullscan.SetAttribute("on", info.fullscan.ToString());

            XmlElement xenormal = xmlDoc.CreateElement("normal");
            root.AppendChild(xenormal);
            // Numbers are formatted with the invariant culture, so the attribute text does not
            // depend on the machine's regional settings; GetData parses the first four back with
            // number.
            xenormal.SetAttribute("size_start", info.size_start.ToString(CultureInfo.InvariantCulture));
            xenormal.SetAttribute("size_end", info.size_end.ToString(CultureInfo.InvariantCulture));
            xenormal.SetAttribute("time_span", info.time_span.ToString(CultureInfo.InvariantCulture));
            xenormal.SetAttribute("flow", info.flow.ToString(CultureInfo.InvariantCulture));
            xenormal.SetAttribute("time_start", info.time_start);
            xenormal.SetAttribute("time_end", info.time_end);
            xenormal.SetAttribute("max_backup_version", info.MaxVersion.ToString(CultureInfo.InvariantCulture));

            XmlElement xecontain = xmlDoc.CreateElement("contain");
            root.AppendChild(xecontain);
            // Included types and excluded entries use the same four-attribute item layout as
            // backup_path; only the parent element (contain or except) and the source list differ.
            foreach (DLPFileTypeInfo entity in info.typeinfo)
            {
                XmlElement xecontain_item = xmlDoc.CreateElement("item");
                xecontain.AppendChild(xecontain_item);
                xecontain_item.SetAttribute("type", entity.type);
                xecontain_item.SetAttribute("mark", entity.mark);
                xecontain_item.SetAttribute("guid", entity.guid);
                xecontain_item.SetAttribute("appname", entity.Appname);
            }

            XmlElement xeexcept = xmlDoc.CreateElement("except");
            root.AppendChild(xeexcept);
            foreach (DLPFileTypeInfo entity in info.fileinfo)
            {
                XmlElement xeexcept_item = xmlDoc.CreateElement("item");
                xeexcept.AppendChild(xeexcept_item);
                xeexcept_item.SetAttribute("type", entity.type);
                xeexcept_item.SetAttribute("mark", entity.mark);
                xeexcept_item.SetAttribute("guid", entity.guid);
                xeexcept_item.SetAttribute("appname", entity.Appname);
            }
            //删除文件备份
            XmlElement xeDeleteFileBackup = xmlDoc.CreateElement("delete_file_backup");
            xeDeleteFileBackup.SetAttribute("on", info.DeleteBackup.ToString());
            root.AppendChild(xeDeleteFileBackup);
            // The XML is encoded as UTF-8 and then as Base64, so it travels as one ASCII string;
            // GetData undoes both steps in reverse order.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        /// <summary>
        /// 通配符校验
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Result GetWildCard(string item)
        {
            // The result starts as error, so null, empty or too-short input returns error, as does
            // a semicolon list with no non-empty entries.
            Result result = Result.error;
            //统配符 校验
            if (!string.IsNullOrEmpty(item))
            {
                // Inputs of two characters or fewer are rejected, so a bare "*." with no extension
                // fails.
                if (item.Length > 2)
                {
                    if (item.Contains(";"))
                    {
                        // Empty entries from doubled or trailing semicolons are dropped first, and
                        // every remaining entry must start with "*.". For example, "*.doc;*.xls;"
                        // gives sucess, while "*.doc;abc" stops at "abc" with error.
                        foreach (string wildcard in item.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray())
                        {
                            // An entry shorter than two characters, such as "*", is compared whole
                            // and therefore fails.
                            string sunWildCard = wildcard.Length >= 2 ? wildcard.Substring(0, 2) : wildcard;
                            if (sunWildCard.Equals("*."))
                            {
                                result = Result.sucess;
                            }
                            else
                            {
                                result = Result.error;
                                // Stopping at the first bad entry keeps a later valid entry from
                                // turning the result back into sucess.
                                break;
                            }
                        }

                    }
                    else
                    {
                        // Without a semicolon only the first two characters are checked, so
                        // "*.txt" passes and "a.txt" fails; the length check above makes sure
                        // Substring has two characters to take.
                        string wildCard = item.Substring(0, 2);
                        if (wildCard.Equals("*."))
                        {
                            result = Result.sucess;
                        }
                        else
                        {
                            result = Result.error;
                        }
                    }
                }
                else
                {
                    result = Result.error;
                }
            }
            return result;
        }
        /// <summary>
        /// 路径校验
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Result GetExcept(string item)
        {
            // Null or empty input returns none, a value distinct from error. Any other text passes
            // only if it contains a '*' somewhere: "C:\temp\*" gives sucess and "C:\temp" gives
            // error.
            Result result = Result.none;
            if (!string.IsNullOrEmpty(item))
            {
                if (!item.Contains("*"))
                {
                    result = Result.error;
                }
                else
                {
                    result = Result.sucess;
                }
            }
            return result;
        }
        /// <summary>
        /// 解析出类
        /// </summary>
        /// <param name="xmls"></param>
        /// <returns></returns>
        public static BackupInfo GetData(string xmls)
        {
            // For null or empty input, or when the root element is not <backup>, this fresh
            // BackupInfo is returned untouched.
            BackupInfo info = new BackupInfo();
            if (!string.IsNullOrEmpty(xmls))
            {
                // Reverses CreatXML: Base64 to bytes, then UTF-8 to text. Malformed Base64 or XML
                // makes these calls throw, and nothing in this method catches the exception.
                string txt = Encoding.UTF8.GetString(Convert.FromBase64String(xmls));
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the text does not fetch external resources such as
                // referenced DTDs.
                doc.XmlResolver = null;
                doc.LoadXml(txt);
                XmlElement xeRoot = (XmlElement)doc.SelectSingleNode("backup");
                if (xeRoot != null)
                {
                    XmlElement xePath = (XmlElement)xeRoot.SelectSingleNode("backup_path");
                    if (xePath != null)
                    {

                        // ChildNodes also yields text and comment nodes, whose Attributes is null,
                        // so the check below skips them; every child element is read, whatever its
                        // name.
                        foreach (XmlNode node in xePath.ChildNodes)
                        {
                            if (node.Attributes != null)
                            {
                                DLPFileTypeInfo tentity = new DLPFileTypeInfo
                                {
                                    type = CommonUtil.IsNullAttributes(node.Attributes["path"]),
                                    mark = CommonUtil.IsNullAttributes(node.Attributes["mark"]),
                                    guid = CommonUtil.IsNullAttributes(node.Attributes["guid"]),
                                    Appname = CommonUtil.IsNullAttributes(node.Attributes["appname"])
                                };
                                info.pathinfo.Add(tentity);
                            }
                        }
                    }
                    XmlElement xeFullScan = (XmlElement)xeRoot.SelectSingleNode("fullscan");
                    if (xeFullScan != null && xeFullScan.Attributes != null)
                    {
                        info.fullscan = CommonUtil.AttributesZero(xeFullScan.Attributes["on"]);
                    }
                    //删除文件备份
                    XmlElement xeDeleteFileBackup = (XmlElement)xeRoot.SelectSingleNode("delete_file_backup");
                    if (xeDeleteFileBackup != null && xeDeleteFileBackup.Attributes != null)
                    {
                        info.DeleteBackup = CommonUtil.AttributesZero(xeDeleteFileBackup.Attributes["on"]);
                    }
                    XmlElement xeNormal = (XmlElement)xeRoot.SelectSingleNode("normal");
                    if (xeNormal != null)
                    {
                        // These four attributes must be present, because their Value is read
                        // directly and a missing one throws; an empty value becomes 0 through
                        // number.
                        info.size_start = number(xeNormal.Attributes["size_start"].Value);
                        info.size_end = number(xeNormal.Attributes["size_end"].Value);
                        info.time_span = number(xeNormal.Attributes["time_span"].Value);
                        info.flow = number(xeNormal.Attributes["flow"].Value);
                        info.time_start = CommonUtil.IsNullAttributes(xeNormal.Attributes["time_start"]);
                        info.time_end = CommonUtil.IsNullAttributes(xeNormal.Attributes["time_end"]);
                        info.MaxVersion = CommonUtil.AttributesZero(xeNormal.Attributes["max_backup_version"]);
                    }

                    XmlElement xeContain = (XmlElement)xeRoot.SelectSingleNode("contain");
                    if (xeContain != null)
                    {

                        foreach (XmlNode node in xeContain.ChildNodes)
                        {
                            if (node.Attributes != null)
                            {
                                DLPFileTypeInfo tentity = new DLPFileTypeInfo
                                {
                                    type = CommonUtil.IsNullAttributes(node.Attributes["type"]),
                                    mark = CommonUtil.IsNullAttributes(node.Attributes["mark"]),
                                    guid = CommonUtil.IsNullAttributes(node.Attributes["guid"]),
                                    Appname = CommonUtil.IsNullAttributes(node.Attributes["appname"])
                                };
                                info.typeinfo.Add(tentity);
                            }
                        }
                    }

                    XmlElement xeExcept = (XmlElement)xeRoot.SelectSingleNode("except");
                    if (xeExcept != null)
                    {

                        foreach (XmlNode node in xeExcept.ChildNodes)
                        {
                            if (node.Attributes != null)
                            {
                                DLPFileTypeInfo tentity = new DLPFileTypeInfo
                                {
                                    type = CommonUtil.IsNullAttributes(node.Attributes["type"]),
                                    mark = CommonUtil.IsNullAttributes(node.Attributes["mark"]),
                                    guid = CommonUtil.IsNullAttributes(node.Attributes["guid"]),
                                    Appname = CommonUtil.IsNullAttributes(node.Attributes["appname"])
                                };
                                info.fileinfo.Add(tentity);
                            }
                        }
                    }
                }
            }
            return info;
        }

        public static long number(string node)
        {
            // Null or empty text counts as 0; any other text must be a whole number within the
            // long range, or Convert.ToInt64 throws.
            if (string.IsNullOrEmpty(node))
            {
                return 0;
            }
            return Convert.ToInt64(node);
        }
    }
}
