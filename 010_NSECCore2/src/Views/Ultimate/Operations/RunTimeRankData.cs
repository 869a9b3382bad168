/*
 * Lists today's top machines by operating-system run time from tbl_stat_basic. The query takes the
 * ten highest os_run rows. Each row is then matched to a terminal in TerminalPool and filtered by
 * the current Token's organizations, so fewer than ten may come back. Each TimeStat gets run, chat
 * and web time from the row. Active time is reduced by chat and web time, and idle time is run
 * time minus the stored active time. Database errors are swallowed and the pooled connection is
 * always released.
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
using System.Linq;
using System.IO.Compression;
using System.Windows.Forms;
using NSEC.Core.Models.HistoryView;

namespace NSEC.Core2.Views.Ultimate.Operations
{
    public class RunTimeRankData
    {
        public static List<TimeStat> GetRunTimeRankData()
        {
            List<TimeStat> datas = new List<TimeStat>();
            // INTERVAL 0 DAY keeps only today's rows. ORDER BY with LIMIT 10 picks the top ten
            // before any terminal or organization filtering.
            string sql = " SELECT uid, os_run,im,web,user_active ,user_idle ";
            sql += "FROM tbl_stat_basic WHERE  DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date) ORDER BY os_run DESC LIMIT 10;";
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                cmd.CommandText = sql;
                cmd.Connection = conn;
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Terminal term = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (term != null)
                    {
                        // Same visibility rule as the rank views: super admin, no organization
                        // restriction (null or empty), or a department in the token's list.
                        if (Token.SuperAdmin || Token.Orgs == null ||
                            Token.Orgs.Count <= 0 || Token.Orgs.Contains(term.deptID))
                        {
                            TimeStat tem = new TimeStat()
                            {
                                Uid = term.uid,
                                Uname = term.userName,
                                Dept = term.deptName,
                                IP = term.ip,
                                RunTime = CommonUtil.GetDbZero(reader["os_run"]),
                                ImTime = CommonUtil.GetDbZero(reader["im"]),
                                WebTime = CommonUtil.GetDbZero(reader["web"]), 
                                ActiveTime = CommonUtil.GetDbZero(reader["user_active"]),
                            };
                            // Active time excluding chat and web, floored at zero. For example,
                            // active 100, chat 30 and web 20 give 50, while active 40 with the
                            // same chat and web gives 0. IdleTime reads user_active again rather
                            // than this reduced value, so run 500 with active 100 gives idle 400
                            // whatever the chat and web times are.
                            if (tem.ActiveTime > tem.ImTime + tem.WebTime)
                            {
                                tem.ActiveTime = tem.ActiveTime - tem.ImTime - tem.WebTime;
                            }
                            else
                            {
                                tem.ActiveTime = 0;
                            }
                            // Idle time is the running time left after all active time (as in
                            // WorkefficiencyData), so it holds no chat or web time.
                            tem.IdleTime = tem.RunTime - CommonUtil.GetDbZero(reader["user_active"]);

                            datas.Add(tem);
                        }
                    }
                }
                // Rows read before an exception are still returned. The finally block disposes the
                // command and hands the connection back to DBCPool on every path.
                reader.Close();
            }
            catch { }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return datas;
        }
    }
}
