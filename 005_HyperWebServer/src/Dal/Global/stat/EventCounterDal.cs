/*
 * Builds and reads hourly per-category event totals in the tbl_event_counter table of the
 * DB_ManagerCube database. On the write side, SaveStatEventCounter opens one transaction and
 * passes each non-empty record list of a terminal upload to GetEventCounter. GetEventCounter uses
 * EventCounterUnitDataHandler to bucket the events by uid, category and hour in a Hashtable.
 * SaveEventCounter then upserts each bucket through one shared command, adding its count to any
 * existing row. On the read side, the query methods borrow a pooled connection, return the rows as
 * EventCounterModel objects grouped by day or summed by key, and give the connection back
 * afterwards. Query failures are caught, so callers get whatever rows were read before the error.
 */
using HyperWebServer.Model.Global.stat;
using HyperWebServer.Model.Monitor.Record;
using HyperWebServer.Model.Monitor.ScreenVideos;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace HyperWebServer.Dal.Global.stat
{
    /// <summary>
    /// All members are static, and each database call borrows a connection from the DBCPool
    /// singleton and returns it itself, so the class keeps no state between calls.
    /// </summary>
    class EventCounterDal
    {
        /// <summary>
        /// Returns the local time exactly 24 hours before nowTime by going through Unix seconds:
        /// nowTime is converted to UTC, one day of seconds is subtracted, and the result is added
        /// to the epoch and converted back to local time.
        /// </summary>
        static DateTime GetYesterday(DateTime nowTime)
        {

            // Ticks are 100-nanosecond units, so subtracting the epoch's tick count and dividing
            // by 10,000,000 gives whole seconds since the Unix epoch; the integer division drops
            // any fraction of a second.
            long currentSecond = (nowTime.ToUniversalTime().Ticks - 621355968000000000) / 10000000;

            currentSecond -= 60 * 60 * 24;

            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // The epoch value has Kind Unspecified, which ToLocalTime treats as UTC, so the shift
            // into the machine's time zone happens here.
            start = start.AddSeconds(currentSecond).ToLocalTime();

            return start;
        }

        /// <summary>
        /// 获取当前时间的所有记录数
        /// </summary>
        /// <returns></returns>
        static public Dictionary<string, int> GetCurrentRecordMonitorsData(DateTime nowTime)
        {

            // The window runs from midnight of nowTime's day to the last half-hour boundary
            // reached: at 14:45 the end is 14:30:00, and at 14:10 it is 14:00:00.
            string start = string.Format("{0} 00:00:00", nowTime.ToString("yyyy-MM-dd"));
            string end = string.Format(@"{0} {1}:{2}:00", nowTime.ToString("yyyy-MM-dd"),
                nowTime.ToString("HH"), int.Parse(nowTime.ToString("mm")) >= 30 ? "30" : "00");

            // GetRecordMonitorsData uses BETWEEN, so rows dated exactly at either boundary are
            // included.
            List<EventCounterModel> lst = GetRecordMonitorsData(start, end);
            Dictionary<string, int> dict = new Dictionary<string, int>();

            //数据归总
            foreach (var rm in lst)
            {
                // Rows with the same key from different hours are folded together, so rows (Web,
                // 3) at 09:00 and (Web, 5) at 10:00 give Web = 8.
                if (dict.ContainsKey(rm.Key))
                {
                    dict[rm.Key] += rm.Value;
                }
                else
                {
                    dict[rm.Key] = rm.Value;
                }
            }

            return dict;
        }

        /// <summary>
        /// Returns a Hashtable keyed by day strings in yyyyMMdd form, whose values are
        /// List&lt;EventCounterModel&gt; holding every row of that day, for rows dated after the
        /// cutoff derived from day. With day = 0 the cutoff is today's own yyyyMMdd string.
        /// </summary>
        static public Hashtable GetLastDaysEventData(int day)
        {

            Hashtable dict = new Hashtable();

            const string sql = "select * from tbl_event_counter where `date` > @date";

            MySqlConnection con =
                DBCPool.GetInstance().GetConnection(DB_Type.DB_ManagerCube);
            try
            {
                using (MySqlCommand cmd =
                    new MySqlCommand(sql, con))
                {
                    // The cutoff is sent as a yyyyMMdd string with no time part, and MySQL
                    // compares it with the `date` column; a larger day reaches further back.
                    cmd.Parameters.AddWithValue(
                        "@date", DateTime.Now.AddDays(-day).ToString("yyyyMMdd"));

                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // Grouping uses only the calendar day of the row, so all hourly rows
                            // of one day end up in the same list.
                            DateTime t = Convert.ToDateTime(reader["Date"]);
                            string timestr = t.ToString("yyyyMMdd");

                            List<EventCounterModel> lst = new List<EventCounterModel>();
                            // A fresh list is used when the day is new or when the stored value is
                            // not a List<EventCounterModel>; in the second case the earlier value
                            // is replaced by the assignment below.
                            if (dict.Contains(timestr))
                            {
                                lst = dict[timestr] as List<EventCounterModel>;
                                if (lst == null)
                                {
                                    lst = new List<EventCounterModel>();
                                }
                            }

                            lst.Add(new EventCounterModel()
                            {
                                Date = DBHelper.GetTimeString(reader["Date"]),
                                Key = DBHelper.GetString(reader["key"]),
                                Value = DBHelper.GetInt(reader["value"])
                            });

                            // Writing back is needed for a new day; for a known day it stores the
                            // same list instance again.
                            dict[timestr] = lst;
                        }
                        reader.Close();
                    }
                }
            }
            catch { }

            // Reached also when the query failed, because the empty catch lets control continue
            // here; the table then holds only the rows read before the failure.
            DBCPool.GetInstance().ReleaseConnection(con);

            return dict;
        }

        /// <summary>
        /// 获取实时监控数据
        /// </summary>
        /// <returns></returns>
        static public List<EventCounterModel> GetRecordMonitorsData(string timeStart, string timeEnd)
        {
            // BETWEEN includes both ends. The bounds are strings in yyyy-MM-dd HH:mm:ss form, as
            // built by GetCurrentRecordMonitorsData.
            const string sql = "select * from tbl_event_counter where `date` between @timeStart and @timeEnd;";

            List<EventCounterModel> lst = new List<EventCounterModel>();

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
                            lst.Add(new EventCounterModel()
                            {
                                Date = DBHelper.GetTimeString(reader["Date"]),
                                Key = DBHelper.GetString(reader["key"]),
                                Value = DBHelper.GetInt(reader["value"])
                            });
                        }
                        reader.Close();
                    }
                }
            }
            catch { }

            // Reached after success and after a swallowed exception alike, so the pooled
            // connection is returned in both cases and the caller may get a partial list.
            DBCPool.GetInstance().ReleaseConnection(con);

            return lst;
        }

        /// <summary>
        /// 统计事件总量
        /// </summary>
        /// <param Name="record"></param>
        /// <returns></returns>
        public static bool SaveStatEventCounter(TerminalRecordModel record)
        {
            // Returns true only when every non-empty list was turned into counters and the
            // transaction committed; any exception that reaches the catch rolls everything back
            // and leaves false.
            bool ok = false;

            MySqlConnection mysqlCon = DBCPool.GetInstance().GetConnection(DB_Type.DB_ManagerCube);   //WebServer数据库连接对象
            MySqlTransaction sqlTransaction = null;

            MySqlCommand sqlCmd = new MySqlCommand();

            try
            {
                // The transaction is bound to the shared command, and SaveEventCounter reuses that
                // command for every category, so all upserts of one record commit or roll back
                // together.
                sqlTransaction = mysqlCon.BeginTransaction();
                sqlCmd.Connection = mysqlCon;
                sqlCmd.Transaction = sqlTransaction;

                var events = new Hashtable();

                // Empty lists are skipped, so categories without events issue no SQL. Each list is
                // dereferenced here, so a null list throws and rolls back the whole record.
                if (record.lstWebRecords.Count > 0)
                {
                    //动态遍历取出，key排重，value相同则数量相加
                    SaveEventCounter(GetEventCounter(record, "Web"), sqlCmd);
                }
                if (record.lstIMRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "IM"), sqlCmd);
                }
                if (record.lstMailRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "Mail"), sqlCmd);
                }
                if (record.lstFileRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "File"), sqlCmd);
                }
                if (record.lstPrintRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "Print"), sqlCmd);
                }
                if (record.lstCaptureRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "Capture"), sqlCmd);
                }
                if (record.lstPowerEvents.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "PowerEvent"), sqlCmd);
                }
                if (record.lstClipboardRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "Clipboard"), sqlCmd);
                }
                if (record.lstAppLogs.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "AppLog"), sqlCmd);
                }
                if (record.lstScreenVideos.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "ScreenVideo"), sqlCmd);
                }
                if (record.lstUnAuthedConnectionRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "UnAuthedConnection"), sqlCmd);
                }
                if (record.lstPOSTInfo.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "MonitorPosts"), sqlCmd);
                }
                if (record.lstIVEvents.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "IVEvent"), sqlCmd);
                }
                if (record.lstAssetsChanged.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "AssetsChanged"), sqlCmd);
                }
                if (record.lstKbdRecords.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "Keyboard"), sqlCmd);
                }
                if (record.lstefficiency.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "Efficiency"), sqlCmd);
                }
                if (record.lstWebOperate.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "WebOperate"), sqlCmd);
                }
                if (record.lstUSBLogs.Count > 0)
                {
                    SaveEventCounter(GetEventCounter(record, "USB"), sqlCmd);
                }

                // SaveEventCounter swallows per-row SQL errors, so they never get here; a rollback
                // comes from exceptions raised while building the counters, such as an unparsable
                // time text, or from the commit itself.
                sqlTransaction.Commit();

                ok = true;
            }
            catch (Exception)
            {
                // If BeginTransaction itself failed, sqlTransaction is still null and there is
                // nothing to roll back.
                if (sqlTransaction != null)
                {
                    sqlTransaction.Rollback();
                }
            }
            finally
            {
                if (sqlTransaction != null)
                {
                    sqlTransaction.Dispose();
                }

                // The pooled connection is returned on every path, after the transaction has been
                // disposed.
                DBCPool.GetInstance().ReleaseConnection(mysqlCon);
            }

            return ok;
        }

        /// <summary>
        /// 将相同日期的、keyt类型的数据归总。
        /// 规则：
        /// 调用者应该将同一天同keyType的数据列表通过该接口汇总起来再存储集中数据库。
        /// </summary>
        /// <param Name="record"></param>
        /// <param Name="keyType"></param>
        /// <returns></returns>
        static private Hashtable GetEventCounter(TerminalRecordModel record, string keyType)
        {
            // Each call starts a new table, so counts never mix between categories or between
            // calls; an unknown keyType matches no case and returns the table empty.
            var events = new Hashtable();

            switch (keyType)
            {
                // Web, Mail, File, Print and Capture carry DateTime values, which are formatted as
                // yyyyMMddHHmmss so the handler can parse them exactly; most of the other
                // categories pass their time text as it is.
                case "Web":
                    {
                        foreach (WebRecordModel webRecord in record.lstWebRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, webRecord.Time.ToString("yyyyMMddHHmmss"), keyType, webRecord.Uid);
                        }
                    }
                    break;

                case "IM":
                    {
                        foreach (IMRecordModel imRecord in record.lstIMRecords)
                        {
                            // IM does its own bucketing instead of calling the handler so that it
                            // can count only some records; the hour truncation and key layout
                            // match EventCounterUnitDataHandler.
                            var date = new DateTime(imRecord.Time.Year, imRecord.Time.Month, imRecord.Time.Day, imRecord.Time.Hour, 0, 0);
                            var key = imRecord.Uid + keyType + date.ToString("yyyyMMddHHmmss");

                            EventCounterModel ecm = new EventCounterModel();

                            // Only records with Recv equal to 0 count, and the others add 0. A
                            // bucket whose first record adds 0 is not stored, so with Recv values
                            // 1, 0, 0 in one hour the bucket is created by the third record, with
                            // value 1.
                            int value = imRecord.Recv == 0 ? 1 : 0;

                            // An existing bucket is the same object held in the table, so the
                            // increment updates it in place and the reassignment stores the same
                            // reference.
                            if (events.ContainsKey(key))
                            {
                                ecm = events[key] as EventCounterModel;
                                ecm.Value += value;
                                events[key] = ecm;
                            }
                            else
                            {
                                ecm.Date = date.ToString("yyyy-MM-dd HH:mm:ss");
                                ecm.Key = keyType;
                                ecm.Value = value;

                                //只会增不会减，所以value没增的不用存。
                                if (value > 0) events[key] = ecm;
                            }
                        }
                    }
                    break;

                case "Mail":
                    {
                        foreach (MailRecordModel mailRecord in record.lstMailRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, mailRecord.Date.ToString("yyyyMMddHHmmss"), keyType, mailRecord.Uid);
                        }
                    }
                    break;

                case "File":
                    {
                        foreach (FileRecordModel fileRecord in record.lstFileRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, fileRecord.Date.ToString("yyyyMMddHHmmss"), keyType, fileRecord.Uid);
                        }
                    }
                    break;

                case "Print":
                    {
                        foreach (PrintRecordModel printRecord in record.lstPrintRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, printRecord.Date.ToString("yyyyMMddHHmmss"), keyType, printRecord.Uid);
                        }
                    }
                    break;

                case "Capture":
                    {
                        foreach (CaptureRecordModel captureRecord in record.lstCaptureRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, captureRecord.Date.ToString("yyyyMMddHHmmss"), keyType, captureRecord.Uid);
                        }
                    }
                    break;

                case "PowerEvent":
                    {
                        foreach (PowerEventModel powerEvent in record.lstPowerEvents)
                        {
                            events = EventCounterUnitDataHandler(
                                events, powerEvent.Time, keyType, powerEvent.Uid);
                        }
                    }
                    break;

                case "Clipboard":
                    {
                        foreach (ClipboardRecordModel clipLog in record.lstClipboardRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, clipLog.Time, keyType, clipLog.Uid);
                        }
                    }
                    break;

                case "AppLog":
                    {
                        foreach (AppLogModel appLog in record.lstAppLogs)
                        {
                            events = EventCounterUnitDataHandler(
                                events, appLog.Date, keyType, appLog.Uid);
                        }
                    }
                    break;

                case "ScreenVideo":
                    {
                        foreach (RecordVideoModel screenVideo in record.lstScreenVideos)
                        {
                            events = EventCounterUnitDataHandler(
                                events, screenVideo.Time, keyType, screenVideo.Uid);
                        }
                    }
                    break;

                case "UnAuthedConnection":
                    {
                        foreach (UnAuthedConnectionModel unAuthedConnection
                            in record.lstUnAuthedConnectionRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, unAuthedConnection.Time, keyType, unAuthedConnection.Uid);
                        }
                    }
                    break;

                case "MonitorPosts":
                    {
                        foreach (POSTInfoModel POSTInfoModel
                            in record.lstPOSTInfo)
                        {
                            events = EventCounterUnitDataHandler(
                                events, POSTInfoModel.Time, keyType, POSTInfoModel.Uid);
                        }
                    }
                    break;
                case "IVEvent":
                    {
                        foreach (var item in record.lstIVEvents)
                        {
                            events = EventCounterUnitDataHandler(
                                events, item.Time, keyType, item.Uid);
                        }
                    }
                    break;
                case "AssetsChanged":
                    {
                        foreach (var item in record.lstAssetsChanged)
                        {
                            events = EventCounterUnitDataHandler(
                                events, item.Time, keyType, item.Uid);
                            // An asset change is counted once under AssetsChanged and, depending
                            // on Type, once more. Type 2 to 16 adds to HardwareChanged, 17 and
                            // above adds to SoftwareChanged, and Type 1 or lower adds nothing
                            // else. Type 5 thus adds 1 to AssetsChanged and 1 to HardwareChanged
                            // for that hour.
                            if (item.Type >= 2 && item.Type <= 16)
                            {
                                events = EventCounterUnitDataHandler(
                                    events, item.Time, "HardwareChanged", item.Uid);
                            }
                            else if (item.Type >= 17)
                            {
                                events = EventCounterUnitDataHandler(
                                    events, item.Time, "SoftwareChanged", item.Uid);
                            }
                        }
                    }
                    break;
                case "Keyboard":
                    {
                        foreach (var item in record.lstKbdRecords)
                        {
                            events = EventCounterUnitDataHandler(
                                events, item.Time, keyType, item.Uid);
                        }
                    }
                    break;
                case "Efficiency":
                    {
                        foreach (var item in record.lstefficiency)
                        {
                            // TimeStart is turned into text with ToString. The handler first tries
                            // yyyyMMddHHmmss and otherwise falls back to Convert.ToDateTime, so
                            // the text must be readable that way.
                            events = EventCounterUnitDataHandler(
                                events, item.TimeStart.ToString(), keyType, item.Uid);
                        }
                    }
                    break;
                case "WebOperate":
                    {
                        foreach (var item in record.lstWebOperate)
                        {
                            events = EventCounterUnitDataHandler(
                                events, item.StartTime, keyType, item.Uid);
                        }
                    }
                    break;

                case "USB":
                    {
                        foreach (var item in record.lstUSBLogs)
                        {
                            // Only USB logs of Type 10 are counted. Each adds 1 to USB and, for
                            // USBType 1, 2 or 3, 1 more to the matching subtype key; other USBType
                            // values add to USB alone.
                            if (item.Type == 10)//在线状态
                            {
                                // The time is formatted once and reused, so every key of this log
                                // lands in the same hour bucket.
                                var date = item.Time.ToString("yyyyMMddHHmmss");
                                events = EventCounterUnitDataHandler(events, date, keyType, item.Uid);
                                switch (item.USBType)
                                {
                                    case 3: //加密U盘
                                        events = EventCounterUnitDataHandler(events, date, "USBCrypt", item.Uid);
                                        break;
                                    case 2: //授权U盘
                                        events = EventCounterUnitDataHandler(events, date, "USBAuthorized", item.Uid);
                                        break;
                                    case 1: //普通U盘
                                        events = EventCounterUnitDataHandler(events, date, "USBNormal", item.Uid);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    break;
            }

            return events;
        }

        /// <summary>
        /// 如果eventCounter中已存在对应日志条目，数量+1，否则添加一条新日志条目。
        /// 时间调整到整点。
        /// </summary>
        /// <param Name="eventCounter"></param>
        /// <param Name="time"></param>
        /// <param Name="keyType"></param>
        /// <param Name="uid"></param>
        /// <returns></returns>
        static private Hashtable EventCounterUnitDataHandler(Hashtable eventCounter, string time, string keyType, string uid)
        {
            // Callers pass either "yyyyMMddHHmmss" (the DateTime records) or a date text that
            // Convert.ToDateTime reads. An unparsable time throws and aborts the whole
            // SaveStatEventCounter transaction.
            DateTime t;
            if (!DateTime.TryParseExact(time, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out t)) t = Convert.ToDateTime(time);
            // Minutes and seconds are dropped, so an event at 14:37:12 lands in the 14:00:00
            // bucket.
            var date = new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0);
            // The table key joins uid, category and hour, so each user gets a separate bucket,
            // while the stored model carries only category and hour. Two users in the same hour
            // therefore give two entries with equal date and key, which SaveEventCounter writes
            // one after the other.
            var key = uid + keyType + date.ToString("yyyyMMddHHmmss");
            EventCounterModel ecm = new EventCounterModel();
            //key存在
            if (eventCounter.ContainsKey(key))
            {
                // An existing bucket counts one more event. The same Hashtable instance is
                // returned, so the callers' reassignments keep working on one table.
                ecm = eventCounter[key] as EventCounterModel;
                ecm.Value++;
                eventCounter[key] = ecm;
            }
            else
            {
                // A new bucket stores the hour in yyyy-MM-dd HH:mm:ss form, the text later written
                // to the `date` column, and starts at 1 for the current event.
                ecm.Date = date.ToString("yyyy-MM-dd HH:mm:ss");
                ecm.Key = keyType;
                ecm.Value = 1;

                eventCounter[key] = ecm;
            }

            return eventCounter;
        }

        /// <summary>
        /// Upserts one (date, key, value) row through the caller's command and reports whether it
        /// ran. A value of zero or less is not written and gives false, and SQL errors are
        /// swallowed and also give false.
        /// </summary>
        static private bool ExecuteSql(string date, string key, int value, MySqlCommand command)
        {
            bool ok = false;
            if (value <= 0)
            {
                return ok;
            }

            const string sql =
               "INSERT IGNORE INTO `tbl_event_counter` (`date`, `key`, `value`) VALUES (@date, @key, @value) ON DUPLICATE KEY UPDATE value = value + @value";
            command.CommandText = sql;

            try
            {
                command.Parameters.AddWithValue("@date", date);
                command.Parameters.AddWithValue("@key", key);
                command.Parameters.AddWithValue("@value", value);

                command.ExecuteNonQuery();
                ok = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing in finally leaves the command with no parameters for its next use,
                // whether or not the statement ran.
                command.Parameters.Clear();
            }
            return ok;
        }

        /// <summary>
        /// Writes each EventCounterModel bucket in the table with its own upsert through the given
        /// command, which keeps whatever connection and transaction the caller set. Returns the sum
        /// of the row counts reported by ExecuteNonQuery; an entry whose statement fails is skipped
        /// and adds nothing.
        /// </summary>
        public static int SaveEventCounter(Hashtable record, MySqlCommand command)
        {
            // If a row with the same date and key already exists, the bucket's count is added to
            // it, so repeated uploads for one hour accumulate instead of overwriting.
            const string sql =
                "INSERT INTO `tbl_event_counter` (`date`, `key`, `value`) VALUES (@date, @key, @value) ON DUPLICATE KEY UPDATE value = value + @value";

            command.CommandText = sql;

            int iResult = 0;
            // Hashtable enumeration order is unspecified, so the buckets are written in no
            // particular order.
            foreach (DictionaryEntry entry in record)
            {
                EventCounterModel ecm = entry.Value as EventCounterModel;

                // Values that are not EventCounterModel are skipped without a statement.
                if (ecm != null)
                {
                    try
                    {
                        command.Parameters.AddWithValue("@date", ecm.Date);
                        command.Parameters.AddWithValue("@key", ecm.Key);
                        command.Parameters.AddWithValue("@value", ecm.Value);

                        iResult += command.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        // The parameters are cleared after each entry, so the next AddWithValue
                        // calls start from an empty collection.
                        command.Parameters.Clear();
                    }
                }
            }
            return iResult;
        }
    }
}
