/*
 * Loads the NAC device list from the database and converts NAC settings between a NACSettingData
 * object and a Base64 string holding UTF-8 XML. CreateXml and GetNACSetting are inverses.
 * CreateXml writes a nacsetting root with a normal element (segment, specified network, one device
 * child per id) and an exception element (three flags plus one item per exception IP).
 * GetNACSetting reads that same layout back. GetNACDevice stands apart and only queries
 * tbl_nac_device.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Common;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.NAC
{
    public class NACSettingInfo
    {
        /// <summary>
        /// Returns one NACDevicesData per row of tbl_nac_device, each built from the reader; a
        /// query or read error is swallowed, so the caller gets the rows read before it, possibly
        /// an empty list.
        /// </summary>
        public static List<NACDevicesData> GetNACDevice()
        {
            var mList = new List<NACDevicesData>();
            string sql = "SELECT id,friendly_name,mac,uid,ip FROM tbl_nac_device;";

            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                mList.Add(new NACDevicesData(reader));
                            }
                            reader.Close();
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                    finally
                    {
                        cmd.Dispose();
                        // Sits in finally so the connection goes back to the pool whether the
                        // query succeeded or threw.
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }

            return mList;
        }

        /// <summary>
        /// The result is what GetNACSetting expects, so element and attribute names here must match
        /// the ones it reads.
        /// </summary>
        public static string CreateXml(NACSettingData item)
        {
            var xmlDocument = new XmlDocument();
            var config = xmlDocument.CreateElement("nacsetting");
            xmlDocument.AppendChild(config);
            var normal = xmlDocument.CreateElement("normal");
            normal.SetAttribute("segment", item.segment);
            normal.SetAttribute("specified_network", item.specified_network);
            // One empty device element per id, so ids ["a","b"] give two device children of
            // normal.
            foreach (var id in item.ids)
            {
                var device = xmlDocument.CreateElement("device");
                device.SetAttribute("id", id);
                normal.AppendChild(device);
            }
            config.AppendChild(normal);
            var exception = xmlDocument.CreateElement("exception");
            exception.SetAttribute("auth", item.auth);
            exception.SetAttribute("intranet_ban", item.intranet_ban);
            exception.SetAttribute("extranet_ban", item.extranet_ban);
            config.AppendChild(exception);
            foreach (CommonDetailData data in item.exceptionips)
            {
                var le = xmlDocument.CreateElement("item");
                exception.AppendChild(le);
                // The exception IP is taken from the account field of CommonDetailData;
                // GetNACSetting puts the ip attribute back into the same field.
                le.SetAttribute("ip", data.account);
                le.SetAttribute("mark", data.mark);
            }
            // InnerXml has no XML declaration; its UTF-8 bytes are Base64 encoded so the whole
            // setting travels as one plain string.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }

        /// <summary>
        /// Null or empty input yields a NACSettingData with its field defaults. Base64 decoding
        /// runs before the try, so a malformed string throws to the caller. XML errors are
        /// swallowed and return whatever was filled in up to that point.
        /// </summary>
        public static NACSettingData GetNACSetting(string xml)
        {
            var setting = new NACSettingData();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                var xmlDocument = new XmlDocument();
                try
                {
                    xmlDocument.LoadXml(xml);
                    var nodeConfig = xmlDocument.SelectSingleNode("nacsetting");
                    if (nodeConfig != null && nodeConfig.HasChildNodes)
                    {
                        var normal = (XmlElement)nodeConfig.SelectSingleNode("normal");
                        if (normal != null)
                        {
                            // The "0" fallbacks for the flag attributes match the field defaults
                            // in NACSettingData.
                            setting.segment = CommonUtil.IsNullAttributes(normal.Attributes["segment"], "0");
                            setting.specified_network = CommonUtil.IsNullAttributes(normal.Attributes["specified_network"]);
                            // Every child of normal is read as a device; one without an id
                            // attribute throws, which ends parsing and leaves the exception
                            // section at its defaults.
                            foreach (XmlNode node in normal.ChildNodes)
                            {
                                setting.ids.Add(node.Attributes["id"].Value);
                            }
                        }
                        var exception = (XmlElement)nodeConfig.SelectSingleNode("exception");
                        if (exception != null)
                        {
                            setting.auth = CommonUtil.IsNullAttributes(exception.Attributes["auth"], "0");
                            setting.intranet_ban = CommonUtil.IsNullAttributes(exception.Attributes["intranet_ban"], "0");
                            setting.extranet_ban = CommonUtil.IsNullAttributes(exception.Attributes["extranet_ban"], "0");
                            foreach (XmlNode node in exception.ChildNodes)
                            {
                                setting.exceptionips.Add(new CommonDetailData
                                    {
                                        account = CommonUtil.IsNullAttributes(node.Attributes["ip"]),
                                        mark = CommonUtil.IsNullAttributes(node.Attributes["mark"])
                                });
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return setting;
        }
    }

    /// <summary>
    /// Holds one NAC setting; these defaults are what GetNACSetting returns when the input is empty
    /// or a section is absent.
    /// </summary>
    public class NACSettingData
    {
        public string segment = "0";
        public string specified_network = "";
        public string auth = "0";
        public string intranet_ban = "0";
        public string extranet_ban = "0";
        public List<string> ids = new List<string>();
        public List<CommonDetailData> exceptionips = new List<CommonDetailData>();
    }
}
