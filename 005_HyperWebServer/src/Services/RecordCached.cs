/*
 * Keeps a local SQLite cache of RawRecord rows, plus a second database for records that were read
 * but not confirmed as handled. One lazily created instance opens three connections when it is
 * built: a writer and a reader on the cache file, and a writer on the failed-records file. Callers
 * insert batches, read the oldest rows of one type, and then hand back the ids that succeeded.
 * DeleteRecordsByIds then removes every row that was read from the cache and copies the
 * unconfirmed ones into the failed database. Errors are logged and swallowed, so the methods
 * return partial or empty results instead of throwing.
 */
using System;
using System.Collections.Generic;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteTransaction = Mono.Data.Sqlite.SqliteTransaction;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;
using System.IO;
using System.Linq;
using NSEC.Common;
using Common;
using Common.DB;
using NSEC.Util;
using HyperWebServer.Dal.Monitor;

namespace HyperWebServer.Services
{
    internal class RecordCached
    {
        private readonly string record_cached_db;
        private readonly string failed_records_db;
        /// <summary>
        /// conWrite and conRead point at the same file, but every use of either one happens under
        /// lockDB, so a read never runs during a write.
        /// </summary>
        private SQLiteConnection conWrite;
        private SQLiteConnection conRead;
        /// <summary>
        /// Guarded by its own lock, _failedLockDB, rather than lockDB.
        /// </summary>
        private SQLiteConnection _failedConWrite;
        private static RecordCached instance = null;
        private static readonly object locker = new object();

        public static RecordCached GetInstance()
        {
            // The constructor copies files and opens connections, so creation happens at most once
            // even when the first calls come from several threads at the same time.
            lock (locker)
            {
                if(instance == null) 
                {
                    instance = new RecordCached();
                }
            }

            // Read outside the lock, because the reference never changes after it is first
            // assigned.
            return instance;
        }

        private readonly object _failedLockDB = new object();
        private readonly object lockDB = new object();
        private RecordCached()
        {
            // Both databases are copied from the same template, so failed_records.db has the same
            // record table layout as the cache.
            string template = Path.Combine(ServerProfile.TSData, @"static\data\raw_record\record_cached_template.db");
            record_cached_db = Path.Combine(ServerProfile.TSData, @"static\data\raw_record\record_cached.db");
            // The file is copied only when it is absent, so rows cached before a restart are kept.
            if (!File.Exists(record_cached_db))
            {
                File.Copy(template, record_cached_db);
            }
            failed_records_db = Path.Combine(ServerProfile.TSData, @"static\data\raw_record\failed_records.db");
            if (!File.Exists(failed_records_db))
            {
                File.Copy(template, failed_records_db);
            }


            // The native SQLite library takes the path as given, so '\' becomes the platform's separator.
            string connectionString = string.Format("Data Source ={0}",record_cached_db.Replace('\\', Path.DirectorySeparatorChar));
            string failedConnectionString = string.Format("Data Source ={0}", failed_records_db.Replace('\\', Path.DirectorySeparatorChar));
            conWrite = new SQLiteConnection(connectionString);
            conRead = new SQLiteConnection(connectionString);
            _failedConWrite = new SQLiteConnection(failedConnectionString);
            // The connections stay open for the life of the instance; nothing in this class closes
            // them.
            conWrite.Open();
            conRead.Open();
            _failedConWrite.Open();
            
        }

