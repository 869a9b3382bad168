/*
 * Serializes network-control settings to Base64 of UTF-8 XML and parses them back. It also queries
 * recorded unauthorized outbound connections. TrafficCtrlData owns the DisNet element,
 * UnConnectionInfo the uac element and the record query, and NettimeData the Nettime element.
 * Parsers return default-valued objects when the input is empty. The record query builds its WHERE
 * clause from a period code and filters rows by terminal and by the current token's organizations.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using NSEC.Util;
using NSEC.Core.Util;
using System.Linq;
using NSEC.Core.PO;
using Common.DB;
using NSEC.Core.Services;

namespace NSEC.Core.Models.NetManagement
{
    public class TrafficCtrlData
    {
        /// <summary>
        /// Writes the four integer settings as attributes of a DisNet root and returns Base64 text,
        /// which GetTrafficCtrl reads back.
        /// </summary>
        public static string CreateXml(TrafficCtrlInfo item)
        {
            var xmlDoc = new XmlDocument();
            var node = xmlDoc.CreateElement("DisNet");


            node.SetAttribute("on", item.on.ToString());
            node.SetAttribute("time", item.time.ToString());
            node.SetAttribute("down", item.down.ToString());
            node.SetAttribute("up", item.up.ToString());
            xmlDoc.AppendChild(node);

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        /// <summary>
        /// Reverses CreateXml. Each attribute goes through StringToInt with a second argument equal
        /// to that field's initial value (0, 1, 300, 300).
        /// </summary>
        public static TrafficCtrlInfo GetTrafficCtrl(string xml)
        {
            var trc = new TrafficCtrlInfo();

            if (!string.IsNullOrEmpty(xml))
            {
                // This decode is outside the try, so invalid Base64 throws to the caller; only XML
                // errors are swallowed.
                xml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(xml);

                    var node = (XmlElement)xmlDoc.SelectSingleNode("DisNet");
                    if (node != null)
                    {
                        trc.on = CommonUtil.StringToInt(node.GetAttribute("on"), 0);
                        trc.time = CommonUtil.StringToInt(node.GetAttribute("time"), 1);
                        trc.down = CommonUtil.StringToInt(node.GetAttribute("down"), 300);
                        trc.up = CommonUtil.StringToInt(node.GetAttribute("up"), 300);
                    }
                }
                catch
                {
                }
            }

            return trc;
        }
    }


    /// <summary>
    /// These initial values are what callers get when no settings are stored.
    /// </summary>
    public class TrafficCtrlInfo
    {
        /// <summary>
        /// 是否开启
        /// </summary>
        public int on = 0;

        /// <summary>
        /// 检测
        /// </summary>
        public int time = 1;

        /// <summary>
        /// 上传
        /// </summary>
        public int up = 300;

        /// <summary>
        /// 下载
        /// </summary>
        public int down = 300;
    }

	
    public class UnConnectionInfo
    {
        /// <summary>
        /// Returns unauthorized-connection records for a period code. Code 0 means today onward.
        /// Codes 1, 2 and 3 mean the last 3 days, 7 days and one month including today. Code 4
        /// means the explicit start and end, optionally limited to the given uids. The state column
        /// is mapped to a label in SQL before rows are read.
        /// </summary>
        public static List<UnConnectionData> GetUnConnectionMessage(List<string> uids, int date, string start, string end)
        {
            var list = new List<UnConnectionData>();
            var cmd = new MySql.Data.MySqlClient.MySqlCommand();

            var sbSql = new StringBuilder();
            sbSql.Append(" SELECT id,uid,pid,process_name,image_description,protocol,ip,port,time, protocol,");
            sbSql.Append(" (CASE state WHEN 1 THEN '禁止' WHEN 2 THEN '阻断' ELSE '允许' END)state FROM tbl_record_unauthedconnection WHERE ");

            switch (date)
            {
                case 0:
                    {
                        // Formatting to eight-digit year-month-day strings makes the text
                        // comparison with today's date follow date order.
                        sbSql.Append(" LEFT(DATE_FORMAT(time,'%Y%m%d'), 8) >= @date");
                        cmd.Parameters.AddWithValue("@date", DateTime.Today.ToString("yyyyMMdd"));
                        break;
                    }
                case 1:
                    {
                        // CURDATE minus 2 days, compared with <=, keeps today and the two previous
                        // days, which is three calendar days. The same pattern with 6 gives seven
                        // days.
                        sbSql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                        break;
                    }
                case 2:
                    {
                        sbSql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");

                        break;
                    }
                case 3:
                    {
                        sbSql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");

                        break;
                    }
                case 4:
                    {
                        if (uids != null && uids.Count > 0)
                        {
                            //比如userid（1，2，3）
                            sbSql.Append(" uid IN ( ");
                            for (var i = 0; i < uids.Count; i++)
                            {
                                // For three uids this emits "uid IN ( @UserID0,@UserID1,@UserID2
                                // )", binding each value as a parameter. The trailing AND then
                                // joins the time range.
                                sbSql.Append(i == (uids.Count - 1) ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                                cmd.Parameters.AddWithValue("@UserID" + i, uids[i]);
                            }
                            sbSql.Append(" AND");
                        }
                        // The start and end values are bound as given, and MySQL converts and
                        // compares them against time.
                        sbSql.Append(" time >= @start AND time <= @end");
                        cmd.Parameters.AddWithValue("@start", start);
                        cmd.Parameters.AddWithValue("@end", end);

                        break;
                    }
            }
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            cmd.CommandText = sbSql.ToString();
            cmd.Connection = conn;
            try
            {
                // CloseConnection closes the connection when the reader is disposed. The finally
                // block still returns it to the pool.
                using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // A row that fails conversion, such as a NULL pid or port, is skipped
                        // alone, and reading goes on.
                        try
                        {
                            var uid = reader["uid"].ToString();
                            var com = TerminalPool.GetInstance().GetComputer(uid);
                            if (com != null)
                            {
                                //权限
                                if (AppProfile.Token.SuperAdmin || AppProfile.Token.Orgs == null ||
                                    AppProfile.Token.Orgs.Count <= 0 ||
                                    AppProfile.Token.Orgs.Contains(com.deptID))
                                {


                                    list.Add(new UnConnectionData
                                    {
                                        Id = Convert.ToInt32(reader["id"]),
                                        Uid = reader["uid"].ToString(),
                                        Uname = com.userName,
                                        Dept = com.deptName,
                                        Time = Convert.ToDateTime(reader["time"]),
                                        Pid = Convert.ToInt32(reader["pid"]),
                                        ProcessName = reader["process_name"].ToString(),
                                        ImageDescription = reader["image_description"].ToString(),
                                        Ip = reader["ip"].ToString(),
                                        Port = Convert.ToInt32(reader["port"]),
                                        State = reader["state"].ToString(),
                                        Protocol = reader["protocol"].ToString()
                                    });
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                // An error in the query itself is logged, and the records gathered so far are
                // still returned.
                Logger.Log(LOG_LEVEL.ERROR, "ILLEGALOUTREACH_GET_ERROR!!" + ex.Message);
            }
            finally
            {
                //执行SQL所产生内存以及连接池里面的SqlConnection对象放回连接池
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return list;
        }

        /// <summary>
        /// Writes the allow text and the numeric type as attributes of a uac root, in Base64, for
        /// GetAlarms to read back.
        /// </summary>
        public static string CreateXml(UnConAdditional item)
        {
            var xmlDoc = new XmlDocument();
            var node = xmlDoc.CreateElement("uac");
            node.SetAttribute("allow", item.Allow);
            node.SetAttribute("type", item.Type.ToString());
            xmlDoc.AppendChild(node);

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        /// <summary>
        /// Unlike the other parsers here, the Base64 decode is inside the try, so invalid input
        /// also returns the defaults. If type is missing or out of short range, Allow stays set and
        /// Type stays 0.
        /// </summary>
        public static UnConAdditional GetAlarms(string xml)
        {
            var ctrl = new UnConAdditional();
            if (!string.IsNullOrEmpty(xml))
            {
                var xmlDoc = new XmlDocument();
                try
                {
                    xml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                    xmlDoc.LoadXml(xml);
                    var node = xmlDoc.SelectSingleNode("uac");
                    if (node != null && node.Attributes != null)
                    {
                        ctrl.Allow = node.Attributes["allow"].Value;
                        ctrl.Type = Convert.ToInt16(node.Attributes["type"].Value);
                    }
                }
                catch
                {
                }
            }
            return ctrl;
        }
    }

    public class UnConnectionData
    {
        public int Id { get; set; }

        /// <summary>
        /// PC终端UID
        /// </summary>
        public string Uid { get; set; }

        public string Uname { get; set; }
        public string Dept { get; set; }

        /// <summary>
        /// 发现问题时PC终端系统进程ID
        /// </summary>
        public int Pid { get; set; }

        /// <summary>
        /// 进程名称
        /// </summary>
        public string ProcessName { get; set; }

        /// <summary>
        /// This is filled from image_description by the query. Description is not set by
        /// GetUnConnectionMessage.
        /// </summary>
        public string ImageDescription { get; set; }
        /// <summary>
        /// 进程描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 发现问题时PC终端主机连接附近IP
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// 发现问题时PC终端主机连接外网端口。
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 发现问题时间
        /// </summary>
        public DateTime Time { get; set; }

        public string State { get; set; }
        public string Protocol { get; set; }
    }

    /// <summary>
    /// The parameterless constructor leaves Allow null and Type 0, which GetAlarms returns when
    /// nothing is parsed.
    /// </summary>
    public class UnConAdditional
    {
        public string Allow;
        public short Type;

        public UnConAdditional()
        {
        }
        public UnConAdditional(string allow, short type)
        {
            Allow = allow;
            Type = type;
        }
    }

    /// <summary>
    /// 网络审计时间
    /// </summary>
    public class NettimeData
    {
        /// <summary>
        /// Writes the audit type and time text as attributes of a Nettime root and returns Base64,
        /// the form GetNettimeInfos expects.
        /// </summary>
        public static string CreateXml(int type, string time)
        {
            var xmlDoc = new XmlDocument();
            var node = xmlDoc.CreateElement("Nettime");
            xmlDoc.AppendChild(node);

            node.SetAttribute("type",type.ToString());
            node.SetAttribute("time",time);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        /// <summary>
        /// Writes results only through the ref arguments. Empty input or a missing element leaves
        /// the caller's values unchanged. If the type fails to convert, neither is changed. If type
        /// converts but the time attribute is missing, only type changes.
        /// </summary>
        public static void GetNettimeInfos(string xml, ref short type, ref string times)
        {
            if (!string.IsNullOrEmpty(xml))
            {
                xml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xml));

                var xmlDoc = new XmlDocument();
                try
                {

                    xmlDoc.LoadXml(xml);
                    var node = xmlDoc.SelectSingleNode("Nettime");

                    if (node != null && node.Attributes != null)
                    {
                        type = Convert.ToInt16(node.Attributes["type"].Value);
                        times = node.Attributes["time"].Value;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
