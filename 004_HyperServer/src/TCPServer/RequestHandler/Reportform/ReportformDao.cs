/*
 * Writes statistics to MySQL: each method takes a pooled connection from DBCPool, runs one
 * parameterised upsert per item and returns the connection at the end. IM counts and traffic add
 * to the day's stored row, while basic stats keep the larger of the stored and reported times.
 * Failures are caught per item: IM count errors are dropped silently, traffic and basic-stat
 * errors are logged, and none reaches the caller.
 */
using Common.DB;
using HyperServer.Service.Net;
using HyperServer.Service.Others;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.Reportform
{
    internal static class ReportformDao
    {
        public static void UpdateIMCount(string uid, List<PO.IMCount> lstImCounts)
        {
            // Takes the CLOUD_MGR connection, unlike the other two methods, which use the pool's
            // default.
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CLOUD_MGR);
            // A row that already exists for the same uid and date has its count increased rather
            // than replaced, so repeated calls accumulate.
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_stat_imcount (uid, date, count) VALUES(@uid, @date, count+@count) ON DUPLICATE KEY UPDATE count = count+@count", conn))
            {
                foreach (PO.IMCount p in lstImCounts)
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.Parameters.AddWithValue("@date", p.date);
                        cmd.Parameters.AddWithValue("@count", p.count);
                        cmd.ExecuteNonQuery();
                    }
                    catch { continue; }
                    finally { cmd.Parameters.Clear(); }
                }
                cmd.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
        }

        /// <summary>
        /// The terminal's row of the day in tbl_stat_basic. A day's times only grow, and a heartbeat
        /// carries only some of them, so a report lowers none of the stored ones.
        /// </summary>
        public static void UpdateBasicStat(string uid, string date, BasicStat stat)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            // GREATEST works per column: with a stored os_run of 300, a report of 250 keeps 300
            // and a report of 400 stores 400.
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_stat_basic (uid, date, os_run, os_idle, im, web, user_active, user_idle) " +
                "VALUES (@uid, @date, @os_run, @os_idle, @im, @web, @user_active, @user_idle) ON DUPLICATE KEY UPDATE " +
                "os_run = GREATEST(os_run, VALUES(os_run)), os_idle = GREATEST(os_idle, VALUES(os_idle)), im = GREATEST(im, VALUES(im)), " +
                "web = GREATEST(web, VALUES(web)), user_active = GREATEST(user_active, VALUES(user_active)), user_idle = GREATEST(user_idle, VALUES(user_idle))", conn))
            {
                try
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.Parameters.AddWithValue("@date", date);
                    cmd.Parameters.AddWithValue("@os_run", stat.running);
                    cmd.Parameters.AddWithValue("@os_idle", stat.terminalIdle);
                    cmd.Parameters.AddWithValue("@im", stat.im);
                    cmd.Parameters.AddWithValue("@web", stat.web);
                    cmd.Parameters.AddWithValue("@user_active", stat.useactive);
                    cmd.Parameters.AddWithValue("@user_idle", stat.activeSessionIdle);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "ReportformDao!UpdateBasicStat " + ex.Message);
                }
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
        }

        /// <summary>
        /// Adds each terminal's traffic to its row of the day in tbl_stat_traffic; success tells
        /// which were stored.
        /// </summary>
        public static void UpdateTraffic(string date, List<TrafficData> lstTraffic)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            // up and down add to the stored values: a stored up of 100 plus a reported 40 gives
            // 140, so sending the same data twice counts it twice.
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_stat_traffic (uid, date, up, down) VALUES (@uid, @date, @up, @down) " +
                "ON DUPLICATE KEY UPDATE up = up + VALUES(up), down = down + VALUES(down)", conn))
            {
                foreach (TrafficData p in lstTraffic)
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@uid", p.uid);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@up", p.up);
                        cmd.Parameters.AddWithValue("@down", p.down);
                        cmd.ExecuteNonQuery();
                        // Set only after the insert returns, so an item whose statement threw
                        // keeps whatever success value it had before.
                        p.success = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LOG_LEVEL.ERROR, "ReportformDao!UpdateTraffic " + ex.Message);
                    }
                    finally { cmd.Parameters.Clear(); }
                }
            }
            // Reached after the using block ends, since exceptions inside the loop are caught.
            DBCPool.GetInstance().ReleaseConnection(conn);
        }
    }
}
