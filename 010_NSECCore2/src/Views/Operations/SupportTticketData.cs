/*
 * Reads and updates support-ticket rows in the tbl_om_supportticket table. It also encodes each
 * ticket's handling history, a base64 UTF-8 XML document with one message element per step.
 * Getinfo joins each row with its terminal from TerminalPool, drops rows the current admin may not
 * see, and turns codes into display text with GetType and GetMessage. It decodes the stored
 * history with GetResult. CreatResult appends a step to that history, and UpdateMessage writes it
 * back together with the new state and result.
 */
using System;
using System.Collections.Generic;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Operations;
using System.Collections;
using NSEC.Core.Util;
using System.Xml;
using System.Text;
using NSEC.Core.Services;

namespace NSEC.Core2.Views.Operations
{
    /// <summary>
    /// 数据获取类
    /// </summary>
    public class SupportTticketData
    {
        /// <summary>
        /// 获取工单处理信息
        /// </summary>
        /// <returns></returns>
        public static List<SupportTticketinfo> Getinfo(int flg)
        {
            List<SupportTticketinfo> supportTticketinfos = new List<SupportTticketinfo>();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSOP_SERVER);
            using (MySqlCommand command = new MySqlCommand())
            {
                string where = "SELECT * FROM tbl_om_supportticket";
                // The value 4 means no state filter and returns every row. Any other value, such
                // as 0, adds "WHERE state = 0" through a bound parameter.
                if (flg != 4)
                {
                    where += " WHERE state = @state";
                    command.Parameters.AddWithValue("@state", flg);
                }
                // Any exception is swallowed, so the caller gets only the tickets collected before
                // the failure, possibly an empty list.
                try
                {
                    command.CommandText = where;
                    command.Connection = conn;
                    // With CloseConnection, closing the reader also closes the connection; the
                    // pool release in finally still runs.
                    MySqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                    while (reader.Read())
                    {
                        // A ticket whose uid has no terminal in the pool is skipped, so it never
                        // appears in the list.
                        NSEC.Core.PO.Terminal terminal = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                        if (terminal != null)
                        {
                            // Department filtering applies only when the token is not SuperAdmin
                            // and has a non-empty Orgs list; otherwise every known terminal's
                            // ticket is returned.
                            if (!AppProfile.Token.SuperAdmin &&
                                 AppProfile.Token.Orgs != null &&
                                 AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(terminal.deptID))
                            {
                                continue;
                            }
                            SupportTticketinfo info = new SupportTticketinfo()
                            {
                                uid = reader["uid"].ToString(),
                                id = reader["id"].ToString(),
                                username = terminal.userName,
                                deptName = terminal.deptName,
                                ip = terminal.ip,
                                time = Convert.ToDateTime(reader["time"].ToString()),
                            };
                            // The numeric type is turned into a label by GetType; codes other than
                            // 1, 2, 3 and 99 give an empty label.
                            info.Type = GetType(CommonUtil.GetDbZero(Convert.ToInt16(reader["type"])));
                            // Empty title, content and phone values are shown as "-" through
                            // GetMessage.
                            info.title = GetMessage(CommonUtil.GetNullDbValue(reader["title"]));
                            info.content = GetMessage(CommonUtil.GetNullDbValue(reader["content"]));
                            info.tel = GetMessage(CommonUtil.GetNullDbValue(reader["tel"]));
                            info.state = CommonUtil.GetNullDbValue(reader["state"]);
                            info.result = CommonUtil.GetNullDbValue(reader["result"]);
                            info.additional = CommonUtil.GetNullDbValue(reader["additional"]);
                            // The additional column holds the base64 history built by CreatResult.
                            // If it fails to decode or parse, the exception reaches the catch and
                            // the remaining rows are not read.
                            info.message = GetResult(info.additional);

                            supportTticketinfos.Add(info);
                        }

                    }
                    reader.Close();
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    //释放资源
                    command.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return supportTticketinfos;
        }

        /// <summary>
        /// 更新内容信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <param name="result"></param>
        /// <param name="additional"></param>
        /// <returns></returns>
        public static int UpdateMessage(string id, string state, string result, string additional)
        {
            // The value -1 is kept only when execution throws. Otherwise it is the number of rows
            // affected, which is 0 when no ticket has that id.
            int ret = -1;
            string sql = "UPDATE tbl_om_supportticket SET state = @state ,result = @result ,additional = @additional WHERE id = @id;";
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSOP_SERVER))
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@result", result);
                    command.Parameters.AddWithValue("@id", id);
                    command.Parameters.AddWithValue("@state", state);
                    command.Parameters.AddWithValue("@additional", additional);
                    try
                    {
                        ret = command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 组装xml
        /// </summary>
        public static string CreatResult(string states, string content, string xml)
        {

            XmlDocument doc = new XmlDocument();
            // Existing history must be valid base64 of UTF-8 XML. Because this method has no
            // catch, a FormatException or XmlException goes to the caller.
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                doc.LoadXml(xml);
                XmlElement root = doc.SelectSingleNode("result") as XmlElement;
                // If the decoded document has no top-level "result" element, nothing is appended,
                // and the document is returned re-encoded without the new step.
                if (root != null)
                {
                    root.AppendChild(SetContent(states, content, doc));
                }
            }
            else
            {
                // Empty or null history starts a new document with a single "result" root.
                XmlElement root = doc.CreateElement("result");
                doc.AppendChild(root);
                root.AppendChild(SetContent(states, content, doc));
            }
            // The output has the same base64-of-UTF-8 form that GetResult and this method expect
            // as input, so the history can be appended to any number of times.
            return (Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml)));
        }
        /// <summary>
        /// 赋值
        /// </summary>
        private static XmlElement SetContent(string states, string content, XmlDocument doc)
        {
            // The element is created by the target document because XmlDocument accepts only nodes
            // it created. Appending a node from another document throws.
            XmlElement node = doc.CreateElement("message");
            node.SetAttribute("state", states);
            node.SetAttribute("content", content);
            // The timestamp is local time to the second, e.g. "2000-01-02 03:04:05", in a form
            // that Convert.ToDateTime in GetResult reads back.
            node.SetAttribute("date", Convert.ToDateTime(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"));
            return node;
        }
        /// <summary>
        /// 解析
        /// </summary>
        public static Hashtable GetResult(string xml)
        {
            Hashtable hashtable = new Hashtable();
            // Empty or null history yields an empty Hashtable; malformed input throws to the
            // caller.
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlElement root = doc.SelectSingleNode("result") as XmlElement;
                if (root != null && root.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Only element children carry an attribute collection, so text or comment
                        // nodes under "result" are skipped here.
                        if (node != null && node.Attributes != null)
                        {
                            ContentInfo contentInfo = new ContentInfo();
                            contentInfo.state = CommonUtil.IsNullAttributes(node.Attributes["state"]);
                            contentInfo.content = CommonUtil.IsNullAttributes(node.Attributes["content"]);
                            contentInfo.date = Convert.ToDateTime(CommonUtil.IsNullAttributes(node.Attributes["date"]));

                            // Entries are keyed by state, so a later message with the same state
                            // replaces an earlier one. Since CreatResult appends at the end, two
                            // "3" steps leave only the newer one in the map.
                            hashtable[contentInfo.state] = contentInfo;
                        }
                    }
                }
            }
            return hashtable;
        }
        /// <summary>
        /// 获取电话
        /// </summary>
        /// <param name="tel"></param>
        /// <returns></returns>
        public static string GetMessage(string tel)
        {
            // Used for title and content as well as phone numbers: null or empty becomes "-", and
            // any other text is returned unchanged.
            string str = string.Empty;
            if (string.IsNullOrEmpty(tel))
            {
                str = "-";
            }
            else
            {
                str = tel;
            }
            return str;
        }
        /// <summary>
        /// 类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetType(int type)
        {
            // Only codes 1, 2, 3 and 99 have labels; any other code returns an empty string.
            string str = string.Empty;
            if (type == 1)
            {
                str = "网络故障";
            }
            else if (type == 2)
            {
                str = "软件故障";
            }
            else if (type == 3)
            {
                str = "硬件故障";
            }
            else if (type == 99)
            {
                str = "其他";
            }
            return str;
        }
        /// <summary>
        /// 获取状态
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetContent(string state)
        {
            // Only state strings "0" to "3" have labels; any other value, including null, returns
            // an empty string.
            string str = string.Empty;
            switch (state)
            {
                case "0":
                    str = "待解决";
                    break;
                case "1":
                    str = "无法解决";
                    break;
                case "2":
                    str = "已解决";
                    break;
                case "3":
                    str = "正在处理";
                    break;
            }
            return str;
        }
    }
}
