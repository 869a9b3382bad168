/*
 * Reads terminal online and offline events from tbl_internal_onlinelog in the NSEC_UCenter
 * database and turns them into report rows. GetMessage lists single events for a preset window or
 * a custom range, while getReport works out each terminal's final state over a range and keeps
 * those matching the requested state. Both resolve every uid through TerminalPool, skip terminals
 * the pool does not know, apply the same department visibility check from AppProfile.Token, and
 * swallow any exception, returning whatever rows were added before it. Each takes a pooled
 * connection and hands it back in finally.
 */
using NSEC.Core.Models.Monitor;
using System;
using System.Data;
using System.Collections.Generic;
using Common.DB;
using NSEC.Core;
using MySql.Data.MySqlClient;
using System.Text;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.MP.Common;

namespace NSEC.Core2.ReportForm
{
    public class UserOnlineData
    {
        /// <summary>
        /// 获取终端上下线信息
        /// </summary>
        public static List<UserTime> GetMessage(int flg, OperBackgroundPara _para)
        {
            // Rows come back only for terminals known to the terminal pool and, for an admin that is not super,
            // with a non-empty department list, only in those departments; an unknown flg or any
            // database error yields an empty or partial list.
            var ret = new List<UserTime>();
            // The command exists before the SQL text is built because case 5 adds its parameters
            // while it appends their placeholders.
            using (var cmd = new MySqlCommand())
            {
                StringBuilder strb = new StringBuilder();
                strb.Append(" SELECT * FROM tbl_internal_onlinelog WHERE ");
                switch (flg)
                {
                    case 0:
                        // date(time) drops the clock part, so INTERVAL 0 DAY keeps every event
                        // stamped with today's date.
                        strb.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(time)");
                        break;
                    case 1:
                       // INTERVAL 2 DAY spans three dates: today and the two before it.
                       strb.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                        break;
                    case 2:
                        // INTERVAL 6 DAY spans seven dates including today.
                        strb.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");
                        break;
                    case 3:
                        // Keeps events from the same calendar day one month back onward.
                        strb.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");
                        break;
                    case 4:                        
                        // Previous calendar month only: the year-month of now minus that of time
                        // must be exactly 1, so a query in month 05 keeps only month 04, and a
                        // January query keeps the prior December.
                        strb.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(time,'%Y%m')) = 1");
                        break;
                    case 5:
                        // Without uids the custom range covers every terminal; the uid filter is
                        // only added for a non-empty list.
                        if (_para.Uids != null && _para.Uids.Count > 0)
                        {
                            strb.Append(" uid IN ( ");
                            for (int n = 0; n < _para.Uids.Count; n++)
                            {
                                // Each uid gets its own numbered parameter; for three uids the
                                // text becomes uid IN ( @UserID0,@UserID1,@UserID2 ), the last
                                // placeholder closing the bracket.
                                strb.Append(n == (_para.Uids.Count - 1) ? string.Format("@UserID{0} )", n) : string.Format("@UserID{0},", n));
                                cmd.Parameters.AddWithValue("@UserID" + n, _para.Uids[n]);
                            }
                            strb.Append(" AND ");
                        }
                        // Both range ends are inclusive, and Timestart and Timeend are passed
                        // exactly as the parameter object holds them.
                        strb.Append(" time >= @start AND time <= @end");
                        cmd.Parameters.AddWithValue("@start", _para.Timestart);
                        cmd.Parameters.AddWithValue("@end", _para.Timeend);
                        break;
                }
                // The connection is taken outside try so that finally can always return it to the
                // pool.
                var conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSEC_UCenter);
                try
                {
                    cmd.CommandText = strb.ToString();
                    cmd.Connection = conn;
                    // CloseConnection makes closing the reader also close the underlying
                    // connection.
                    var rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (rd.Read())
                    {
                        // Department, user name and IP come from the live terminal pool, not from
                        // the log row; only type, id, uid and time are read from the database.
                        Terminal ter = TerminalPool.GetInstance().GetComputer(rd["uid"].ToString());
                        if (ter != null)
                        {
                            // The department check applies to an admin that is not super and has
                            // a non-empty Orgs list; a super admin sees all known terminals.
                            if (AppProfile.Token.SuperAdmin || AppProfile.Token.Orgs == null || AppProfile.Token.Orgs.Count <= 0 ||
                                AppProfile.Token.Orgs.Contains(ter.deptID))
                            {
                                // Convert.ToDateTime throws on a value it cannot convert, which
                                // ends the loop and leaves only the rows added so far.
                                var stat = new UserTime
                                {
                                    Dept = ter.deptName,
                                    id = rd["id"].ToString(),
                                    uid = rd["uid"].ToString(),
                                    ip = ter.ip,
                                    Name = ter.userName,
                                    Type = rd["type"].ToString(),
                                    Time = Convert.ToDateTime(rd["time"])
                                };
                                ret.Add(stat);
                            }
                        }    
                    }
                    rd.Close();
                }
                catch { }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return ret;
        }

