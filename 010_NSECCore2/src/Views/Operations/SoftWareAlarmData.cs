/*
 * Lists software change records, types 17 to 21 of tbl_om_assets_changed, within a time window
 * chosen by flg. Each record is joined with terminal details and filtered by the token's
 * departments. The SQL text and its parameters are built first. The query then runs on a pooled
 * connection that is released in finally, and rows read before any exception are still returned.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NSEC.Core2.Views.Operations
{
    public class SoftWareAlarmData
    {
        /// <summary>
        /// Any flg outside 0 to 4 adds no time filter, so all rows of those types come back. _para
        /// is read only when flg is 4.
        /// </summary>
        public static List<SoftWareAlarmInfo> software(int flg, OperBackgroundPara _para)
        {
            List<SoftWareAlarmInfo> info = new List<SoftWareAlarmInfo>();
            var command = new MySqlCommand();
            var sb = new StringBuilder();
            sb.Append(" SELECT * FROM tbl_om_assets_changed where type BETWEEN 17 AND 21");
            switch (flg)
            {
                case 0://当天
                    // Both sides are yyyyMMdd strings, and that format sorts in the same order as
                    // the dates, so a string comparison keeps today's rows.
                    sb.Append(" AND LEFT(DATE_FORMAT(time,'%Y%m%d'), 8) >= @date");
                    command.Parameters.AddWithValue("@date", DateTime.Today.ToString("yyyyMMdd"));
                    break;
                case 1://近3天
                    // INTERVAL 2 DAY back from CURDATE() plus today covers three calendar days,
                    // and INTERVAL 6 DAY below covers seven in the same way.
                    sb.Append(" AND DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                    break;
                case 2://近7天
                    sb.Append(" AND DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");
                    break;
                case 3://近一个月
                    sb.Append(" AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");
                    break;
                case 4://自定义
                    // Custom bounds compare the full time value and include both ends.
                    sb.Append(" AND time >= @start AND time <= @end");
                    command.Parameters.AddWithValue("@start", _para.Timestart);
                    command.Parameters.AddWithValue("@end", _para.Timeend);
                    if (_para.Uids != null && _para.Uids.Count > 0)
                    {
                        sb.Append(" AND uid IN ( ");
                        for (int i = 0; i < _para.Uids.Count; i++)
                        {
                            // Same placeholder scheme as elsewhere: uids ["a","b"] give " AND uid
                            // IN ( @UserID0,@UserID1 )". The Count check keeps the list from being
                            // opened without being closed.
                            sb.Append(i == (_para.Uids.Count - 1) ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                            command.Parameters.AddWithValue("@UserID" + i, _para.Uids[i]);
                        }
                    }
                    break;
            }
            MySqlConnection _mysqlConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MAIN);
            try
            {
                command.CommandText = sb.ToString();
                command.Connection = _mysqlConn;
                MySqlDataReader _mysqlDreader = command.ExecuteReader();
                while (_mysqlDreader.Read())
                {
                    NSEC.Core.PO.Terminal pc = TerminalPool.GetInstance().GetComputer(_mysqlDreader["uid"].ToString());
                    // A uid missing from TerminalPool gives null, and that change record is
                    // skipped.
                    if (pc != null)
                    {
                        //超级管理员不添加此判断，避免未批准的终端的部门创建新部门
                        if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0)
                        {
                            if (!AppProfile.Token.Orgs.Contains(pc.deptID))
                            {
                                continue;
                            }
                        }
                        SoftWareAlarmInfo item = new SoftWareAlarmInfo();
                        item.id = _mysqlDreader["id"].ToString();
                        item.uid = _mysqlDreader["uid"].ToString();
                        item.gcevent = _mysqlDreader["event"].ToString();
                        item.username = pc.userName;
                        item.ip = pc.ip;
                        item.deptName = pc.deptName;
                        item.type = Core.Util.CommonUtil.GetNullDbValue(_mysqlDreader["type"]);
                        // pre and current fall back to "-" through the second argument of
                        // GetNullDbValue.
                        item.before = Core.Util.CommonUtil.GetNullDbValue(_mysqlDreader["pre"], "-");
                        item.after = Core.Util.CommonUtil.GetNullDbValue(_mysqlDreader["current"], "-");
                        item.time = Convert.ToDateTime(_mysqlDreader["time"]);
                        info.Add(item);
                    }
                }
                _mysqlDreader.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(_mysqlConn);
            }
            return info;
        }
    }
    public class SoftWareAlarmInfo
    {
        public string id { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string deptName { get; set; }
        public string ip { get; set; }
        public string type { get; set; }
        public string after { get; set; }
        public string before { get; set; }
        public string gcevent { get; set; }
        public DateTime time { get; set; }

    }
}
