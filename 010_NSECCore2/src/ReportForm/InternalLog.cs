/*
 * Sends internal log records to the server and reads them back from MySQL. The single-record
 * SendInternalLog fills the text type and group, then forwards to the list overload. That overload
 * writes each record as an item element under one internal root and posts the Base64 of the UTF-8
 * XML to the server's internal/log endpoint. It returns that same Base64 text. InternalLogResult
 * builds a filtered, newest-first query over tbl_internal_log joined to tbl_admin and maps each
 * row to an InternalLogData.
 */
namespace NSEC.Core2.ReportForm
{
    using global::Common.DB;
    using MySql.Data.MySqlClient;
    using NSEC.Core.Models.Monitor;
    using NSEC.Core.Util;
    using NSEC.Util;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Xml;
    using AppProfile = NSEC.Core.AppProfile;

    public class InternalLog
    {
        public static void SendInternalLog(InternalLogData log)
        {
            // The numeric value of the Type enum becomes the text type attribute, so a member with
            // value 3 is sent as "3". group is blanked, so its attribute is written empty.
            log.type = ((int) log.Type).ToString();
            log.group = "";
            // The Base64 payload returned by the list overload is discarded here.
            SendInternalLog(new List<InternalLogData> { log });
        }

        public static string SendInternalLog(List<InternalLogData> logData)
        {
            string str = "";
            // An empty list sends nothing and returns an empty string.
            if (logData.Count > 0)
            {
                XmlDocument document = new XmlDocument();
                XmlElement newChild = document.CreateElement("internal");
                document.AppendChild(newChild);
                foreach (InternalLogData data in logData)
                {
                    XmlElement element = document.CreateElement("item");
                    element.SetAttribute("group", data.group);
                    element.SetAttribute("type", data.type);
                    element.SetAttribute("uid", data.Uid);
                    element.SetAttribute("message", data.Message);
                    // Time is written as year-month-day followed by 24-hour time, zero-padded, so
                    // afternoon hours appear as 13 to 23.
                    element.SetAttribute("time", data.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                    element.SetAttribute("additional", data.Additional);
                    newChild.AppendChild(element);
                }
                string url = string.Format("http://{0}:{1}/internal/log", AppProfile.ServIP, AppProfile.SVPort);
                RequestItem requestOptions = new RequestItem {
                    URL = url,
                    ContentType = "utf-8",
                    Method = "Post",
                    Postdata = Convert.ToBase64String(Encoding.UTF8.GetBytes(document.InnerXml))
                };
                // A failure while adding the header or sending is swallowed, so the caller can't
                // tell whether the server got the log. The encoded payload is still returned.
                try
                {
                    requestOptions.Header.Add("NSEC-UID", AppProfile.Token.ID);
                    new HttpHelper().Request(requestOptions);
                }
                catch
                {
                }
                str = Convert.ToBase64String(Encoding.UTF8.GetBytes(document.InnerXml));
            }
            return str;
        }

        public static List<InternalLogData> InternalLogResult(OperBackgroundPara para, int miniid)
        {
            List<InternalLogData> list = new List<InternalLogData>();
            MySqlCommand command = new MySqlCommand();
            StringBuilder builder = new StringBuilder();
            // Rows whose uid is one of the two fixed uids get a fixed label as name. Rows with no
            // matching admin get '-', and the rest get the admin's name.
            builder.Append(" SELECT T01.`group`,T01.id,T01.message,T01.time,(case " +
                            " WHEN T01.uid IN('FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF'," +
                            "'EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE') THEN '系统' " +
                            "WHEN T02.name IS NULL THEN '-' ELSE T02.name END)name ");
            builder.Append(" FROM tbl_internal_log T01 LEFT JOIN tbl_admin T02 ON T01.uid = T02.id WHERE");
            // miniid pages backwards through the log. With ORDER BY id DESC LIMIT 3000, passing
            // the smallest id of the previous page, e.g. 5000, returns up to 3000 rows with ids
            // 4999 and lower.
            if (miniid > 0)
            {
                builder.Append(" T01.id < @id AND ");
                command.Parameters.AddWithValue("@id", miniid);
            }
            // Date 0 keeps rows from today onward by comparing yyyyMMdd text, and 1 keeps rows
            // from two days before today. 2 keeps rows from six days before, 3 from the same day
            // one month ago, and 4 an inclusive Timestart to Timeend range.
            switch (para.Date)
            {
                case 0:
                    builder.Append(" LEFT(DATE_FORMAT(time,'%Y%m%d'), 8) >= @time");
                    command.Parameters.AddWithValue("@time", DateTime.Today.ToString("yyyyMMdd"));
                    break;

                case 1:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                    break;

                case 2:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");
                    break;

                case 3:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");
                    break;

                case 4:
                    builder.Append(" time >= @start AND time <= @end");
                    command.Parameters.AddWithValue("@start", para.Timestart);
                    command.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }
            builder.Append(" ORDER BY id DESC LIMIT 3000 ;");
            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MYSQL);
            command.CommandText = builder.ToString();
            command.Connection = connection;
            try
            {
                // CloseConnection closes the connection when the reader is disposed, before the
                // finally block hands it back to the pool.
                using (MySqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // A row that fails to convert is skipped without stopping the read. Type,
                        // Uid, type and Additional are never filled from this query.
                        try
                        {
                            InternalLogData item = new InternalLogData {
                                Id = Convert.ToInt32(reader["id"]),
                                Message = reader["message"].ToString(),
                                Time = Convert.ToDateTime(reader["time"]),
                                Name = CommonUtil.GetNullDbValue(reader["name"]),
                                group = CommonUtil.GetNullDbValue(reader["group"])
                            };
                            list.Add(item);
                        }
                        catch
                        {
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
                // A failing query yields the rows read so far, possibly none. The command is still
                // disposed and the connection returned to the pool.
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(connection);
            }
            return list;
        }
    }
}