        /// <summary>
        /// 上线离线统计
        /// </summary>
        /// <param name="message">搜索条件</param>
        public static List<Report> getReport(SearchMessage message)
        {
            // Only a SelectTime of "1" or "0" can add rows; any other value returns an empty list.
            var ret = new List<Report>();
            using (var cmd = new MySqlCommand())
            {
                // Derived table A1 joins the events inside the range with each uid's last event
                // before @start, so a terminal silent during the range still carries its earlier
                // state, while a uid with no event up to @end never appears. last is the type of
                // the row with the highest id, not the latest time: ids 5 (type 1, before the
                // range), 9 (type 0) and 12 (type 1) give last 1, from id 12.
                string strb = "SELECT uid,COUNT(*)countall, SUM(type)count2,(SELECT type FROM tbl_internal_onlinelog z WHERE z.id = MAX(A1.id))last FROM" +
                    " (SELECT id,uid,type,time FROM tbl_internal_onlinelog ";
                strb += " WHERE time >= @start AND time <= @end UNION select id, uid, type, time from tbl_internal_onlinelog y ";
                // COUNT(*) is the number of events and SUM(type) is the number of events with type
                // 1; last is the type of the uid's latest event. UNION removes duplicate rows, so
                // the same event is never counted twice.
                strb += " where exists(select 1 from(select uid, max(id) as id from tbl_internal_onlinelog WHERE time<@start group by uid) x where x.id = y.id))A1 GROUP BY A1.uid;";

                // Only the two dates reach the SQL; SelectTime is applied afterwards in code.
                cmd.Parameters.AddWithValue("@start", message.StartDate);
                cmd.Parameters.AddWithValue("@end", message.EndDate);
                var conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSEC_UCenter);
                try
                {
                    cmd.CommandText = strb.ToString();
                    cmd.Connection = conn;
                    var rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (rd.Read())
                    {
                        // Terminals unknown to the pool are skipped, so their final state never
                        // appears in the report.
                        Terminal ter = TerminalPool.GetInstance().GetComputer(rd["uid"].ToString());
                        if (ter != null)
                        {
                            if (AppProfile.Token.SuperAdmin || AppProfile.Token.Orgs == null || AppProfile.Token.Orgs.Count <= 0 ||
                                AppProfile.Token.Orgs.Contains(ter.deptID))
                            {
                                // The final state is the type of the latest event: "1" online,
                                // "0" offline.
                                var last = rd["last"].ToString();
                                //查询在线终端
                                if (message.SelectTime == "1")
                                {
                                    //last为1就是最终状态为上线
                                    if (last.Equals("1"))
                                    {
                                        // state is the label of the selected state, so every row
                                        // in one result carries the same text.
                                        var stat = new Report
                                        {
                                            deptName = ter.deptName, 
                                            userName = ter.userName,
                                            ip = ter.ip,
                                            state = GetType(message.SelectTime)
                                        };
                                        ret.Add(stat);
                                    }
                                }
                                else if (message.SelectTime == "0") //查询离线终端
                                {
                                    // A uid counts as offline when its latest event has type 0.
                                    if (last.Equals("0"))
                                    {
                                        var stat = new Report
                                        {
                                            deptName = ter.deptName,
                                            userName = ter.userName,
                                            ip = ter.ip,
                                            state = GetType(message.SelectTime)
                                        };
                                        ret.Add(stat);
                                    }
                                }
                            }
                        }
                    }
                    rd.Close();
                }
                catch { }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps "0" to UserOnline001 and "1" to UserOnline002; any other string gives an empty
        /// string, and a null argument throws at Equals.
        /// </summary>
        private static string GetType(string type)
        {
            string ret = string.Empty;
            if (type.Equals("0"))
            {
                ret = TextResources.UserOnline001;
            }
            else if (type.Equals("1"))
            {
                ret = TextResources.UserOnline002;
            }
            return ret;
        }



    }
}