        /// <summary>
        /// Inserts the whole batch in one transaction and returns the number of rows affected. A
        /// row that throws is logged and skipped, and the rest still commit; for example, five
        /// records with one bad row return 4.
        /// </summary>
        public int InsertRecords(List<RawRecord> records)
        {
            int ret = 0;
            lock (lockDB)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conWrite;

                        // A single transaction turns the per-row inserts into one commit instead
                        // of one commit per row.
                        SQLiteTransaction t = conWrite.BeginTransaction();
                        try
                        {
                            cmd.CommandText = @"insert into record values (NULL, @type, @cid, @uid, @data, @time, @file);";
                            for (int i = 0; i < records.Count; i++)
                            {
                                cmd.Parameters.AddWithValue("@type", records[i].Type);
                                cmd.Parameters.AddWithValue("@cid", records[i].Cid);
                                cmd.Parameters.AddWithValue("@uid", records[i].Uid);
                                cmd.Parameters.AddWithValue("@data", records[i].EncodeData);
                                cmd.Parameters.AddWithValue("@time", records[i].Time);
                                cmd.Parameters.AddWithValue("@file", records[i].File);
                                // The command is prepared once, on the first row. Later rows
                                // re-add parameters with the same names into the same prepared
                                // text.
                                if (i == 0)
                                {
                                    cmd.Prepare();
                                }
                                try
                                {
                                    ret += cmd.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                    Logger.Log(LOG_LEVEL.ERROR, e, "RecordCached1");
                                }
                                // Clearing is required because the next row adds parameters with
                                // the same names again.
                                cmd.Parameters.Clear();
                            }

                            // The commit runs even when some rows failed inside the loop, so the
                            // batch is kept in part rather than dropped.
                            t.Commit();
                        }
                        catch (Exception e)
                        {
                            // Reached only when something outside the per-row try throws, such as
                            // the commit itself. The count in ret is not reset here.
                            t.Rollback();
                            Logger.Log(LOG_LEVEL.ERROR, e, "RecordCached2");
                        }
                    }


                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, e, "RecordCached3");

                }

            }

            return ret;
        }

        /// <summary>
        /// Returns at most readCount rows of the given type, sorted by the time column. On an error
        /// it returns the rows read up to that point, or an empty list.
        /// </summary>
        public List<RawRecord> GetRecordsByType(Dal.Monitor.Record.RecordType type, int readCount)
        {
            List<RawRecord> ret = new List<RawRecord>();
            // Takes the same lock as the writes, so a read cannot see a batch that is only partly
            // inserted.
            lock (lockDB)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conRead;

                        try
                        {
                            cmd.CommandText = @"Select * from record where type = @type ORDER BY time limit @readCount;";
                            cmd.Parameters.AddWithValue("@type", (int)type);
                            cmd.Parameters.AddWithValue("@readCount", readCount);
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while(reader.Read())
                                {
                                    RawRecord rawRecord = new RawRecord();
                                    // The id is read as a string and parsed. A value that is not
                                    // numeric throws, which is caught below, and ret keeps only
                                    // the rows already added.
                                    rawRecord.Id = int.Parse(DBHelper.GetString(reader["id"]));
                                    rawRecord.Type = DBHelper.GetInt(reader["type"]);
                                    rawRecord.Cid = DBHelper.GetString(reader["cid"]);
                                    rawRecord.Uid = DBHelper.GetString(reader["uid"]);
                                    rawRecord.EncodeData = DBHelper.GetString(reader["data"]);
                                    rawRecord.Time = DBHelper.GetString(reader["time"]);
                                    rawRecord.File = DBHelper.GetString(reader["file"]);
                                    ret.Add(rawRecord);
                                }
                                

                            }
                            cmd.Parameters.Clear();
                            
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.ERROR, e, "RecordCachedRead1");
                        }
                    }


                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, e, "RecordCachedRead2");

                }

            }

            return ret;
        }

        /// <summary>
        /// Counts every row in the cache, whatever its type. It returns 0 if the query fails.
        /// </summary>
        public int GetRecordsCount()
        {
            int result = 0;
            lock (lockDB)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conRead;

                        try
                        {
                            cmd.CommandText = @"Select count(id) as count from record;";
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                // count() always yields exactly one row, so this loop body runs
                                // once.
                                while (reader.Read())
                                {
                                    result = int.Parse(DBHelper.GetString(reader["count"]));
                                }

                            }
                            cmd.Parameters.Clear();

                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.ERROR, e, "GetRecordsCount1");
                        }
                    }


                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, e, "GetRecordsCount2");

                }

            }

            return result;
        }

        /// <summary>
        /// Deletes every record in rawRecords from the cache, not only the successful ones. It then
        /// stores the records whose Id is missing from successfulIds in the failed database. For
        /// example, ids 7, 8, 9 with successes 7 and 9 delete all three and copy record 8.
        /// </summary>
        public void DeleteRecordsByIds(List<int> successfulIds, List<RawRecord> rawRecords)
        {
            List<int> Ids = rawRecords.Select(s => s.Id).ToList();
            lock (lockDB)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conWrite;

                        try
                        {
                            string text = @"delete from record where id in (";
                            // Builds one parameter per id, for example "in (@id0,@id1,@id2)" for
                            // three records. With no records the text stays unclosed, so execution
                            // throws, the error is logged, and nothing is deleted.
                            for (int i = 0; i < Ids.Count; i++)
                            {
                                if (i == Ids.Count - 1)
                                {
                                    text += string.Format("@id{0})", i);
                           
                                }
                                else
                                {
                                    text += string.Format("@id{0},", i);
                                }
                                // The id values are bound as parameters and are never placed into
                                // the SQL text.
                                cmd.Parameters.AddWithValue("@id" + i, Ids[i]);
                            }
                            cmd.CommandText = text;
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LOG_LEVEL.ERROR, e, "RecordCachedDelete1");
                            }
                            cmd.Parameters.Clear();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.ERROR, e, "RecordCachedDelete2");
                        }
                    }


                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, e, "RecordCachedDelete3");

                }

            }


            // The set gives constant-time lookups in the loop below, and it merges any duplicate
            // successful ids.
            HashSet<int> successfulIdsSet = new HashSet<int>();
            foreach (int id in successfulIds)
            {
                successfulIdsSet.Add(id);
            }

            List<RawRecord> failedRecords = new List<RawRecord>();
            foreach (var record in rawRecords)
            {
                if (!successfulIdsSet.Contains(record.Id))
                {
                    failedRecords.Add(record);
                }
            }

            // Runs after lockDB is released and under its own lock. It runs whether or not the
            // delete succeeded.
            InsertFailedRecords(failedRecords);
        }

        /// <summary>
        /// Inserts the records into failed_records.db in one transaction. ret is overwritten
        /// instead of summed, so it holds the result of the last insert that succeeded, for example
        /// 1 after three good rows. Per-row exceptions are dropped without logging.
        /// </summary>
        private int InsertFailedRecords(List<RawRecord> records)
        {
            int ret = 0;
            lock (_failedLockDB)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = _failedConWrite;

                        SQLiteTransaction t = _failedConWrite.BeginTransaction();
                        try
                        {
                            for (int i = 0; i < records.Count; i++)
                            {
                                // The command text and parameter names change on every row with
                                // the index as a suffix; for i = 2 the text uses @type2 through
                                // @file2. Together with the Clear below, only the current row's
                                // parameters are attached.
                                cmd.CommandText = string.Format(@"insert into record values (NULL, @type{0}, @cid{0}, @uid{0}, @data{0}, @time{0}, @file{0});", i);
                                cmd.Parameters.AddWithValue(string.Format("@type{0}", i), records[i].Type);
                                cmd.Parameters.AddWithValue(string.Format("@cid{0}", i), records[i].Cid);
                                cmd.Parameters.AddWithValue(string.Format("@uid{0}", i), records[i].Uid);
                                cmd.Parameters.AddWithValue(string.Format("@data{0}", i), records[i].EncodeData);
                                cmd.Parameters.AddWithValue(string.Format("@time{0}", i), records[i].Time);
                                cmd.Parameters.AddWithValue(string.Format("@file{0}", i), records[i].File);
                                try
                                {
                                    ret = cmd.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                }
                                cmd.Parameters.Clear();
                            }

                            // Commits whichever rows succeeded; rows that threw are simply
                            // missing.
                            t.Commit();
                        }
                        catch (Exception e)
                        {
                            // Undoes the whole batch only when something outside the per-row try
                            // fails, such as the commit.
                            t.Rollback();
                            Logger.Log(LOG_LEVEL.ERROR, e, "RecordFailedCached1");
                        }
                    }


                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, e, "RecordFailedCached2");

                }

            }

            return ret;
        }

    }
}
