/*
 * Reads and writes the DLP handler's MySQL tables: capture records, encryption app and software
 * definitions, zone parameters, decryption applications with their files and approval steps,
 * decryption backups, and disk-encryption tasks with per-user progress. Every method borrows a
 * MySqlConnection from the DBCPool singleton, runs parameterized commands, and hands the
 * connection back just before returning. Most exceptions are swallowed and turned into return
 * values: null or a default object for readers, false, 0 or -1 for writers. Callers therefore test
 * results rather than catch errors. Rows are mapped through DBHelper getters, and approval links
 * pass through ProcessApprovalModel in both directions.
 */
using Common.DB;
using HyperServer.Dao;
using HyperServer.PO;
using HyperServer.PO.Record;
using RequestHandler1.RequestHandler.DES.Model;
using RequestHandler1.RequestHandler.DES.PO;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.DLP
{
    /// <summary>
    /// Holds no state of its own, so its methods can be called in any order and share only the
    /// connection pool.
    /// </summary>
    static class DLPDao
    {
        #region Record
        /// <summary>
        /// Inserts each capture record with one reused command. Null or empty input returns true
        /// without touching the database. Otherwise the result is true if at least one insert
        /// succeeded, and false if every insert failed.
        /// </summary>
        public static bool SaveCaptureRecords(List<CaptureRecord> records)
        {
            if(records == null || records.Count == 0)
            {
                return true;
            }

            bool flag = false;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand comm = new MySqlCommand("INSERT INTO tbl_capturerecord (additional, date, file, uid) VALUES (@additional, @date, @file, @uid)", connection))
                {
                    foreach (var r in records)
                    {
                        try
                        {
                            // The additional column is always written as an empty string; only
                            // date, file and uid come from the record.
                            comm.Parameters.AddWithValue("@additional", "");
                            comm.Parameters.AddWithValue("@date", r.date);
                            comm.Parameters.AddWithValue("@file", r.file);
                            comm.Parameters.AddWithValue("@uid", r.uid);
                            comm.ExecuteNonQuery();
                            // Parameters are cleared after every row, here and in the catch, so
                            // the next iteration can add the same names again on the reused
                            // command.
                            comm.Parameters.Clear();
                            flag = true;
                        }
                        catch (Exception)
                        {
                            comm.Parameters.Clear();
                        }
                    }
                }
            }
            catch
            {

            }
            // The release sits after a try whose catch takes every exception, so it runs whether
            // or not the inserts threw.
            DBCPool.GetInstance().ReleaseConnection(connection);
            return flag;
        }
        #endregion

        #region Crypt
        /// <summary>
        /// Loads every row of tbl_des_apps as a DESApp. A row whose mapping throws is left out and
        /// the rest are kept. A failure of the query itself returns null, so null and an empty list
        /// mean different things to callers.
        /// </summary>
        public static List<DESApp> GetDESAppsFromDB()
        {
            List<DESApp> result = new List<DESApp>();
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            try
            {
                using (MySqlCommand comm = new MySqlCommand("SELECT * FROM tbl_des_apps;", connection))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        adapter.Fill(set);
                    }
                }

                // Tables[0] is the only table the adapter filled. Reading columns by name ties
                // this mapping to the column names returned by SELECT *.
                foreach (DataRow row in set.Tables[0].Rows)
                {
                    DESApp deApp = new DESApp();
                    try
                    {
                        deApp.guid = DBHelper.GetString(row["guid"]);
                        deApp.des = DBHelper.GetString(row["des"]);
                        deApp.process = DBHelper.GetString(row["process"]);
                        deApp.sha256_official = DBHelper.GetString(row["sha256_official"]);
                        deApp.sha256 = DBHelper.GetString(row["sha256"]);
                        // validation_type and ruletype are read as ints; every other column is
                        // read as a string.
                        deApp.validation_type = DBHelper.GetInt(row["validation_type"]);
                        deApp.control_attributes = DBHelper.GetString(row["control_attributes"]);
                        deApp.l1_ctrl = DBHelper.GetString(row["l1_ctrl"]);
                        deApp.l2_ctrl = DBHelper.GetString(row["l2_ctrl"]);
                        deApp.custom_excpath = DBHelper.GetString(row["custom_excpath"]);
                        deApp.ruletype = DBHelper.GetInt(row["ruletype"]);
                        result.Add(deApp);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                result = null;
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return result;
        }

        /// <summary>
        /// Same pattern as the app loader: rows that fail to map are skipped, and a query failure
        /// gives null. sub_apps and r3_sub_apps are kept as raw strings and are not split here.
        /// </summary>
        public static List<DESSoft> GetDESSoftsFromDB()
        {
            List<DESSoft> result = new List<DESSoft>();
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            try
            {
                using (MySqlCommand comm = new MySqlCommand("SELECT guid,sub_apps,crypt_suffix,r3_sub_apps FROM tbl_des_softs", connection))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        adapter.Fill(set);
                    }
                }

                foreach (DataRow row in set.Tables[0].Rows)
                {
                    DESSoft deSoft = new DESSoft();
                    try
                    {
                        deSoft.guid = DBHelper.GetString(row["guid"]);
                        deSoft.appGuids = DBHelper.GetString(row["sub_apps"]);
                        deSoft.cryptSuffix = DBHelper.GetString(row["crypt_suffix"]);
                        deSoft.r3SubApps = DBHelper.GetString(row["r3_sub_apps"]);
                        result.Add(deSoft);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                result = null;
            }

            DBCPool.GetInstance().ReleaseConnection(connection);
            return result;
        }

        /// <summary>
        /// Looks up one zone row by id. No match returns a new DESBasicPara with default fields,
        /// one or more matches use the first row, and only an exception returns null.
        /// </summary>
        public static DESBasicPara GetDESBasicPara(string guid)
        {
            DESBasicPara basicPara = new DESBasicPara();
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            try
            {
                int count;
                using (MySqlCommand comm = new MySqlCommand("SELECT * FROM tbl_des_zone WHERE id=@id;", connection))
                {
                    comm.Parameters.AddWithValue("@id", guid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        count = adapter.Fill(set);
                    }
                }
                if (count != 0)
                {
                    DataRow row = set.Tables[0].Rows[0];
                    basicPara.guid = DBHelper.GetString(row["id"]);
                    basicPara.time = DBHelper.GetTimeString(row["init_time"]);
                    basicPara.para = DBHelper.GetString(row["parameter"]);
                    // valid is true only for a stored 1; 0, 2 or any other number gives false.
                    basicPara.valid = DBHelper.GetInt(row["valid"]) == 1;
                }
            }
            catch
            {
                basicPara = null;
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return basicPara;
        }
        #endregion

        #region DecryptionApplication

        /// <summary>
        /// Returns null when no row matches, and also when the query, base64 decoding or process
        /// conversion throws. The limits read from the additional column are optional.
        /// </summary>
        public static ApprovalProcess GetApprovalProcess(string guid)
        {
            ApprovalProcess result = null;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            try
            {
                int count;
                using (MySqlCommand comm = new MySqlCommand("SELECT * FROM tbl_des_process WHERE guid=@guid;", connection))
                {
                    comm.Parameters.AddWithValue("@guid", guid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        count = adapter.Fill(set);
                    }
                }
                if (count != 0)
                {
                    DataRow row = set.Tables[0].Rows[0];
                    result = new ApprovalProcess();
                    result.guid = DBHelper.GetString(row["guid"]);
                    result.name = DBHelper.GetString(row["name"]);
                    // The process column holds base64 of UTF-8 XML, which is decoded to text
                    // before ProcessApprovalModel turns it into approval links. A value that is
                    // not valid base64 throws, and the outer catch then makes the whole result
                    // null.
                    var process = UTF8Encoding.UTF8.GetString(Convert.FromBase64String(DBHelper.GetString(row["process"])));
                    result.lstLinks = ProcessApprovalModel.ConvertXmlToObj(process);
                    // additional is decoded before the inner try, so an invalid base64 value there
                    // also nulls the whole result, not just the limits.
                    var addition = UTF8Encoding.UTF8.GetString(Convert.FromBase64String(DBHelper.GetString(row["additional"])));
                    // A missing approval or file element leaves file null, so the first
                    // GetAttribute throws; a non-numeric attribute makes int.Parse throw. In
                    // either case this catch keeps the process: fields set before the failure stay
                    // set and the rest keep their defaults.
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(addition);
                        // The path is the document's approval element, then its file child. The
                        // null-conditional operators pass a missing node through as null instead
                        // of throwing on the cast chain.
                        XmlElement file = (XmlElement)((XmlElement)((XmlNode)doc)?.SelectSingleNode("approval"))?.SelectSingleNode("file");
                        // Flags are on only for the exact text "1". GetAttribute returns an empty
                        // string for a missing attribute, which gives false.
                        result.count_on = file.GetAttribute("count_on").Equals("1");
                        // A missing count_start yields an empty string, int.Parse throws, and this
                        // field and every limit after it stay at their defaults.
                        result.count_start = int.Parse(file.GetAttribute("count_start"));
                        result.count_end = int.Parse(file.GetAttribute("count_end"));
                        result.size_on = file.GetAttribute("size_on").Equals("1");
                        result.size_start = int.Parse(file.GetAttribute("size_start"));
                        result.size_end = int.Parse(file.GetAttribute("size_end"));
                        // dir holds paths joined by ';', so "C:\a;D:\b" becomes two entries. An
                        // empty or missing dir gives a list with one empty string, and a trailing
                        // ';' adds an empty last entry.
                        result.lstPath = file.GetAttribute("dir").Split(';').ToList();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                result = null;
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return result;
        }

        /// <summary>
        /// Writes one tbl_des_deapp_file row per file, then the application row, all on one
        /// connection. The first exception skips the remaining inserts and returns false, while
        /// rows already written stay in place. True means every insert ran.
        /// </summary>
        public static bool SaveDeAppFileInfo(DeApp appInfo, List<DeAppFile> records)
        {
            bool flag = false;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand comm = new MySqlCommand("INSERT INTO tbl_des_deapp_file (deapp_id, file_id, raw_path, size) VALUES (@deapp_id, @file_id, @raw_path, @size)", connection))
                {
                    foreach (DeAppFile r in records)
                    {
                        // deapp_id comes from each file's own guid field, so a file row links to
                        // the application only when that guid equals appInfo.guid.
                        comm.Parameters.AddWithValue("@deapp_id", r.guid);
                        comm.Parameters.AddWithValue("@file_id", r.id);
                        comm.Parameters.AddWithValue("@raw_path", r.file);
                        comm.Parameters.AddWithValue("@size", r.size);
                        comm.ExecuteNonQuery();
                        comm.Parameters.Clear();
                    }
                }

                // The links are stored as plain InnerXml text, without the base64 layer that
                // GetApprovalProcess decodes for tbl_des_process. GetDecryptionApplication reads
                // this column back without decoding.
                var approval_process = ProcessApprovalModel.ConvertObjToXml(appInfo.lstLinks).InnerXml;
                using (MySqlCommand comm = new MySqlCommand("INSERT INTO tbl_des_deapp (id, uid, application_reason, application_time, file_count, state, approval_process) VALUES (@id, @uid, @application_reason, @application_time, @file_count, @state, @approval_process)", connection))
                {
                    comm.Parameters.AddWithValue("@id", appInfo.guid);
                    comm.Parameters.AddWithValue("@uid", appInfo.uid);
                    comm.Parameters.AddWithValue("@application_reason", appInfo.reason);
                    comm.Parameters.AddWithValue("@application_time", appInfo.time);
                    // file_count is taken from appInfo.count, not from records.Count.
                    comm.Parameters.AddWithValue("@file_count", appInfo.count);
                    comm.Parameters.AddWithValue("@state", appInfo.state);
                    comm.Parameters.AddWithValue("@approval_process", approval_process);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();
                }

                flag = true;
            }
            catch
            {
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return flag;
        }

        /// <summary>
        /// Returns the matching applications, with their files in one branch. A query failure
        /// returns null; a row that fails to map is logged and skipped.
        /// </summary>
        public static List<DeApp> GetDecryptionApplication(string uid, int state)
        {
            List<DeApp> lstResult = new List<DeApp>();
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            string sql;
            // Three queries are possible. A null or empty uid selects every user's applications in
            // the given state. For a given uid, state == int.MaxValue acts as a wildcard: it joins
            // that user's applications in any state with their files. Otherwise the query reads
            // that user's applications in that state, without file columns.
            if (string.IsNullOrEmpty(uid))
            {
                sql = "SELECT * FROM tbl_des_deapp WHERE state=@state;";
            }
            else if (state == int.MaxValue)
            {
                // This is an inner join, so in this branch an application with no file rows is not
                // returned at all.
                sql = "SELECT app.id,uid,application_reason,application_time,file_count,state,approval_process,file_id,raw_path,size";
                sql += " FROM tbl_des_deapp app, tbl_des_deapp_file file ";
                sql += " WHERE app.id = file.deapp_id AND uid = @uid;";
            }
            else
            {
                sql = "SELECT * FROM tbl_des_deapp WHERE state=@state AND uid=@uid;";
            }

            try
            {
                using (MySqlCommand comm = new MySqlCommand(sql, connection))
                {
                    // Both values are bound in every branch, whichever placeholders the chosen
                    // text names.
                    comm.Parameters.AddWithValue("@state", state);
                    comm.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        adapter.Fill(set);
                    }
                }

                // key: deapp_id, value: lstFiles
                Hashtable table = new Hashtable();

                // The join yields one row per file, so an application id repeats. The first row
                // builds the DeApp, and later rows with that id reuse it and add one file each.
                // Example: an application with three files gives three rows and one DeApp holding
                // three files.
                foreach (DataRow row in set.Tables[0].Rows)
                {
                    try
                    {
                        DeApp deApp = null;
                        if (table.ContainsKey(row["id"].ToString()))
                        {
                            deApp = table[row["id"].ToString()] as DeApp;
                        }
                        else
                        {
                            // approval_process is passed to ConvertXmlToObj as stored, matching
                            // the plain InnerXml written by SaveDeAppFileInfo and UpdateDeAppInfo.
                            deApp = new DeApp
                            {
                                guid = DBHelper.GetString(row["id"]),
                                uid = DBHelper.GetString(row["uid"]),
                                reason = DBHelper.GetString(row["application_reason"]),
                                time = DBHelper.GetTimeString(row["application_time"]),
                                count = DBHelper.GetInt(row["file_count"]),
                                state = DBHelper.GetInt(row["state"]),
                                lstLinks = ProcessApprovalModel.ConvertXmlToObj(DBHelper.GetString(row["approval_process"]))
                            };
                        }

                        // In the two non-join queries the row has no file_id, raw_path or size
                        // column. The lookup then throws and this catch leaves lstFiles as it was,
                        // so only the int.MaxValue branch fills files.
                        try
                        {
                            DeAppFile file = new DeAppFile
                            {
                                guid = deApp.guid,
                                id = DBHelper.GetString(row["file_id"]),
                                file = DBHelper.GetString(row["raw_path"]),
                                size = DBHelper.GetInt(row["size"])
                            };
                            deApp.lstFiles.Add(file);
                        }
                        catch
                        {
                        }

                        // For a repeated id this stores the same object again, so the entry always
                        // holds the DeApp that has collected every file so far.
                        table[row["id"].ToString()] = deApp;
                    }
                    catch (Exception e)
                    {
                        // Unlike the silent catches elsewhere in this class, row failures here are
                        // logged; the row is then skipped.
                        Logger.Log(LOG_LEVEL.ERROR, "DLPDao!" + e.Message + e.StackTrace);
                    }
                }

                // Hashtable enumeration has no defined order, so the returned applications are not
                // sorted by id, time or query order.
                lstResult.AddRange(from DictionaryEntry entry in table select entry.Value as DeApp);
            }
            catch
            {
                lstResult = null;
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return lstResult;
        }

        /// <summary>
        /// Returns the application only when exactly one row has this id; zero or several matches
        /// give null, as does any exception. Files are not read here.
        /// </summary>
        public static DeApp GetDecryptionApplication(string id)
        {
            DeApp result = null;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            try
            {
                int count;
                using (MySqlCommand comm = new MySqlCommand("SELECT * FROM tbl_des_deapp WHERE id=@id;", connection))
                {
                    comm.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        count = adapter.Fill(set);
                    }
                }
                if (count == 1)
                {
                    DataRow row = set.Tables[0].Rows[0];
                    result = new DeApp
                    {
                        guid = DBHelper.GetString(row["id"]),
                        uid = DBHelper.GetString(row["uid"]),
                        reason = DBHelper.GetString(row["application_reason"]),
                        time = DBHelper.GetString(row["application_time"]),
                        count = DBHelper.GetInt(row["file_count"]),
                        state = DBHelper.GetInt(row["state"]),
                        lstLinks = ProcessApprovalModel.ConvertXmlToObj(DBHelper.GetString(row["approval_process"]))
                    };
                }
            }
            catch
            {
                result = null;
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return result;
        }

        /// <summary>
        /// Overwrites the state and serialized approval links of the row whose id is app.guid. The
        /// affected-row count is not checked, so true comes back even when no row has that id. Any
        /// exception, including one from the XML conversion, gives false.
        /// </summary>
        public static bool UpdateDeAppInfo(DeApp app)
        {
            bool flag = false;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand comm = new MySqlCommand("UPDATE tbl_des_deapp SET state=@state,approval_process=@approval_process WHERE id=@id", connection))
                {
                    comm.Parameters.AddWithValue("@id", app.guid);
                    comm.Parameters.AddWithValue("@state", app.state);
                    comm.Parameters.AddWithValue("@approval_process", ProcessApprovalModel.ConvertObjToXml(app.lstLinks).InnerXml);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();
                    flag = true;
                }
            }
            catch
            {
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return flag;
        }
        #endregion

        #region DisCrypt Backup
        /// <summary>
        /// A backup counts as existing only when uid, path, creation time, last-write time and size
        /// all match one row; uri and last_access are not compared. An exception also gives false,
        /// the same answer as not found.
        /// </summary>
        public static bool DESBackupExist(DESBackupFile file)
        {
            bool exist = false;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            try
            {
                int count;
                using (MySqlCommand comm = new MySqlCommand("SELECT * FROM tbl_des_backup WHERE uid=@uid and raw_path=@raw_path and creation=@creation and last_write=@last_write and size=@size;", connection))
                {
                    comm.Parameters.AddWithValue("@uid", file.uid);
                    comm.Parameters.AddWithValue("@raw_path", file.raw_path);
                    comm.Parameters.AddWithValue("@creation", file.creation);
                    comm.Parameters.AddWithValue("@last_write", file.last_write);
                    comm.Parameters.AddWithValue("@size", file.size);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        count = adapter.Fill(set);
                    }
                }

                if (count != 0)
                {
                    exist = true;
                }
            }
            catch
            {
            }

            DBCPool.GetInstance().ReleaseConnection(connection);
            return exist;
        }

        /// <summary>
        /// Inserts one backup row with no existence check of its own; DESBackupExist is the
        /// separate lookup over five of these columns. Returns true once the insert runs, false on
        /// any exception.
        /// </summary>
        public static bool InsertBackupToDB(DESBackupFile file)
        {
            bool flag = false;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand comm = new MySqlCommand("INSERT INTO tbl_des_backup (uid, uri, raw_path, creation, last_write, last_access, size) VALUES (@uid, @uri, @raw_path, @creation, @last_write, @last_access, @size)", connection))
                {
                    comm.Parameters.AddWithValue("@uid", file.uid);
                    comm.Parameters.AddWithValue("@uri", file.uri);
                    comm.Parameters.AddWithValue("@raw_path", file.raw_path);
                    comm.Parameters.AddWithValue("@creation", file.creation);
                    comm.Parameters.AddWithValue("@last_write", file.last_write);
                    comm.Parameters.AddWithValue("@last_access", file.last_access);
                    comm.Parameters.AddWithValue("@size", file.size);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();
                    flag = true;
                }
            }
            catch
            {
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return flag;
        }
        #endregion

        #region Tasks


        /// <summary>
        /// Returns the tasks addressed to this user, leaving out those that have a process row for
        /// this user with state 2. On failure it returns whatever rows were mapped so far, possibly
        /// none, and never null.
        /// </summary>
        public static List<DiskCryptTask> GetDiskCryptTasks(string uid)
        {
            List<DiskCryptTask> result = new List<DiskCryptTask>();

            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            DataSet set = new DataSet();
            // uids is '*' for every user or a text list. LOCATE gives the 1-based position of @uid
            // inside it, or 0, and any non-zero position counts as true. Example: uid "u7" in
            // "u3,u7" gives 4, a match.
            string sql = "SELECT * FROM tbl_des_tasks WHERE (uids = '*' OR LOCATE(@uid, uids)) ";
            // Only process rows with state 2 for this same uid exclude a task; rows in other
            // states, or rows for other users, leave it listed.
            sql += " AND guid NOT IN (SELECT guid FROM tbl_des_tasks_process WHERE uid=@uid AND state = 2);";
            try
            {
                using (MySqlCommand comm = new MySqlCommand(sql, connection))
                {
                    comm.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(comm))
                    {
                        adapter.Fill(set);
                    }
                }

                foreach (DataRow row in set.Tables[0].Rows)
                {
                    try
                    {
                        DiskCryptTask task = new DiskCryptTask
                        {
                            guid = DBHelper.GetString(row["guid"]),
                            type = DBHelper.GetInt(row["type"]),
                            additional = DBHelper.GetString(row["additional"]),
                            date = DBHelper.GetTimeString(row["date"])
                        };
                        result.Add(task);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            DBCPool.GetInstance().ReleaseConnection(connection);

            // Sorts by descending date string, as formatted by GetTimeString, after the connection
            // is back in the pool.
            result = result.OrderByDescending(s => s.date).ToList();
            return result;
        }

        /// <summary>
        /// Deletes the listed tasks and their per-user process rows in one command holding two
        /// statements, process rows first. Returns the affected-row count reported by
        /// ExecuteNonQuery, or -1 when execution throws. An empty list leaves both IN lists empty,
        /// which MySQL rejects, so -1 is returned.
        /// </summary>
        public static int DeleteDiskCryptTasks(List<String> ids)
        {
            int flag;
            string idCons = string.Empty;
            string sql = " DELETE FROM tbl_des_tasks_process WHERE guid IN ( {0} ); ";
            sql += " DELETE FROM tbl_des_tasks WHERE guid IN ( {0} );";

            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            using (MySqlCommand comm = new MySqlCommand())
            {
                // One named parameter per id keeps the values out of the SQL text. For ids
                // {"a","b"}, idCons becomes "@guid0,@guid1," and then, with the trailing comma
                // cut, "@guid0,@guid1".
                for (int i = 0; i < ids.Count; i++)
                {
                    idCons += string.Format("@guid{0},", i);
                    comm.Parameters.AddWithValue("@guid" + i, ids[i]);
                }

                // The check keeps Substring(0, -1) from running on an empty string, where it would
                // throw ArgumentOutOfRangeException.
                if (!string.IsNullOrEmpty(idCons))
                {
                    idCons = idCons.Substring(0, idCons.Length - 1);
                }

                comm.Connection = connection;
                // {0} appears in both statements, so both get the same placeholder list and share
                // one set of bound parameters.
                comm.CommandText = string.Format(sql, idCons);
                try
                {
                    flag = comm.ExecuteNonQuery();
                }
                catch
                {
                    flag = -1;
                }
                comm.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return flag;
        }

        /// <summary>
        /// Upserts one progress row per record and returns the sum of the affected-row counts.
        /// Under ON DUPLICATE KEY UPDATE this sum need not equal the number of records. Null or
        /// empty input returns 0 without touching the database.
        /// </summary>
        public static int SaveTasksProcess(List<DESTasksProcess> records)
        {
            if (records == null || records.Count == 0)
            {
                return 0;
            }

            int count = 0;
            // When a unique key clashes, the existing row's times, state, progress and update time
            // are replaced rather than a duplicate being rejected; guid and uid are not changed.
            // IGNORE turns other insert errors into warnings.
            string sql = "INSERT IGNORE INTO tbl_des_tasks_process (guid, uid, begin_time, end_time, state, progress, update_time) VALUES ";
            sql += " (@guid, @uid, @begin, @end, @state, @progress, @updatetime) ON DUPLICATE KEY UPDATE ";
            sql += " begin_time=@begin,end_time=@end,state=@state,progress=@progress,update_time=@updatetime; ";
            MySqlConnection connection = DBCPool.GetInstance().GetConnection();
            using (MySqlCommand comm = new MySqlCommand())
            {
                comm.CommandText = sql;
                comm.Connection = connection;
                foreach (var r in records)
                {
                    comm.Parameters.AddWithValue("@guid", r.guid);
                    comm.Parameters.AddWithValue("@uid", r.uid);
                    comm.Parameters.AddWithValue("@begin", r.begin_time);
                    comm.Parameters.AddWithValue("@end", r.end_time);
                    comm.Parameters.AddWithValue("@state", r.state);
                    comm.Parameters.AddWithValue("@progress", r.progress);
                    comm.Parameters.AddWithValue("@updatetime", r.update_time);

                    // A record that throws adds nothing to count and is skipped. The finally
                    // clause clears the parameters either way, so the next record can bind the
                    // same names.
                    try
                    {
                        count += comm.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        comm.Parameters.Clear();
                    }
                }
                comm.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(connection);
            return count;
        }

        #endregion

    }
}
