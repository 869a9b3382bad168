/*
 * Moves alert rows between the tbl_alert MySQL table and the alert model lists. PushAlert inserts
 * a batch inside one transaction. GetAllAlertData reads every row. GetAlertItemData builds a short
 * summary from recent rows that GetAlertModelData pages in. Each method takes a connection from
 * the shared DBCPool and returns it with ReleaseConnection. Database errors in the query loops are
 * caught, so callers get false or a list that may be partial or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Util;
using Common.DB;

using NSEC.Common.Models.Common.Global;

using HyperWebServer.Model.Alert;


namespace HyperWebServer.Dal.Alert
{
    class AlertEventDal
    {
        /// <summary>
        /// 推送警告至终端
        /// </summary>
        /// <param name="alerts"></param>
        /// <returns></returns>
        public static bool PushAlert(List<AlertRecordModel> alerts)
        {
            // result adds up the ExecuteNonQuery row counts, so the method returns true when at
            // least one row was inserted; an empty list commits nothing and returns false.
            int result = 0;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            MySqlTransaction trans = null;
            try
            {
                string sql = "INSERT INTO tbl_alert (message_id, uid, time, type, level, state, title, message) VALUES (@message_id, @uid, @time, @type, @level, @state, @title, @message);";
                // One transaction covers the whole batch, but a failing row is only logged and
                // skipped inside the loop, so the commit still keeps the rows that succeeded.
                trans = conn.BeginTransaction();
                // A single command serves every alert; only its parameter values are rebuilt for
                // each row.
                using (MySqlCommand cmd = new MySqlCommand(sql, conn, trans))
                {
                    foreach (AlertRecordModel im in alerts)
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@message_id", im.message_id);
                            cmd.Parameters.AddWithValue("@uid", im.uid);
                            cmd.Parameters.AddWithValue("@time", im.time);
                            cmd.Parameters.AddWithValue("@type", im.type);
                            cmd.Parameters.AddWithValue("@level", im.level);
                            cmd.Parameters.AddWithValue("@state", im.state);
                            cmd.Parameters.AddWithValue("@title", im.title);
                            cmd.Parameters.AddWithValue("@message", im.message);

                            result += cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "1-AlertError!" + ex.Message);
                        }
                        finally
                        {
                            // Clearing in finally, even after a failed insert, lets the next row
                            // add the same parameter names from scratch instead of piling them on
                            // top of the previous row's.
                            cmd.Parameters.Clear();
                        }
                    }
                }

                trans.Commit();
            }
            catch
            {
                // Reached when beginning or committing the transaction throws, or when alerts is
                // null; trans stays null if BeginTransaction itself threw.
                if(trans != null)
                    trans.Rollback();
            }

            

            // Reached on both paths, because every exception in the block above is caught.
            DBCPool.GetInstance().ReleaseConnection(conn);

            return result > 0;
        }

        public static List<AlertRecordModel> GetAllAlertData()
        {
            // Starts empty and is returned even when the query fails, so callers get a list rather
            // than null.
            List<AlertRecordModel> result = new List<AlertRecordModel>();

            string sql = "SELECT * FROM tbl_alert;";

            MySqlConnection conn = DBCPool.GetInstance().GetConnection();

            try
            {
                using (MySqlCommand mc = new MySqlCommand(sql, conn))
                {
                    //获取搜索到的记录
                    using (MySqlDataReader reader = mc.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A row whose columns fail to convert is skipped silently and the
                            // remaining rows are still read; id is not copied into the model here.
                            try
                            {
                                result.Add(new AlertRecordModel()
                                {
                                    message_id = DBHelper.GetString(reader["message_id"]),
                                    time = DBHelper.GetString(reader["time"]),
                                    type = (AlarmType)DBHelper.GetInt(reader["type"]),
                                    level = (AlarmLevel)DBHelper.GetInt(reader["level"]),
                                    state = (AlarmState)DBHelper.GetInt(reader["state"]),
                                    title = DBHelper.GetString(reader["title"]),
                                    message = DBHelper.GetString(reader["message"]),
                                    uid = reader["uid"].ToString()
                                });
                            }
                            catch (Exception)
                            {
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch
            {
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return result;
        }

        public static AlertItem GetAlertItemData()
        {
            AlertItem result = new AlertItem();

            List<AlertRecordModel> lstAlertData = GetAlertModelData(0);

            // The rows come from GetAlertModelData(0): those whose time is later than today's
            // yyyyMMdd string. Network alerts are IMKeyword plus the two web leak kinds, and
            // Take(4) keeps the first four in the order GetAlertModelData added them.
            List<AlertInfo> lstNet = lstAlertData.Where(s => s.type == AlarmType.IMKeyword || s.type == AlarmType.Leaktrack_Web || s.type == AlarmType.HugeLeak_Web).Select(
                v => new AlertInfo()
                {
                    Uid  = v.uid,
                    Time = v.time,
                    Message = v.message,
                    Type = (int)v.type,
                }).Take(4).ToList();

            // Leaktrack_Web and HugeLeak_Web match here too, so one web leak alert can appear in
            // both NetWork and Doc.
            List<AlertInfo> lstDoc = lstAlertData.Where(s => s.type == AlarmType.LeakTrack || s.type == AlarmType.Leaktrack_USB || s.type == AlarmType.Leaktrack_Web || s.type == AlarmType.HugeLeak || s.type == AlarmType.HugeLeak_Web || s.type == AlarmType.HugeLeak_USB).Select(
                v => new AlertInfo()
                {
                    Uid = v.uid,
                    Time = v.time,
                    Message = v.message,
                    Type = (int)v.type,
                }).Take(4).ToList();

            // An empty selection is stored as null rather than as an empty list, so consumers must
            // test for null.
            result.NetWork = lstNet.Count > 0 ? lstNet : null;
            result.Doc = lstDoc.Count > 0 ? lstDoc : null;

            return result;
        }

        private static List<AlertRecordModel> GetAlertModelData(int day)
        {
            List<AlertRecordModel> result = new List<AlertRecordModel>();

            // The inner query takes the 3000 highest ids, and the outer WHERE keeps only rows
            // whose time is after @date, so a page can hold fewer than 3000 rows.
            string sql1 = "SELECT * FROM ( SELECT id,uid,time,type,`level`,`state`,message FROM tbl_alert ORDER BY id DESC LIMIT 3000)T WHERE time>@date;";
            // Same page shape, limited to ids below the smallest id collected so far, which walks
            // the table backwards.
            string sql2 = "SELECT * FROM ( SELECT id,uid,time,type,`level`,`state`,message FROM tbl_alert WHERE id < @id ORDER BY id DESC LIMIT 3000)T WHERE time>@date;";

            MySqlConnection conn = DBCPool.GetInstance().GetConnection();

            // One command object serves every pass; only its text and parameters change.
            MySqlCommand mc = new MySqlCommand();
            mc.Connection = conn;

            try
            {
                int rowNum = 0;
                int minId = 0;
                // Paging ends on the first pass that yields no row after the time filter. Example:
                // ids 1 to 7000, all recent, give 3000 rows (minId 4001), then 3000 (minId 1001),
                // then 1000 (minId 1), then 0, which stops the loop.
                do
                {
                    mc.CommandText = minId > 0 ? sql2 : sql1;
                    // Parameters is cleared and both parameters are added again on every pass.
                    mc.Parameters.Clear();
                    // sql1 ignores @id; on later passes it is the lower bound that the next page
                    // must stay below.
                    mc.Parameters.AddWithValue("@id", minId);
                    // day moves the cutoff back: 0 gives today's date as yyyyMMdd and 1 gives
                    // yesterday's.
                    mc.Parameters.AddWithValue("@date", DateTime.Now.AddDays(0 - day).ToString("yyyyMMdd"));

                    //获取搜索到的记录
                    using (MySqlDataReader reader = mc.ExecuteReader())
                    {
                        rowNum = 0;
                        while (reader.Read())
                        {
                            rowNum++;
                            try
                            {
                                result.Add(new AlertRecordModel()
                                {
                                    id = DBHelper.GetInt(reader["id"]),
                                    time = DBHelper.GetString(reader["time"]),
                                    type = (AlarmType)DBHelper.GetInt(reader["type"]),
                                    level = (AlarmLevel)DBHelper.GetInt(reader["level"]),
                                    state = (AlarmState)DBHelper.GetInt(reader["state"]),
                                    message = DBHelper.GetString(reader["message"]),
                                    uid = reader["uid"].ToString()
                                });
                            }
                            catch(Exception)
                            {
                            }
                        }
                        reader.Close();
                    }

                    if(rowNum > 0)
                    {
                        // minId is taken over every row collected so far, not just this pass.
                        minId = result.Min(s => s.id);
                    }
                }
                while (rowNum > 0);
            }
            catch
            {
            }

            // Reached whether paging stopped normally or through a caught exception.
            DBCPool.GetInstance().ReleaseConnection(conn);

            return result;
        }
    }
}
