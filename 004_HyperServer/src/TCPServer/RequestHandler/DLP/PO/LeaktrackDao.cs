/*
 * Saves a batch of LeakRecord objects to MySQL in two separate transactions. The first inserts one
 * tbl_leaktrack row per record. The second builds hourly aggregates in memory and upserts them.
 * Records whose file is null or empty are skipped by both steps. Each record feeds two aggregate
 * entries, both keyed by uid, a category key and the hour: one by channel type with p_ keys, one
 * by file type with t_ keys. Each entry counts records per rank level 1 to 5. The entries go to
 * tbl_event_leaktrack and tbl_report_leaktrack. The p_ entries are further summed per hour, across
 * all uids, into tbl_event_counter rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common.BLL;
using MySql.Data.MySqlClient;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    static class LeaktrackDao
    {
        /// <summary>
        /// The channel keys all contain "p_". GetEventCounter uses that substring to separate them
        /// from the file-type keys, none of which contain it.
        /// </summary>
        private const string p_web = "p_web";

        private const string p_im = "p_im";

        private const string p_netdisk = "p_netdisk";
        
        private const string p_mail = "p_mail";
        
        private const string p_udisk = "p_udisk";

        private const string p_other = "p_other";

        /// <summary>
        /// A null or empty list returns true without touching the database.
        /// </summary>
        public static bool SaveLeakTrack(List<LeakRecord> records)
        {
            if (records == null || records.Count == 0)
            {
                return true;
            }

            // save to tbl_leaktrack
            bool result = SaveLeaktrackRecord(records);

            // save to tbl_event_leaktrack, tbl_report_leaktrack and tbl_event_counter
            SaveLeaktrackEventCounter(records);

            // Only the outcome of the raw insert is returned. The aggregate step's bool is not
            // used, so a failed aggregate write still returns true here.
            return result;
        }

        /// <summary>
        /// save to tbl_leaktrack
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        static bool SaveLeaktrackRecord(List<LeakRecord> records)
        {
            // This becomes true once Commit is reached. A single row that fails to insert is
            // logged and skipped, and does not prevent the commit.
            bool blnResult = false;
            // The connection comes from a shared pool and must go back through ReleaseConnection.
            // The finally block does this on every path.
            MySqlConnection conn = global::Common.DB.DBCPool.GetInstance().GetConnection();
            MySqlTransaction transaction = null;
            try
            {
                transaction = conn.BeginTransaction();
                // One parameterized command serves every record. Parameters are added per record
                // and cleared after each execution.
                using (MySqlCommand commandInsert = new MySqlCommand("INSERT INTO tbl_leaktrack (additional, date, des, file, guid, process, rank, uid, size, type, sid, keyword, file_extension,file_type, usb_insert_id) VALUES (@additional, @date, @des, @file, @guid, @process, @rank, @uid, @size, @type, @sid, @keyword, @extension, @filetype, @usbinsertid)", conn, transaction))
                {
                    foreach (LeakRecord record in records)
                    {
                        //file filed null
                        if (string.IsNullOrEmpty(record.file))
                        {
                            continue;
                        }

                        // The additional column always gets an empty string. The date column gets
                        // the record's string date, not the DateTime Date used for aggregation.
                        commandInsert.Parameters.AddWithValue("@additional", "");
                        commandInsert.Parameters.AddWithValue("@date", record.date);
                        commandInsert.Parameters.AddWithValue("@des", record.des);
                        commandInsert.Parameters.AddWithValue("@file", record.file);
                        commandInsert.Parameters.AddWithValue("@guid", record.guid);
                        commandInsert.Parameters.AddWithValue("@process", record.process);
                        commandInsert.Parameters.AddWithValue("@rank", record.rank);
                        commandInsert.Parameters.AddWithValue("@uid", record.uid);
                        commandInsert.Parameters.AddWithValue("@size", record.size);
                        commandInsert.Parameters.AddWithValue("@type", record.type);
                        commandInsert.Parameters.AddWithValue("@sid", record.sid);
                        commandInsert.Parameters.AddWithValue("@keyword", record.keyword);
                        commandInsert.Parameters.AddWithValue("@extension", record.FileExtension);
                        commandInsert.Parameters.AddWithValue("@filetype", record.FileType);
                        commandInsert.Parameters.AddWithValue("@usbinsertid", record.UsbId);
                        // Per-row failures are caught here, so one bad record does not abort the
                        // transaction. Only the exception message is logged.
                        try
                        {
                            commandInsert.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "LeakRecordDal", "0-SaveLeakTrack " + e.Message);
                        }
                        finally
                        {
                            // AddWithValue appends, so without this Clear the next record would
                            // add a second set of parameters with the same names.
                            commandInsert.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                    blnResult = true;
                }
            }
            catch (Exception)
            {
                // Reached when BeginTransaction, command setup or Commit throws. The exception is
                // not logged and the method returns false.
                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return blnResult;
        }

        /// <summary>
        /// save to tbl_event_leaktrack, tbl_report_leaktrack and tbl_event_counter
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        static bool SaveLeaktrackEventCounter(List<LeakRecord> records)
        {
            bool result = false;
            // Maps each string key to a LeakEventModel. Channel and file-type entries share this
            // table, and their keys differ because the p_ and t_ keys differ.
            Hashtable event_ht = new Hashtable();
            foreach (LeakRecord record in records)
            {
                //file filed null
                if (string.IsNullOrEmpty(record.file))
                {
                    continue;
                }

                // Minutes and seconds are dropped. For example, a Date of 14:37:52 becomes
                // 14:00:00, so all records for one uid and key within that hour add into one
                // entry.
                DateTime datetime = new DateTime(record.Date.Year, record.Date.Month, record.Date.Day, record.Date.Hour, 0, 0);

                //by type
                string type_key = GetKeyByType(record.type);
                // For uid "u1" and type 4, the key is "u1p_mail" followed by the hour as
                // yyyyMMddHH0000.
                string leakKey = record.uid + type_key + datetime.ToString("yyyyMMddHHmmss");
                // GetDataByKey returns the existing entry, or a new one, with this record's rank
                // already counted. Storing it back is what adds new entries to the table.
                LeakEventModel typeEventModel = GetDataByKey(event_ht, leakKey, record.rank);
                typeEventModel.uid = record.uid;
                typeEventModel.key = type_key;
                typeEventModel.date = datetime;
                event_ht[leakKey] = typeEventModel;

                //by filetype
                string filetypekey = GetKeyByFileType(record.FileType);
                // This is the same grouping as above, keyed by file type, so each record is
                // counted once under a p_ key and once under a t_ key.
                string leakKey_filetype = record.uid + filetypekey + datetime.ToString("yyyyMMddHHmmss");
                LeakEventModel filetrackEventModel = GetDataByKey(event_ht, leakKey_filetype, record.rank);
                filetrackEventModel.uid = record.uid;
                filetrackEventModel.key = filetypekey;
                filetrackEventModel.date = datetime;
                event_ht[leakKey_filetype] = filetrackEventModel;
            }

            // This must run after the loop, because it totals the finished per-key counts.
            Hashtable counterHT = GetEventCounter(event_ht);

            //insert to database
            MySqlConnection conn = global::Common.DB.DBCPool.GetInstance().GetConnection();
            MySqlTransaction transaction = null;
            // One command object is shared. Each Save method sets its own CommandText and clears
            // its parameters, so the three run strictly one after another.
            MySqlCommand command = new MySqlCommand();
            try
            {
                transaction = conn.BeginTransaction();
                command.Connection = conn;
                command.Transaction = transaction;
                // Each of the three methods swallows per-row errors itself. Only connection,
                // transaction or commit failures reach the catch below.
                SaveEventLeaktrackCounter(event_ht, command);
                SaveReportLeaktrackCounter(event_ht, command);
                SaveEventCounter(counterHT, command);
                transaction.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                // Rolling back discards whatever the three methods wrote in this transaction.
                NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "LeakEventRecordDal", "0-SaveLeakTrackEvent " + ex.Message);
                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
            finally
            {
                command.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return result;
        }
            
        //tbl_event_leaktrack
        static int SaveEventLeaktrackCounter(Hashtable record, MySqlCommand command)
        {
            int affected_rows = 0;
            // Each hashtable entry, p_ or t_, becomes one statement. ON DUPLICATE KEY UPDATE adds
            // the five level counts to an existing row instead of failing. This table gets no uid,
            // unlike tbl_report_leaktrack.
            string SQLString = "INSERT INTO `tbl_event_leaktrack` (`date`, `key`, `1level_count`, `2level_count`, `3level_count`, `4level_count`, `5level_count`) " +
                     " VALUES (@date, @key, @1level, @2level, @3level, @4level, @5level) " +
                   " ON DUPLICATE KEY UPDATE 1level_count = 1level_count + @1level, 2level_count = 2level_count + @2level, 3level_count = 3level_count + @3level, " +
                   " 4level_count = 4level_count + @4level, 5level_count = 5level_count + @5level";
            command.CommandText = SQLString;
            foreach (System.Collections.DictionaryEntry line in record)
            {
                LeakEventModel eventRecord = line.Value as LeakEventModel;
                if (eventRecord != null)
                {
                    // Failures here are ignored without logging. The row is lost, but the loop and
                    // transaction continue.
                    try
                    {
                        command.Parameters.AddWithValue("@date", eventRecord.date);
                        command.Parameters.AddWithValue("@key", eventRecord.key);
                        command.Parameters.AddWithValue("@1level", eventRecord.level1);
                        command.Parameters.AddWithValue("@2level", eventRecord.level2);
                        command.Parameters.AddWithValue("@3level", eventRecord.level3);
                        command.Parameters.AddWithValue("@4level", eventRecord.level4);
                        command.Parameters.AddWithValue("@5level", eventRecord.level5);
                        // MySQL reports 1 for a fresh insert and 2 for an updated row, so this sum
                        // is not a row count. The caller ignores it.
                        affected_rows += command.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        command.Parameters.Clear();//清空参数
                    }
                }
            }
            return affected_rows;
        }

        //tbl_report_leaktrack
        static int SaveReportLeaktrackCounter(Hashtable record, MySqlCommand command)
        {
            int affected_rows = 0;
            // This is the same upsert with uid included, so counts here stay per terminal, per
            // hour and per key.
            string SQLString = "INSERT INTO `tbl_report_leaktrack` (`uid`, `date`, `key`, `1level_count`, `2level_count`, `3level_count`, `4level_count`, `5level_count`) " +
                     " VALUES (@uid, @date, @key, @1level, @2level, @3level, @4level, @5level) " +
                   " ON DUPLICATE KEY UPDATE 1level_count = 1level_count + @1level, 2level_count = 2level_count + @2level, 3level_count = 3level_count + @3level, " +
                   " 4level_count = 4level_count + @4level, 5level_count = 5level_count + @5level";
            command.CommandText = SQLString;
            foreach (System.Collections.DictionaryEntry line in record)
            {
                LeakEventModel eventRecord = line.Value as LeakEventModel;
                if (eventRecord != null)
                {
                    try
                    {
                        command.Parameters.AddWithValue("@uid", eventRecord.uid);
                        command.Parameters.AddWithValue("@date", eventRecord.date);
                        command.Parameters.AddWithValue("@key", eventRecord.key);
                        command.Parameters.AddWithValue("@1level", eventRecord.level1);
                        command.Parameters.AddWithValue("@2level", eventRecord.level2);
                        command.Parameters.AddWithValue("@3level", eventRecord.level3);
                        command.Parameters.AddWithValue("@4level", eventRecord.level4);
                        command.Parameters.AddWithValue("@5level", eventRecord.level5);
                        affected_rows += command.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        command.Parameters.Clear();//清空参数
                    }
                }
            }
            return affected_rows;
        }
        
        //tbl_event_counter
        static int SaveEventCounter(Hashtable record, MySqlCommand command)
        {
            int affected_rows = 0;
            // The value is accumulated with ON DUPLICATE KEY UPDATE, so repeated batches for the
            // same hour and key add up.
            string SQLString = "INSERT INTO `tbl_event_counter` (`date`, `key`, `value`)" +
                     " VALUES (@date, @key, @value)" +
                   " ON DUPLICATE KEY UPDATE value = value + @value";
            command.CommandText = SQLString;
            foreach (System.Collections.DictionaryEntry line in record)
            {
                EventCounterModel eventRecord = line.Value as EventCounterModel;
                if (eventRecord != null)
                {
                    try
                    {
                        // Date here is already a string in yyyy-MM-dd HH:mm:ss form, produced by
                        // GetEventCounter.
                        command.Parameters.AddWithValue("@date", eventRecord.Date);
                        command.Parameters.AddWithValue("@key", eventRecord.Key);
                        command.Parameters.AddWithValue("@value", eventRecord.Value);
                        affected_rows += command.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        command.Parameters.Clear();//清空参数
                    }
                }
            }
            return affected_rows;
        }

        /// <summary>
        /// Parse type to Key.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        static string GetKeyByType(int type)
        {
            // Types 1 to 5 map to web, im, netdisk, mail and udisk. Any other value, including 0
            // or a negative number, maps to p_other.
            string result;
            switch (type)
            {
                case 1:
                    result = p_web;
                    break;

                case 2:
                    result = p_im;
                    break;

                case 3:
                    result = p_netdisk;
                    break;
                case 4:
                    result = p_mail;
                    break;
                case 5:
                    result = p_udisk;
                    break;

                default:
                    result = p_other;
                    break;
            }
            return result;
        }

        /// <summary>
        /// get key from filetype
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        static string GetKeyByFileType(int type)
        {
            // FileType 1 to 5 map to the five named keys. Any other value falls to t_other.
            string result;
            switch (type)
            {
                case 1:
                    result = "t_document"; break;
                case 2:
                    result = "t_picture"; break;
                case 3:
                    result = "t_drawing"; break;
                case 4:
                    result = "t_media"; break;
                case 5:
                    result = "t_code"; break;
                default:
                    result = "t_other"; break;
            }
            return result;
        }

        /// <summary>
        /// 根据泄密等级统计
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        static LeakEventModel GetLeakRank(int rank)
        {
            // Rank 1 to 5 sets exactly one level to 1. Any other rank leaves all five at 0, so
            // such a record still creates or touches an entry but adds no count.
            LeakEventModel result = new LeakEventModel();
            switch (rank)
            {
                case 1: result.level1 += 1; break;
                case 2: result.level2 += 1; break;
                case 3: result.level3 += 1; break;
                case 4: result.level4 += 1; break;
                case 5: result.level5 += 1; break;
            }
            return result;
        }

        /// <summary>
        /// 根据key获取缓存中数据
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        static LeakEventModel GetDataByKey(Hashtable ht, string key, int ranktype)
        {
            // If the key is present and holds a LeakEventModel, that same object is updated in
            // place. Otherwise a new model starts from zero. For example, two rank-3 records with
            // one key leave level3 at 2.
            LeakEventModel leakeventModel = new LeakEventModel();
            if (ht.Contains(key))
            {
                leakeventModel = ht[key] as LeakEventModel;
                if (leakeventModel == null)
                {
                    leakeventModel = new LeakEventModel();
                }
            }
            //通过rank处理
            LeakEventModel rankleakModel = GetLeakRank(ranktype);
            leakeventModel.level1 += rankleakModel.level1;
            leakeventModel.level2 += rankleakModel.level2;
            leakeventModel.level3 += rankleakModel.level3;
            leakeventModel.level4 += rankleakModel.level4;
            leakeventModel.level5 += rankleakModel.level5;
            return leakeventModel;
        }

        /// <summary>
        /// 将tbl_event_leaktrack，转换为tbl_event_counter数据结构
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        static Hashtable GetEventCounter(Hashtable record)
        {
            Hashtable ht = new Hashtable();
            foreach (System.Collections.DictionaryEntry line in record)
            {
                //取出line
                LeakEventModel el = line.Value as LeakEventModel;
                // Only channel entries are rolled up. Skipping the t_ entries means each record
                // adds to the hourly totals once, not twice.
                if (el != null && el.key.Contains("p_"))
                {
                    string counterKey = "LeakTrack";
                    string counterTypeKey = string.Empty;
                    // Web, im, netdisk and mail all merge into one LeakInternet bucket.
                    switch (el.key)
                    {
                        case p_web:
                        case p_im:
                        case p_netdisk:
                        case p_mail:
                            counterTypeKey = "LeakInternet";
                            break;
                        case p_udisk:
                            counterTypeKey = "LeakUSB";
                            break;
                        case p_other:
                            counterTypeKey = "LeakOther"; 
                            break;
                    }
                    // This stays empty only for a key containing "p_" that is none of the six
                    // constants, which GetKeyByType never returns.
                    if (!string.IsNullOrEmpty(counterTypeKey))
                    {
                        // The counter key is the bucket name plus the hour string, with no uid, so
                        // all terminals' entries for the same hour are summed together.
                        string datetime = el.date.ToString("yyyy-MM-dd HH:mm:ss");
                        string type_key = counterTypeKey + datetime;
                        EventCounterModel counterModel = new EventCounterModel();
                        if (ht.Contains(type_key))
                        {
                            counterModel = ht[type_key] as EventCounterModel;
                            if (counterModel == null)
                            {
                                counterModel = new EventCounterModel();
                            }
                        }
                        counterModel.Key = counterTypeKey;
                        counterModel.Date = datetime;
                        // An entry with level1 = 2 and level3 = 1 adds 3. Ranks outside 1 to 5
                        // were never counted, so they add nothing.
                        counterModel.Value += (el.level1 + el.level2 + el.level3 + el.level4 + el.level5);
                        ht[type_key] = counterModel;

                        // LeakTrack is the grand total per hour. For example, LeakInternet 3 plus
                        // LeakUSB 2 in one hour gives LeakTrack 5.
                        string total_key = counterKey + datetime;
                        counterModel = new EventCounterModel();
                        if (ht.Contains(total_key))
                        {
                            counterModel = ht[total_key] as EventCounterModel;
                            if (counterModel == null)
                            {
                                counterModel = new EventCounterModel();
                            }
                        }
                        counterModel.Key = counterKey;
                        counterModel.Date = datetime;
                        counterModel.Value += (el.level1 + el.level2 + el.level3 + el.level4 + el.level5);
                        ht[total_key] = counterModel;
                    }
                }
            }
            return ht;
        }
    }
}
