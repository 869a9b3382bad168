/*
 * Converts the patch scan and repair schedule between PatchPolicyData and a Base64 string of UTF-8
 * XML, and reads and exports patch records. CreateXml(PatchPolicyData) and GetPatches are each
 * other's inverse over a patch root that holds an other element for the scan settings and a time
 * element for the repair window. GetPatchsData lists patch rows per terminal with department
 * names, and Patches lists distinct unfixed patches. CreateXml(string, List) writes such a list to
 * an XML file.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// Patch schedule settings. The time strings are kept as text in the form they are written into
    /// the XML, and the default scan window of 22:00 to 05:00 spans midnight.
    /// </summary>
    public class PatchPolicyData
    {
        /// <summary>
        /// 系统修复设置
        /// </summary>
        public short CheckSetting;

        /// <summary>
        /// 系统修复时间设置
        /// </summary>
        public short TimeSetting;

        /// <summary>
        /// 扫描周期（天）
        /// </summary>
        public short Span;

        /// <summary>
        /// 指定时段开始生效时间
        /// </summary>
        public string TimeStart = "12:00:00";

        /// <summary>
        /// 指定时段结束生效时间
        /// </summary>
        public string TimeEnd = "13:30:00";

        /// <summary>
        /// 扫描时段开始时间
        /// </summary>
        public string SpanStart = "22:00:00";

        /// <summary>
        /// 扫描时段结束时间
        /// </summary>
        public string SpanEnd = "05:00:00";
    }

    public class PatchData
    {
        /// <summary>
        /// 将补丁扫描相关设置生成xml返回
        /// </summary>
        /// <returns></returns>
        public static string CreateXml(PatchPolicyData data)
        {
            // Produces a patch root holding an other element with type, scan, start and end, plus
            // a time element with type, start and end, then Base64-encodes its UTF-8 bytes. Shorts
            // are written as decimal text, so CheckSetting 1 and Span 7 give type="1" and
            // scan="7". Any exception returns null instead of a string.
            try
            {
                var doc = new XmlDocument();
                XmlElement periphery = doc.CreateElement("patch");
                doc.AppendChild(periphery);

                XmlElement peripherynodes = doc.CreateElement("other");
                peripherynodes.SetAttribute("type", data.CheckSetting.ToString());
                peripherynodes.SetAttribute("scan", data.Span.ToString());
                peripherynodes.SetAttribute("start", data.SpanStart);
                peripherynodes.SetAttribute("end", data.SpanEnd);
                periphery.AppendChild(peripherynodes);
                peripherynodes = doc.CreateElement("time");
                peripherynodes.SetAttribute("type", data.TimeSetting.ToString());
                peripherynodes.SetAttribute("start", data.TimeStart);
                peripherynodes.SetAttribute("end", data.TimeEnd);
                periphery.AppendChild(peripherynodes);
                var xml = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
                return xml;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 根据xml解析出补丁扫描设置
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static PatchPolicyData GetPatches(string xml)
        {
            // The input must be Base64, since decoding runs before the try; an empty or null
            // string returns the defaults unchanged.
            PatchPolicyData data = new PatchPolicyData();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument doc = new XmlDocument();
                // A parse failure part way through keeps the values already set and the defaults
                // for the rest.
                try
                {
                    doc.LoadXml(xml);
                    XmlNode root = doc.SelectSingleNode("patch");
                    if (root != null && root.HasChildNodes)
                    {
                        XmlNode patch = root.SelectSingleNode("other");
                        if (patch != null && patch.Attributes != null)
                        {
                            data.CheckSetting = Convert.ToInt16(patch.Attributes["type"].Value);
                            // The scan period and window are read only when a scan attribute
                            // exists, so XML without it keeps span 0 and the 22:00 to 05:00
                            // window. The type is read either way.
                            if (patch.Attributes["scan"] != null)
                            {
                                data.Span = Convert.ToInt16(patch.Attributes["scan"].Value);
                                data.SpanStart = patch.Attributes["start"].Value;
                                data.SpanEnd = patch.Attributes["end"].Value;
                            }
                        }
                        XmlNode time = root.SelectSingleNode("time");
                        if (time != null && time.Attributes != null)
                        {
                            data.TimeSetting = Convert.ToInt16(time.Attributes["type"].Value);
                            data.TimeStart = time.Attributes["start"].Value;
                            data.TimeEnd = time.Attributes["end"].Value;
                        }
                    }
                }
                catch { }
            }
            return data;
        }

        /// <summary>
        /// 获取补丁信息
        /// </summary>
        /// <param name="flg">0-未修复 1-已修复</param>
        /// <returns></returns>
        public static List<OmUpdates> GetPatchsData(int flg)
        {
            // Returns one row per patch record on a terminal, with its user and department:
            // unfixed records when flg is 0, fixed ones when flg is 1, and all records for any
            // other value. Severity Critical and Important map to two labels, and anything else
            // maps to a third.
            List<OmUpdates> datas = new List<OmUpdates>();

            string sql = " SELECT T02.uid,T02.user_name,T03.dept_name,T01.title,T01.description,kbarticles_ids,moreinfo_urls ";
            sql += " ,(case msrc_severity WHEN 'Critical' THEN '高危' WHEN 'Important' THEN '严重' ELSE '一般' END)msrc_severity ";
            sql += " FROM tbl_om_updates T01,tbl_computer T02,tbl_dept T03";
            // The inner joins drop patch records whose terminal or department row is missing.
            sql += " WHERE T01.uid = T02.uid AND T02.dept = T03.id ";
            switch (flg)
            {
                case 0:
                    sql += " AND installed=0 ";
                    break;
                case 1:
                    sql += " AND installed=1 ";
                    break;
                default:
                    break;
            }
            sql += " ORDER BY T02.dept,T02.uid,msrc_severity DESC;";
            // The connection goes back to the pool in finally and is then disposed by the using
            // block. Reader errors are logged and give the rows read so far.
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (MySqlDataReader mReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (mReader.Read())
                            {
                                // This query selects terminal and department columns but no
                                // update_id, while Patches does the reverse; each passes its own
                                // second argument to OmUpdates.
                                datas.Add(new OmUpdates(mReader, 0));
                            }
                            mReader.Close();
                        }
                    }
                    catch
                    {
                        Logger.Log(LOG_LEVEL.ERROR, "PATCHDATA_GET_ERROR!!");
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return datas;
        }

        /// <summary>
        /// 按补丁编号去重后获取
        /// </summary>
        /// <returns></returns>
        public static List<OmUpdates> Patches()
        {
            // DISTINCT applies to all selected columns, so a patch appears once across terminals
            // unless its title, description, ids or severity differ between records.
            List<OmUpdates> datas = new List<OmUpdates>();

            string sql = " SELECT DISTINCT title,description,update_id,kbarticles_ids ";
            sql += " ,(case msrc_severity WHEN 'Critical' THEN '高危' WHEN 'Important' THEN '严重' ELSE '一般' END)msrc_severity ";
            sql += " FROM tbl_om_updates WHERE installed=0 ORDER BY msrc_severity DESC; ";
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (MySqlDataReader mReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (mReader.Read())
                            {
                                datas.Add(new OmUpdates(mReader, 1));
                            }
                            mReader.Close();
                        }
                    }
                    catch
                    {
                        Logger.Log(LOG_LEVEL.ERROR, "PATCHEXPORT_GET_ERROR!!");
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return datas;
        }

        /// <summary>
        /// Writes a patches root with one item per update, carrying number, update id, title,
        /// description and severity; an empty list gives a root with no items.
        /// </summary>
        public static bool CreateXml(string filename, List<OmUpdates> patches)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("patches");
            doc.AppendChild(root);
            foreach (var update in patches)
            {
                XmlElement node = doc.CreateElement("item");
                node.SetAttribute("num", update.Number);
                node.SetAttribute("update_id", update.UpdateId);
                node.SetAttribute("title", update.Title);
                node.SetAttribute("description", update.Description);
                node.SetAttribute("severity", update.Severity);
                root.AppendChild(node);
            }
            bool flg = false;
            try
            {
                // StreamWriter creates or overwrites the file and writes UTF-8. A write failure is
                // logged and returns false, while true means the whole document was written.
                using (StreamWriter streamw = new StreamWriter(filename))
                {
                    streamw.Write(doc.InnerXml);
                    streamw.Flush();
                    streamw.Close();
                }
                flg = true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "PATCHES_DOWN_ERROR!!", ex.Message);
            }
            return flg;
        }
    }
}
