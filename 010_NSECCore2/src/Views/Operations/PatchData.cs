/*
 * Backs the patch views. GetRecordData pages through tbl_om_patch by installed state and groups
 * rows per KB id into PatchInfo objects that list the affected terminals. SetIgnore rewrites the
 * installed state for a set of KB ids. DeleteDistributionTask sends a task-deletion request
 * through NSTP. CreateXML and GetDatas form a pair: the first writes a time into a base64
 * <Patch><other time/> document and the second reads it back. Terminal details come from
 * TerminalPool and are filtered by the token's departments, and each database method releases its
 * pooled connection in finally.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Common;
using NSEC.Core;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.Operations
{
    public class PatchDatas
    {
        /// <summary>
        /// 获取查询
        /// </summary>
        /// <param name="flg">0缺失补丁，1已安装,5忽略补丁</param>
        /// <param name="miniid">记录返回对象中最后一条记录的minid,查询满足 id &lt; miniid 前N行 默认0</param>
        /// <returns></returns>
        public static Hashtable GetRecordData(int flg, int miniid)
        {
            // Results are keyed by kbid. Because the SQL groups by KBid, each key normally appears
            // once per call.
            Hashtable hashtable = new Hashtable();
            MySqlConnection mysqlConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MAIN);
            MySqlCommand command = new MySqlCommand();
            string str = string.Empty;
            StringBuilder sb = new StringBuilder();
            // The inner query takes at most 3000 newest rows, below miniid when it is positive.
            // The outer query groups them per KBid, joins their uids and keeps the smallest id as
            // the next page cursor. The session's group_concat_max_len is raised first, so the
            // uids of all 3000 rows fit (the server default, 1024, cuts them after a few dozen).
            sb.Append("SET SESSION group_concat_max_len = 1048576; SELECT *,GROUP_CONCAT(uid) as uids,MIN(a.id)as minid FROM(SELECT * FROM tbl_om_patch WHERE ");
            if (miniid > 0)
            {
                sb.Append(" id < @id AND ");
                // The @id parameter is only added together with its placeholder, so the text and
                // the parameters stay in step when miniid is 0.
                command.Parameters.AddWithValue("@id", miniid);
            }
            sb.Append(" installed = @flg ORDER BY id DESC LIMIT 3000)a GROUP BY a.KBid;");
            command.Parameters.AddWithValue("@flg", flg);
            str = sb.ToString();
            try
            {
                command.CommandText = str;
                command.Connection = mysqlConn;
                MySqlDataReader mysqlAdapter = command.ExecuteReader();
                while (mysqlAdapter.Read())
                {
                    PatchInfo pi = new PatchInfo();
                    // Splitting a string always yields at least one element, so the Length check
                    // always passes. Each uid is then looked up and kept only if its terminal
                    // exists and passes the department check.
                    var uid = CommonUtil.GetNullDbValue(mysqlAdapter["uids"]).Split(',');
                    if (uid.Length > 0)
                    {
                        for (int j = 0; j < uid.Length; j++)
                        {
                            Terminal pc = TerminalPool.GetInstance().GetComputer(uid[j]);
                            if (pc != null)
                            {
                                //超级管理员不添加此判断，避免未批准的终端的部门创建新部门
                                if (AppProfile.Token.SuperAdmin || AppProfile.Token.Orgs == null || AppProfile.Token.Orgs.Count <= 0 || AppProfile.Token.Orgs.Contains(pc.deptID))
                                {
                                    PatchuserInfo userinfo = new PatchuserInfo();
                                    userinfo.uid = pc.uid;
                                    userinfo.ip = pc.ip;
                                    userinfo.username = pc.userName;
                                    userinfo.dept = pc.deptName;
                                    // os is read from the grouped row, so all users listed under
                                    // one KB share that single value.
                                    userinfo.os = CommonUtil.GetNullDbValue(mysqlAdapter["os"]);
                                    pi.uids.Add(userinfo);
                                }
                            }
                        }
                    }
                    // A KB group with no visible terminal is left out of the result entirely.
                    if (pi.uids.Count > 0)
                    {
                        string strKB = string.Empty;
                        int patchid = pi.kbid = CommonUtil.GetDbZero(mysqlAdapter["KBid"]);
                        int srcNumOrg = patchid;
                        int newBiggerNumber = 10000000;
                        // KBid values above 10000000 are split into a low and a high part. For
                        // example, 23012345 gives high 2 and low 3012345, and so the name "3012345
                        // -v2". The value 3012345, or exactly 10000000, takes the else branch and
                        // gives "KB3012345" or "KB10000000".
                        if (srcNumOrg > newBiggerNumber)
                        {
                            int highMutableNumberRange = (int)(srcNumOrg / newBiggerNumber);
                            int lowMutableNumberRange = srcNumOrg - highMutableNumberRange * newBiggerNumber;
                            strKB = string.Format("{0} -v{1}", lowMutableNumberRange, highMutableNumberRange);
                        }
                        else
                        {
                            strKB = string.Format("KB{0}", patchid);
                        }
                        // usercount counts only the terminals visible to this token, not every row
                        // in the group.
                        pi.usercount = pi.uids.Count.ToString();
                        pi.kbname = strKB;
                        // minid is the group's smallest id and is the cursor to pass back as
                        // miniid for the next page. id is the grouped row's own id.
                        pi.minid = CommonUtil.GetDbZero(mysqlAdapter["minid"]);
                        pi.id = CommonUtil.GetDbZero(mysqlAdapter["id"]);
                        // A warnlevel of "0" is shown as "1" through GetLevel.
                        pi.level = GetLevel(CommonUtil.GetNullDbValue(mysqlAdapter["warnlevel"]));
                        pi.patchName = CommonUtil.GetNullDbValue(mysqlAdapter["name"]);
                        pi.des = CommonUtil.GetNullDbValue(mysqlAdapter["description"]);
                        pi.more = "详情";
                        if (!string.IsNullOrEmpty(CommonUtil.GetNullDbValue(mysqlAdapter["date"])))
                        {
                            // The date is set only when the column is non-empty. It is parsed by
                            // Convert.ToDateTime under the current culture and reformatted as
                            // yyyy-MM-dd.
                            pi.date = Convert.ToDateTime(CommonUtil.GetNullDbValue(mysqlAdapter["date"])).ToString("yyyy-MM-dd");
                        }

                        // Assignment by key means a repeated kbid would replace the earlier entry
                        // instead of throwing.
                        hashtable[pi.kbid] = pi;
                    }
                }
                mysqlAdapter.Close();
            }
            catch
            {

            }
            finally
            {
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(mysqlConn);
            }
            // After an exception, the entries added so far are still returned.
            return hashtable;
        }
        /// <summary>
        /// 处理补丁级别
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string GetLevel(string level)
        {
            // Maps "0" to "1" and returns any other value unchanged, so "3" stays "3". level must
            // not be null, because Equals is called on it.
            string levelvalue = string.Empty;
            if (level.Equals("0"))
            {
                levelvalue = "1";
            }
            else
            {
                levelvalue = level;
            }
            return levelvalue;
        }

        /// <summary>
        /// 生成xml
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string CreateXML(string time)
        {
            // Builds <Patch><other time="..."/></Patch> and returns its UTF-8 bytes as base64;
            // GetDatas undoes these steps in reverse order.
            var returnStr = string.Empty;
            var doc = new XmlDocument();
            XmlElement el1 = doc.CreateElement("Patch");
            doc.AppendChild(el1);
            XmlElement el2 = doc.CreateElement("other");
            el2.SetAttribute("time", time);
            el1.AppendChild(el2);
            returnStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
            return returnStr;
        }

        /// <summary>
        /// 获取存储的时间
        /// </summary>
        /// <param name="additional"></param>
        /// <returns></returns>
        public static string GetDatas(string additional)
        {
            // Empty input or a root other than Patch gives an empty string. Any other input must
            // be valid base64 holding valid XML, because neither FromBase64String nor LoadXml is
            // guarded here.
            string time = string.Empty;
            if (!string.IsNullOrEmpty(additional))
            {
                additional = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                var doc = new XmlDocument();
                doc.LoadXml(additional);
                XmlNode rootnode = doc.SelectSingleNode("Patch");

                if (rootnode != null)
                {

                    XmlNode sitenode = rootnode.SelectSingleNode("other");
                    if (sitenode.Attributes != null)
                    {
                        time = CommonUtil.IsNullAttributes(sitenode.Attributes["time"]);
                    }
                }
            }
            return time;
        }

        /// <summary>
        /// 设置忽略
        /// </summary>
        /// <param name="ignore"></param>
        /// <param name="install"></param>
        /// <returns></returns>
        public static int SetIgnore(List<int> ignore, int install)
        {
            // Returns the affected-row count from ExecuteNonQuery, or 0 when ignore is empty or
            // the update throws.
            int sql = 0;
            if (ignore.Count > 0)
            {
                MySqlConnection _mysqlConnection = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MAIN);
                MySqlCommand _mysqlCommand = new MySqlCommand();
                try
                {
                    string sSql = string.Empty;
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("UPDATE `tbl_om_patch` SET `installed`= @install WHERE `KBid`in ( ");
                    for (int i = 0; i < ignore.Count; i++)
                    {
                        // Each id gets a numbered placeholder, and the last one closes the list.
                        // For ids [5, 7] the text ends "in ( @KBid0,@KBid1 )" with @KBid0=5 and
                        // @KBid1=7. The empty-list check above keeps the list from being left
                        // unclosed.
                        strSql.Append(i == (ignore.Count - 1) ? string.Format("@KBid{0} )", i) : string.Format("@KBid{0},", i));
                        _mysqlCommand.Parameters.AddWithValue("@KBid" + i, ignore[i]);
                    }
                    _mysqlCommand.Parameters.AddWithValue("@install", install);
                    sSql = strSql.ToString();
                    _mysqlCommand.Connection = _mysqlConnection;
                    _mysqlCommand.CommandText = sSql;
                    // Every row of each listed KB is updated across all terminals, not just one
                    // terminal's rows.
                    sql = _mysqlCommand.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    _mysqlCommand.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(_mysqlConnection);
                }
            }

            return sql;
        }

        /// <summary>
        /// 部署后删除分发任务
        /// </summary>
        /// <param name="guids">guid集合</param>
        public static bool DeleteDistributionTask(List<string> guids)
        {
            // Builds <tasks> with one <item guid="..."/> per guid and sends it as the request
            // stream. Returns true once TSSendRequest returns without throwing. Returns false for
            // an empty list, or for an exception, which is logged with its stack trace.
            bool result = false;
            if (guids.Count > 0)
            {
                var doc = new XmlDocument();
                XmlElement el1 = doc.CreateElement("tasks");
                doc.AppendChild(el1);
                foreach (string guid in guids)
                {
                    XmlElement el2 = doc.CreateElement("item");
                    el2.SetAttribute("guid", guid);
                    el1.AppendChild(el2);
                }
                // para = { encode = true } is a nested initializer: it sets encode on the para
                // object the request already holds rather than assigning a new one.
                NSTPRequest request = new NSTPRequest
                {
                    cmd = 74,
                    para = { encode = true },
                    stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml))
                };
                try
                {
                    NSTP.TSSendRequest(request);
                    result = true;
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "DISTRIBUTION_DELETE_ERROR!", ex.StackTrace);
                }
            }
            return result;
        }
    }
    /// <summary>
    /// One terminal affected by a patch, filled from TerminalPool plus the grouped row's os column.
    /// </summary>
    public class PatchuserInfo
    {
        public string username { get; set; }
        public string uid { get; set; }
        public string ip { get; set; }
        public string dept { get; set; }
        public string os { get; set; }
    }
    /// <summary>
    /// One KB group in the patch view. GetRecordData does not fill param or levelvalue.
    /// </summary>
    public class PatchInfo
    {
        /// <summary>
        /// 影响终端数量
        /// </summary>
        public string usercount { get; set; }
        /// <summary>
        /// uids is a field initialised to an empty list, so GetRecordData can add to it right away
        /// and test its Count.
        /// </summary>
        public List<PatchuserInfo> uids = new List<PatchuserInfo>();
        public string kbname { get; set; }
        //追溯选中id
        public int minid { get; set; }
        public int kbid { get; set; }
        public int id { get; set; }
        public string param { get; set; }
        public string level { get; set; }
        public string levelvalue { get; set; }
        public string patchName { get; set; }
        public string des { get; set; }
        public string date { get; set; }
        public string more { get; set; }
    }
}
