/*
 * Builds a filtered query over tbl_record_identityverify for a preset or custom time window, runs
 * it on a pooled connection, and turns each row into an AccountLogData. Department, uid and user
 * name come from the in-memory terminal pool. Rows whose uid is unknown to the pool, or that the
 * current token may not see, are dropped. Any database error is swallowed, and the method returns
 * whatever was collected, usually an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Operations
{
    public class AccountLog
    {
        public static List<AccountLogData> AccountLogResult(List<string> uids, int date, string start, string end)
        {
            List<AccountLogData> resultList = new List<AccountLogData>();
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT * FROM tbl_record_identityverify WHERE ");
            // date picks the window: 0 is today, 1 is today plus the two previous days (three
            // days), 2 is seven days counting today, 3 is one month back from today, and 4 uses
            // the caller's start and end. The uids filter is only applied in case 4.
            switch (date)
            {
                //当天 
                case 0:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(time)");
                    break;
                //最近3天 
                case 1:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                    break;
                //最近7天
                case 2:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");
                    break;
                //最近30天
                case 3:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");
                    break;
                //自定义时间
                case 4:
                    if (uids != null && uids.Count > 0)
                    {
                        sql.Append(" uid IN (");
                        for (int i = 0; i < uids.Count; i++)
                        {
                            // The last placeholder closes the list, so uids ["a","b"] give " uid
                            // IN (@UserID0,@UserID1 ) AND time >= @start AND time <= @end".
                            sql.Append((i == uids.Count - 1) ? String.Format("@UserID{0} )", i) : String.Format("@UserID{0},", i));
                            cmd.Parameters.AddWithValue(String.Format("@UserID{0}", i), uids[i]);
                        }
                        sql.Append(" AND");
                    }

                    sql.Append(" time >= @start AND time <= @end");
                    cmd.Parameters.AddWithValue("@start", start);
                    cmd.Parameters.AddWithValue("@end", end);
                    break;
            }

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                cmd.Connection = conn;
                cmd.CommandText = sql.ToString();
                // With CloseConnection, disposing the reader closes the connection; the finally
                // block still hands it back to the pool.
                using (MySqlDataReader accountLog = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (accountLog.Read())
                    {
                        var terminal = Services.TerminalPool.GetInstance().GetComputer(accountLog["uid"].ToString());
                        if (terminal != null)
                        {
                            // A row is kept when the user is a super admin, when the token's
                            // Management value is not "1", or when the terminal's department is
                            // among the token's orgs.
                            if (AppProfile.Token.SuperAdmin || !AppProfile.Token.Management.Equals("1") || AppProfile.Token.Orgs.Contains(terminal.deptID))//管理员过滤普通用户主机记录
                            {
                                AccountLogData data = new AccountLogData(accountLog);
                                data.Dept = terminal.deptName;
                                data.Uid = terminal.uid;
                                data.Uname = terminal.userName;
                                resultList.Add(data);
                            }
                        }
                    }

                    accountLog.Close();
                }
            }
            catch
            {
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return resultList;
        }
    }
}
