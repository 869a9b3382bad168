using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Services;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Text;

namespace NSEC.Core2.Views
{
    /// <summary>
    /// Loads hardware change alerts (types 2 to 16) for a period or for chosen users, filtered by
    /// department rights in the same way as the backup lists.
    /// </summary>
    public class HardWareAlarmData
    {
        /// <summary>
        /// flg: 0 is today, 1 is the last 3 days, 2 is the last 7 days including today, 3 is one
        /// month, and 4 is a custom range in _para. Any other value leaves a trailing AND, so the
        /// query fails and an empty list is returned.
        /// </summary>
        public static List<HardWareAlarmInfo> hardware(int flg, OperBackgroundPara _para)
        {
            List<HardWareAlarmInfo> datas = new List<HardWareAlarmInfo>();
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder builder = new StringBuilder();

            builder.Append(" SELECT * FROM tbl_om_assets_changed WHERE type BETWEEN 2 AND 16 AND ");
            switch (flg)
            {
                case 0:
                    builder.Append(" LEFT(DATE_FORMAT(time,'%Y%m%d'), 8) >= @date");
                    cmd.Parameters.AddWithValue("@date", DateTime.Today.ToString("yyyyMMdd"));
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
                    if (_para.Uids != null && _para.Uids.Count > 0)
                    {
                        builder.Append(" uid IN ( ");
                        for (int i = 0; i < _para.Uids.Count; i++)
                        {
                            // Builds one named parameter per uid, for example @UserID0,@UserID1 ),
                            // so user ids are never inlined into the SQL.
                            builder.Append(i == _para.Uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                            cmd.Parameters.AddWithValue("@UserID" + i, _para.Uids[i]);
                        }
                        builder.Append(" AND ");
                    }
                    // Both ends of the range are inclusive. Without uids the range applies to all
                    // terminals.
                    builder.Append(" time >= @start AND time <= @end");
                    cmd.Parameters.AddWithValue("@start", _para.Timestart);
                    cmd.Parameters.AddWithValue("@end", _para.Timeend);
                    break;
            }

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.SSC_DB);
            try
            {
                cmd.CommandText = builder.ToString();
                cmd.Connection = conn;

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Terminal terminal = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                        if (terminal == null)//未找到
                            continue;

                        if (!(!NSEC.Core.AppProfile.Token.SuperAdmin && NSEC.Core.AppProfile.Token.Orgs != null && NSEC.Core.AppProfile.Token.Orgs.Count > 0 && !NSEC.Core.AppProfile.Token.Orgs.Contains(terminal.deptID)))
                        {
                            HardWareAlarmInfo itemInfo = new HardWareAlarmInfo()
                                {
                                    id = reader["id"].ToString(),
                                    uid = reader["uid"].ToString(),
                                    gcevent = reader["event"].ToString(),
                                    username = terminal.userName,
                                    ip = terminal.ip,
                                    deptName = terminal.deptName,
                                    type = CommonUtil.GetNullDbValue(reader["type"]),
                                    before = CommonUtil.GetNullDbValue(reader["pre"], "-"),
                                    after = CommonUtil.GetNullDbValue(reader["current"], "-"),
                                    time = Convert.ToDateTime(reader["time"]),
                                };

                            datas.Add(itemInfo);
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return datas;
        }
    }
}
