/*
 * Reads hourly leak-tracking rows from tbl_event_leaktrack in the DB_ManagerCube database and
 * turns each one into an EventLeaktrackModel with five per-level counts plus two derived totals.
 * GetTodayData fixes the window to today up to the current hour and delegates to
 * GetEventLeaktracksData. GetEventLeaktracksData runs the query on a pooled connection and gives
 * the connection back afterwards.
 */
using HyperWebServer.Model.Global.stat;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;

namespace HyperWebServer.Dal.Global.stat
{
    class EventLeaktrackDal
    {
        /// <summary>
        /// 获取今日截止到整点前的所有数据
        /// </summary>
        /// <returns></returns>
        public static List<EventLeaktrackModel> GetTodayData()
        {
            DateTime nowTime = DateTime.Now;

            string start = string.Format("{0} 00:00:00", nowTime.ToString("yyyy-MM-dd"));
            // The end is the top of the current hour, so at 14:45 the window runs from midnight to
            // 14:00:00, and BETWEEN includes a row dated exactly 14:00:00.
            string end = string.Format(@"{0} {1}:00:00", nowTime.ToString("yyyy-MM-dd"),
                nowTime.ToString("HH"));

            return GetEventLeaktracksData(start, end);
        }



        /// <summary>
        /// 获取某时间段内的泄密跟踪数据
        /// </summary>
        /// <returns></returns>
        public static List<EventLeaktrackModel> GetEventLeaktracksData(string timeStart, string timeEnd)
        {
            const string sql = "select * from tbl_event_leaktrack where `date` between @timeStart and @timeEnd;";

            List<EventLeaktrackModel> lst = new List<EventLeaktrackModel>();

            MySqlConnection con =
                DBCPool.GetInstance().GetConnection(DB_Type.DB_ManagerCube);
            try
            {
                using (MySqlCommand cmd =
                    new MySqlCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@timeStart", timeStart);
                    cmd.Parameters.AddWithValue("@timeEnd", timeEnd);

                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                             var eventLeaktrackModel= new EventLeaktrackModel()
                            {
                                Date = DBHelper.GetTimeString(reader["Date"]).ToString(),
                                Key = DBHelper.GetString(reader["key"]),
                                LevelCount1 = DBHelper.GetInt(reader["1level_count"]),
                                LevelCount2 = DBHelper.GetInt(reader["2level_count"]),
                                LevelCount3 = DBHelper.GetInt(reader["3level_count"]),
                                LevelCount4 = DBHelper.GetInt(reader["4level_count"]),
                                LevelCount5 = DBHelper.GetInt(reader["5level_count"]),

                            };
                            // Levels 4 and 5 count as sensitive and levels 1 to 3 as
                            // non-sensitive, so level counts 2, 0, 1, 3 and 4 give totals of 7 and
                            // 3.
                            eventLeaktrackModel.SensitiveCount = eventLeaktrackModel.LevelCount4 + eventLeaktrackModel.LevelCount5;
                            eventLeaktrackModel.NonsensitiveCount = eventLeaktrackModel.LevelCount1 + eventLeaktrackModel.LevelCount2 + eventLeaktrackModel.LevelCount3;
                            lst.Add(eventLeaktrackModel);
                        }

                        reader.Close();
                    }
                }
            }
            catch { }

            // Errors are swallowed, so this line runs on every path, and the caller may get only
            // the rows read before a failure.
            DBCPool.GetInstance().ReleaseConnection(con);

            return lst;
        }
    }
}
