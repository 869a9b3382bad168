/*
 * Stores decryption-approval processes in tbl_des_process and converts each row to and from
 * DlpProcessData. A row keeps two Base64-encoded UTF-8 XML strings: process holds the approval
 * steps and additional holds the file preconditions. The CreateXml overloads build these strings
 * for insert and update, and GetProcessData parses them back on read. Every database method takes
 * a connection from DBCPool and releases it in finally. The write methods return the affected row
 * count, or -1 when the command throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Setting;
using NSEC.MP.Common;
using NSEC.Util;

namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// Static data-access methods only; no state is kept between calls.
    /// </summary>
    public class DlpProcess
    {
        /// <summary>
        /// 解密审批通过条件及环节
        /// </summary>
        /// <returns></returns>
        public static List<DlpProcessData> DlpProcessInfo()
        {
            // dt starts as an empty table, so a failed query gives the caller an empty list rather
            // than null.
            var result = new List<DlpProcessData>();
            var dt = new DataTable();
            using (var conn=DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                // Insert and update both set date to NOW(), so the most recently saved process
                // comes first.
                using (var cmd = new MySqlCommand("SELECT * FROM tbl_des_process ORDER BY date DESC", conn))
                {
                    try
                    {
                        using (var ds = new MySqlDataAdapter(cmd))
                        {
                            using (var t = new DataSet())
                            {
                                ds.Fill(t);
                                if (t.Tables.Count > 0)
                                    dt = t.Tables[0];
                            }
                        }
                    }
                    catch
                    {
                        // Any error while querying or filling is logged without its details, and
                        // dt stays empty.
                        Logger.Log(LOG_LEVEL.RECORD, "DES_PROCESS_ERROR!!");
                    }finally
                    {
                        cmd.Dispose();
                        // The connection goes back to the pool whether or not the query failed.
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            #region 数据解析
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // GetProcessData decodes both XML columns. guid, name and date are then set
                    // from the row, which replaces the constructor's default name.
                    var data = GetProcessData(row["process"].ToString(), row["additional"].ToString());
                    data.guid = row["guid"].ToString();
                    data.name = row["name"].ToString();
                    data.date = Convert.ToDateTime(row["date"]);
                    result.Add(data);
                }
            }
            #endregion

            return result;
        }


        /// <summary>
        /// 解密审批通过条件及环节(为了管理策略页的显示，只获取审批条件GUID及NAME)
        /// </summary>
        /// <returns></returns>
        public static Hashtable DlpProcessInfo(string guid)
        {
            // Builds a guid-to-name map for one guid and reads only those two columns. The map is
            // empty when no row matches or the query fails.
            var result = new Hashtable();
            var dt = new DataTable();
            using (var conn=DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
               
                using (var cmd = new MySqlCommand("SELECT guid,name FROM tbl_des_process WHERE guid= @guid", conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@guid", guid);
                        using (var ds = new MySqlDataAdapter(cmd))
                        {
                            var t = new DataSet();
                            ds.Fill(t);
                            if (t.Tables.Count > 0)
                                dt = t.Tables[0];
                        }
                    }
                    catch
                    {
                        Logger.Log(LOG_LEVEL.RECORD, "DES_PROCESS_ERROR!!");
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
           
            #region 数据解析
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Keyed by guid, so if several rows share a guid they collapse into one entry
                    // holding the last row's name.
                    result[row["guid"].ToString()] = row["name"].ToString();
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Adds a new process row and lets the database set date. Returns 1 on success, or -1 if
        /// anything throws; that exception is swallowed without logging.
        /// </summary>
        public static int DlpProcess_Insert(DlpProcessData data)
        {
            var i = -1;

            using (var conn=DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand("INSERT INTO tbl_des_process(guid,name,process,additional,date) VALUES (@guid,@name,@process,@additional,NOW());", conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@guid", data.guid);
                        cmd.Parameters.AddWithValue("@name", data.name);
                        // The process column gets the step list and additional gets the file
                        // conditions; the two CreateXml overloads are chosen by argument type.
                        cmd.Parameters.AddWithValue("@process", CreateXml(data.process));
                        cmd.Parameters.AddWithValue("@additional", CreateXml(data));
                        i = cmd.ExecuteNonQuery();
                    }
                    catch { }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }

            return i;
        }

        public static int DlpProcess_Update(DlpProcessData data)
        {
            var i = -1;
            using (var conn=DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
               
                // Matches on guid and also refreshes date. Returns 0 when no row has that guid,
                // and -1 on an exception.
                using (var cmd = new MySqlCommand("UPDATE tbl_des_process SET name=@name,process=@process,additional=@additional,date=NOW() WHERE guid=@guid;", conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@guid", data.guid);
                        cmd.Parameters.AddWithValue("@name", data.name);
                        cmd.Parameters.AddWithValue("@process", CreateXml(data.process));
                        cmd.Parameters.AddWithValue("@additional", CreateXml(data));
                        i = cmd.ExecuteNonQuery();
                    }
                    catch { }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }

            return i;
        }

        /// <summary>
        /// Returns the number of rows removed: 0 for an unknown guid, -1 if the command throws.
        /// </summary>
        public static int DlpProcess_Delete(string guid)
        {
            int i = -1;
            using (var conn=DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand("DELETE FROM tbl_des_process WHERE guid=@guid;", conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@guid", guid);
                        i = cmd.ExecuteNonQuery();
                    }
                    catch { }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }

            return i;
        }

        #region 方法
        /// <summary>
        /// xml配置字符串CreateXml
        /// </summary>
        /// <returns></returns>
        private static string CreateXml(DlpProcessData data)
        {
            var xmlDoc = new XmlDocument();
            var root = xmlDoc.CreateElement("approval");
            xmlDoc.AppendChild(root);

            var informationnode = xmlDoc.CreateElement("file");
            informationnode.SetAttribute("count_on", data.file_cout);
            informationnode.SetAttribute("count_start", data.file_count_start.ToString());
            informationnode.SetAttribute("count_end", data.file_count_end.ToString());
            informationnode.SetAttribute("size_on", data.file_size);
            informationnode.SetAttribute("size_start", data.file_size_start.ToString());
            informationnode.SetAttribute("size_end", data.file_size_end.ToString());
            // Each directory is followed by ';', for example ["C:\a","D:\b"] gives "C:\a;D:\b;"
            // and an empty list gives "". GetProcessData drops the empty pieces when splitting, so
            // the trailing separator round-trips.
            informationnode.SetAttribute("dir", data.dirs.Aggregate("", (current, s) => current + string.Format("{0};", s)));
            root.AppendChild(informationnode);

            // The XML text is turned into UTF-8 bytes and then Base64; GetProcessData reverses
            // both steps in the opposite order.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        /// <summary>
        /// xml配置字符串CreateXml
        /// </summary>
        /// <returns></returns>
        private static string CreateXml(List<DlpApprovalProcess> datas)
        {
            // Writes one item element per step, in list order. That document order is the order in
            // which GetProcessData rebuilds the list.
            var xmlDoc = new XmlDocument();
            var root = xmlDoc.CreateElement("approval_process");
            xmlDoc.AppendChild(root);
            foreach (var item in datas)
            {
                var informationnode = xmlDoc.CreateElement("item");
                // The rank is written under the attribute name "rand", and GetProcessData reads it
                // back under that same name.
                informationnode.SetAttribute("rand", item.rank.ToString());
                informationnode.SetAttribute("name", item.name);
                // The processor ids are joined with a trailing ';' in the same way as dirs.
                informationnode.SetAttribute("processor", item.admin.Aggregate("", (current, s) => current + string.Format("{0};", s)));
                informationnode.SetAttribute("type", item.person_type);
                informationnode.SetAttribute("person", item.person.ToString());
                root.AppendChild(informationnode);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        private static DlpProcessData GetProcessData(string process,string additional)
        {
            // This lookup is tested with Contains and indexed by processor id to turn ids into
            // display names further down.
            var admin = AccountSetting.GetAdminData();
            var result = new DlpProcessData();
            // Both columns are Base64-decoded here, before either try block.
            process = Encoding.UTF8.GetString(Convert.FromBase64String(process));
            additional = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
            var xmlDoc = new XmlDocument();
            #region 解密审批之外条件
            // There are two separate try blocks, so broken precondition XML still lets the steps
            // parse, and broken step XML still leaves the parsed preconditions.
            try
            {
                xmlDoc.LoadXml(additional);
                var node = xmlDoc.SelectSingleNode("approval");
                // The root must be approval and have at least one child; otherwise the file fields
                // keep their defaults.
                if (node != null && node.ChildNodes.Count > 0)
                {
                    var informationnode = node.SelectSingleNode("file");
                    if (informationnode != null && informationnode.Attributes != null)
                    {
                        // A missing attribute makes the indexer return null and throws, so the
                        // fields assigned before it keep their new values and later ones keep
                        // their defaults.
                        result.file_cout = informationnode.Attributes["count_on"].Value;
                        result.file_count_start = Convert.ToInt32(informationnode.Attributes["count_start"].Value);
                        result.file_count_end = Convert.ToInt32(informationnode.Attributes["count_end"].Value);
                        result.file_size = informationnode.Attributes["size_on"].Value;
                        result.file_size_start = Convert.ToInt32(informationnode.Attributes["size_start"].Value);
                        result.file_size_end = Convert.ToInt32(informationnode.Attributes["size_end"].Value);
                        result.dirs = informationnode.Attributes["dir"].Value.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }
                }
            }
            catch
            {
                Logger.Log(LOG_LEVEL.RECORD, "DES_PROCESS_FILE_ERROR!!");
            }
            #endregion

            #region  解密审批环节
            try
            {
                // A fresh document is used so the second LoadXml does not inherit anything from
                // the first.
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(process);
                var sNode = xmlDoc.SelectSingleNode("approval_process");
                if (sNode != null && sNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in sNode.ChildNodes)
                    {
                        // Nodes without attributes, such as text or comment nodes, are skipped.
                        if (node == null || node.Attributes == null) continue;
                        // A missing or non-numeric attribute throws out of the whole loop, because
                        // the catch sits outside it; steps already added stay in the result. Below
                        // this line, person_count becomes TextResources.DlpRule040 when
                        // person_type is "0", and otherwise "{person}人", for example "3人".
                        var item = new DlpApprovalProcess
                        {
                            rank = Convert.ToInt32(node.Attributes["rand"].Value),
                            name = node.Attributes["name"].Value,
                            admin = node.Attributes["processor"].Value.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList(),
                            person_type = node.Attributes["type"].Value,
                            person = Convert.ToInt32(node.Attributes["person"].Value)
                        };

                       //获取人数可用
                        item.person_count = item.person_type.Equals("0")
                            ? TextResources.DlpRule040
                            : string.Format("{0}人", item.person);

                        //获取处理人员名称
                        var i = 5;
                        // The counter starts at 5 and counts only ids found in the lookup. The
                        // first four known ids each append "name;". On the fifth, the trailing ';'
                        // is cut and " 等 N 位管理员。" is appended, where N is the total number of ids,
                        // unknown ones included. For example, six known ids a..f give "a;b;c;d 等 6
                        // 位管理员。". With no known ids, admin_name stays null.
                        foreach (var s in item.admin)
                        {
                            if (!admin.Contains(s)) continue;
                            i--;
                            if (i == 0)
                            {
                                item.admin_name = string.Format("{0} 等 {1} 位管理员。", item.admin_name.Substring(0, item.admin_name.Length - 1), item.admin.Count());
                                break;
                            }
                            item.admin_name += string.Format("{0};", admin[s]);
                        }
                        // Steps keep the document order of their item elements.
                        result.process.Add(item);
                    }
                }
            }
            catch
            {
                Logger.Log(LOG_LEVEL.RECORD, "DES_PROCESS_FLOW_ERROR!!");
            }
            #endregion

            return result;
        }
        #endregion
    }

    /// <summary>
    /// Holds one approval process, meaning its file preconditions and its ordered steps. It is
    /// filled by GetProcessData and written by the CreateXml overloads.
    /// </summary>
    public class DlpProcessData
    {
        public string guid;
        public string name { get; set; }
        public DateTime date { get; set; }
        //前置条件
        public string file_cout = "0";
        public int file_count_start;
        /// <summary>
        /// The count and size ranges default to 0 through 1000000 whenever the stored XML does not
        /// supply them.
        /// </summary>
        public int file_count_end = 1000000;
        public string file_size = "0";
        public int file_size_start;
        public int file_size_end = 1000000;
        public List<string> dirs = new List<string>();

        //审批环节
        public List<DlpApprovalProcess> process = new List<DlpApprovalProcess>();
        /// <summary>
        /// The default name stays only for objects that are not read from the table.
        /// </summary>
        public DlpProcessData()
        {
            this.name = "审批环节"; 
        }
    }

    //流程
    public class DlpApprovalProcess
    {
        /// <summary>
        /// -1 marks a step whose rank was never read from XML.
        /// </summary>
        public int rank = -1;
        public string name { get; set; }
        public List<string> admin = new List<string>();
        public string admin_name { get; set; }
        /// <summary>
        /// The value "0" selects the TextResources.DlpRule040 text for person_count in
        /// GetProcessData.
        /// </summary>
        public string person_type = "0";
        public int person;
        public string person_count { get; set; }
    }
}
