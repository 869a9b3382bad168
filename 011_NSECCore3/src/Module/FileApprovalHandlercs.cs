/*
 * Reads and updates rows of tbl_om_approval through a pooled REPORT connection. UpdateApproval
 * writes a new state, and a result when one is given, to one row chosen by id. GetData loads every
 * row with a given state and joins each one to its live Terminal for user name, IP and department.
 * It then filters the rows by the current token's org list and expands the XML in the additional
 * column into per-file entries. Both methods log any exception and return the connection to the
 * pool in finally.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using NSEC.Core;
using NSEC.Core.PO;
using NSEC.Core.Services;
using static NSEC.Core.AppProfile;
using NSEC.Core.Util;
using System.Data.Common;
using NSEC.Util;

namespace NSEC.Core3.Module
{
    public class FileApprovalHandlercs
    {
        public static bool UpdateApproval(string state, string id, string result = "")
        {
            bool flag = false;
            DBCPool instance = DBCPool.GetInstance();
            MySqlConnection conn = instance.CreateConnection(DB_Type.REPORT);
            StringBuilder str = new StringBuilder("update tbl_om_approval set state=@state ");
            // The result column is written only when result is non-empty, so an empty or null
            // argument never clears a stored result.
            if (!string.IsNullOrEmpty(result) && result.Length > 0)
            {
                str.Append(",result=@result ");
            }
            str.Append(" where id=@id;");
            MySqlCommand cmd = new MySqlCommand(str.ToString(), conn);
            try
            {
                cmd.Parameters.AddWithValue("@state", state);
                // @result is added in every case, but it only takes effect when the result clause
                // above was appended.
                cmd.Parameters.AddWithValue("@result", result);
                cmd.Parameters.AddWithValue("@id", id);
                // Any exception is logged and flag stays false, so false covers both "no row with
                // that id" and a failed query.
                flag = cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "FILEUpdate_ERROR!!" + e.Message);
            }
            finally
            {
                cmd.Dispose();
                // The connection goes back to the pool whether the update succeeded or threw.
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return flag;
        }
        /// <summary>
        /// Rows are matched exactly on the state column. The values 0, 1 and 2 get display labels
        /// below. After a failure the list holds only the rows built before the exception.
        /// </summary>
        public static List<FileApprovalClass> GetData(int state)
        {
            List<FileApprovalClass> list = new List<FileApprovalClass>();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.REPORT);
            MySqlCommand cmd = new MySqlCommand("select * from tbl_om_approval where state= @state", conn);
            MySqlDataReader reader = null;
            try
            {
                cmd.Parameters.AddWithValue("@state", state);
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Rows whose uid has no Terminal in TerminalPool are skipped, so results come
                    // only from known terminals.
                    Terminal t = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (t == null)
                        continue;
                    // The department filter applies only when SuperAdmin is not set and the
                    // token lists at least one org. With a null or empty org list, every row is kept.
                    if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(t.deptID))
                        continue;
                    FileApprovalClass danmu = new FileApprovalClass();
                    danmu.Username = t.userName;
                    danmu.Ip = t.ip;
                    danmu.Deptname = t.deptName;
                    danmu.Id = reader["id"].ToString();
                    danmu.Uid = reader["uid"].ToString();
                    danmu.Reason = CommonUtil.GetNullDbValue(reader["application_reason"]);
                    danmu.Filecount = reader["file_count"].ToString();
                    danmu.Tel = CommonUtil.GetNullDbValue(reader["tel"]);
                    // A DB null in application_time makes Convert.ToDateTime throw. That exception
                    // ends the whole loop through the catch below.
                    DateTime Dtime = Convert.ToDateTime(reader["application_time"]);
                    danmu.Time = Dtime.ToString("yyyy-MM-dd HH:mm:ss");
                    danmu.IState = CommonUtil.GetDbZero(reader["state"]);
                    danmu.Result = CommonUtil.GetNullDbValue(reader["result"]);
                    danmu.Additional = CommonUtil.GetNullDbValue(reader["additional"]);
                    // For any IState other than 0, 1 or 2, State is left unset.
                    switch (danmu.IState)
                    {
                        case 0:
                            danmu.State = TextResources1.FileApproval001; 
                            break;
                        case 1:
                            danmu.State = TextResources1.FileApproval002; 
                            break;
                        case 2:
                            danmu.State = TextResources1.FileApproval003; 
                            break;
                        default: break;
                    }
                    if (!string.IsNullOrEmpty(danmu.Additional))
                    {
                        XmlDocument doc = new XmlDocument();
                        // Clearing XmlResolver stops LoadXml from fetching external entities or
                        // DTDs named in the stored text.
                        doc.XmlResolver = null;
                        doc.LoadXml(danmu.Additional);
                        if (doc != null)
                        {
                            // The XML must have a root element named file, with one child per
                            // file. With any other root, element is null, the foreach throws, and
                            // the catch stops reading all later rows.
                            XmlElement element = (XmlElement)doc.SelectSingleNode("file");
                            foreach (XmlNode item in element.ChildNodes)
                            {
                                FileAdditionalClass tmp = new FileAdditionalClass();
                                // Each child needs a name attribute, and its value becomes Path.
                                tmp.Path = item.Attributes["name"].Value;
                                string type = CommonUtil.IsNullAttributes(item.Attributes["type"]);

                                // Type codes "0" to "4" map to localized labels. Any other code is
                                // kept as its raw attribute text.
                                switch (type)
                                {
                                    case "0": //Æä±»
                                        type = TextResources1.FileApproval004;
                                        break;
                                    case "1": //ÎÄµµ
                                        type = TextResources1.FileApproval005;
                                        break;
                                    case "2": //Í¼Æ¬
                                        type = TextResources1.FileApproval006;
                                        break;
                                    case "3": //ÍŒÖœ
                                        type = TextResources1.FileApproval007;
                                        break;
                                    case "4": //¶àÃœÌå
                                        type = TextResources1.FileApproval008;
                                        break;
                                    default:
                                        break;
                                }

                                tmp.Type = type;

                                // The size attribute is read as a number, and GetFlowData turns it
                                // into the display text stored in Size.
                                double size = CommonUtil.AttributesZero(item.Attributes["size"]);
                                tmp.Size = CommonUtil.GetFlowData(size);
                                danmu.list.Add(tmp);
                            }
                        }

                    }
                    list.Add(danmu);
                }
                // The reader is closed here, on the success path, before finally releases the
                // connection.
                if (reader != null)
                    reader.Close();
            }
            catch (Exception e)
            {
                // The FileApproval011 text is prefixed to the exception message in the log.
                Logger.Log(LOG_LEVEL.ERROR, TextResources1.FileApproval011 + e.Message);
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return list;
        }
    }
}
