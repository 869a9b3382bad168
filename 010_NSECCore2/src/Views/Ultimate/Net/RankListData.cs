/*
 * Builds per-user rankings of event counts. GetData turns a LoadLayoutPara into one grouped query
 * over tbl_event_rank: the button tag picks which counters are summed, and the date choice picks
 * the rows. It maps each uid to a terminal from TerminalPool and keeps users visible to the
 * current Token with a positive count. It then scores each kept user's Percent against twice the
 * average count. GetModuleRank skips the database and reads one named list from an already-filled
 * RankCounterItem via reflection. Both drop uids with no known terminal. GetData takes its
 * connection from DBCPool and always returns it in finally.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Common.Models.Common.Global;
using NSEC.Common.Models.Reportform;
using NSEC.Core;
using static NSEC.Core.AppProfile;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.EventInfo;
using NSEC.Core.Models.Reportform;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using NSEC.Core.Models.HistoryView;

namespace NSEC.Core2.Views.Ultimate.Net
{
    /// <summary>
    /// Carries the ranking request: the tag of the pressed button and the date selection. The
    /// parameterless constructor keeps a new CNaviDate, so Date is not null unless a caller passes
    /// null.
    /// </summary>
    public class LoadLayoutPara
    {
        public string ButtonTagID { get; set; }

        public CNaviDate Date = new CNaviDate();

        public LoadLayoutPara(string buttonTagID,CNaviDate date)
        {
            this.ButtonTagID = buttonTagID;
            this.Date = date;
        }

        public LoadLayoutPara()
        {
        }
    }
    public class RankListData
    {
        /// <summary>
        /// An empty tag returns an empty list before any connection is taken from the pool.
        /// </summary>
        public static List<RankUsersInfo> GetData(LoadLayoutPara para)
        {
            List<RankUsersInfo> users = new List<RankUsersInfo>();
            if (string.IsNullOrEmpty(para.ButtonTagID))
            {
                return users;
            }
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection();
            MySqlCommand cmd = new MySqlCommand();
            int total = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT uid,");
            // Each known tag adds one SUM expression and the start of the WHERE clause. An
            // unrecognised tag adds nothing, so the statement fails when executed and the empty
            // catch leaves the list empty.
            switch (para.ButtonTagID)
            {
                case "730A874C-D692-4B1A-91CC-218F55876287":
                    sql.Append(" SUM(web_count + im_count + mail_count + leakweb_count) as count FROM tbl_event_rank WHERE ");
                    break;
                case "585D5078-DE1A-BBAA-7F56-954A3A8BE54A":
                    sql.Append(" SUM(web_count) as count FROM tbl_event_rank  WHERE ");
                    break;
                case "BEBCF08A-E6D8-EA49-8C66-055A24407DBE":
                    sql.Append(" SUM(im_count) as count  FROM tbl_event_rank WHERE  ");
                    break;
                case "6119DC87-629A-4FD7-FCF4-E216523E9A88":
                    sql.Append(" SUM(mail_count) as count  FROM tbl_event_rank WHERE  ");
                    break;
                case "7AD19AC5-280E-4D63-8B13-6B19928D015F":
                    sql.Append(" SUM(leakweb_count) as count FROM tbl_event_rank WHERE  ");
                    break;
                case "BEA4B28C-B274-4BCB-83C2-4013C41E99EE":
                    sql.Append(" SUM(leak_count + fileoper_count + screenshot_count + print_count) as count FROM tbl_event_rank WHERE ");
                    break;
                case "0195F5A7-AD17-8295-4519-41E2B7E58A84":
                    sql.Append(" SUM(leak_count) as count FROM tbl_event_rank WHERE  ");
                    break;
                case "02344537-7B73-0640-40AC-36EAC6B1B6C1":
                    sql.Append(" SUM(fileoper_count) as count FROM tbl_event_rank WHERE  ");
                    break;
                case "4C094E71-2504-3862-DCD4-CF6C10DE7754":
                    sql.Append(" SUM(screenshot_count) as count FROM tbl_event_rank WHERE  ");
                    break;
                case "0FA0D079-87C4-4CC8-8120-78FA695EE6F5":
                    sql.Append(" SUM(print_count) as count FROM tbl_event_rank WHERE  ");
                    break;

            }
            // Today (INTERVAL 0 DAY) keeps only today's rows, ThreeDays (2) covers today plus two
            // earlier days, and AWeek (6) covers seven days. AMonth keeps rows from the same
            // calendar day last month onward. CustomSelect passes its bounds as parameters and
            // compares date directly.
            switch (para.Date.Date)
            {
                case SelectItemType.Today:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;

                case SelectItemType.ThreeDays:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;

                case SelectItemType.AWeek:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)"); 
                    break;

                case SelectItemType.AMonth:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)"); 
                    break;

                case SelectItemType.CustomSelect:
                    sql.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", para.Date.MinDate);
                    cmd.Parameters.AddWithValue("@end", para.Date.MaxDate);
                    break;
            }
            // Grouping sums each user's counters across all matching days, giving one row per uid.
            sql.Append(" GROUP BY uid");
            // Any database error is swallowed. Users read before the failure are kept and still
            // get percentages below.
            try
            {
                cmd.CommandText = sql.ToString();
                cmd.Connection = conn;
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Terminal term = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (term != null)
                    {
                        // A user is shown when the token is super admin or has no organization
                        // restriction (null or empty), or when the terminal's department is in the
                        // token's list.
                        if (Token.SuperAdmin || Token.Orgs == null ||
                            Token.Orgs.Count <= 0 || Token.Orgs.Contains(term.deptID))
                        {
                            RankUsersInfo user = new RankUsersInfo();
                            user.uid = term.uid;
                            user.Name = term.userName;
                            user.Dept = term.deptName;
                            user.Ip = term.ip;
                            user.count = CommonUtil.GetDbZero(reader["count"]);
                            // Only positive counts are kept, so every kept user adds at least 1 to
                            // total.
                            if (user.count > 0)
                            {
                                total += user.count;
                                users.Add(user);
                            }
                        }
                    }
                }
                reader.Close();
            }
            catch { }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            // totalLength is twice the integer mean of the kept counts. Because each count is at
            // least 1, it is never below 2, so the division cannot be by zero. Example: counts 10,
            // 20 and 30 give total 60 and 60/3*2 = 40, so the percents are 25, 50 and 75. Counts
            // 1, 1 and 10 give 8, so the third user scores 125.
            if (users.Count > 0)
            {
                int totalLength = total / users.Count(x => x.count != 0) * 2;
                for (int i = 0; i < users.Count; i++)
                {
                    // A single user has no peers to compare with and is set to 100 directly.
                    if (i == users.Count - 1 && i == 0)
                    {
                        users[i].Percent = 100;
                        break;
                    }
                    users[i].Percent = Math.Round((users[i].count * 1.0 / totalLength * 1.0), 2) * 100;
                }
            }
            return users;
        }

        /// <summary>
        /// Finds the RankCounterItem property whose name equals key exactly (case-sensitive), casts
        /// its value to a list of per-user counters, and stops at the first match. A null _info, or
        /// a property that is not that list type, throws inside the try and yields an empty result.
        /// Unlike GetData, there is no Token filter, zero counts are kept, and Percent stays 0.
        /// </summary>
        public static List<RankUsersInfo> GetModuleRank(string key, RankCounterItem _info)
        {
            List<RankUsersInfo> datas = new List<RankUsersInfo>();

            foreach (var item in typeof(RankCounterItem).GetProperties())
            {
                if (item.Name.Equals(key))
                {
                    try
                    {
                        List<RankUserCounterItem> usersRank = (List<RankUserCounterItem>)item.GetValue(_info, null);
                        if (usersRank != null)
                        {
                            foreach (RankUserCounterItem itemTmp in usersRank)
                            {
                                RankUsersInfo r2Item = new RankUsersInfo();
                                Terminal temTerm = TerminalPool.GetInstance().GetComputer(itemTmp.uid);
                                if (temTerm != null)
                                {
                                    r2Item.Ip = temTerm.ip;
                                    r2Item.Name = temTerm.userName;
                                    r2Item.Dept = temTerm.deptName;
                                    r2Item.count = itemTmp.count;
                                    r2Item.uid = itemTmp.uid;
                                    datas.Add(r2Item);
                                }
                            }
                        }
                    }
                    catch
                    {
 
                    }
                    break;
                }
            }
            return datas;
        }
    }

    /// <summary>
    /// Ranking row: the inherited uid and count, plus the terminal's department, IP and user name
    /// and a computed Percent. The constructor starts count and Percent at 0.
    /// </summary>
    public class RankUsersInfo : RankUserCounterItem
    {
        public RankUsersInfo()
        {
            this.count = 0;
            this.Percent = 0;
        }

        public string Dept { get; set; }

        public string Ip { get; set; }

        public string Name { get; set; }

        public double Percent { get; set; }
    }
}
