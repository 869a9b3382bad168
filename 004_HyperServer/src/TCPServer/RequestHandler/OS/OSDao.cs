/*
 * Reads and writes per-terminal operating-system data in the MySQL server database. It covers
 * per-uid rule tables, registered USB drivers, Windows sessions and disk keys, and it also stores
 * batches of power, application and device records. Each method takes its own connection from the
 * DBCPool singleton, runs parameterized SQL and returns the connection to the pool after its
 * statements, so calls share no state. The readers return whatever was filled, which is an empty
 * DataSet, Hashtable or list when the query fails. The bool Save methods return true at once for
 * null or empty input.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

using ServerCore.PO;
using NSEC.Util;
using HyperServer.PO;
using HyperServer.PO.Record;
using HyperServer.TCPServer.RequestHandler.OS.PO;


using Common.DB;

namespace HyperServer.TCPServer.RequestHandler.OS
{
    static class OSDao
    {
        /// <summary>
        /// Returns every tbl_appban row for the terminal uid. If the connection or the query
        /// throws, the exception is swallowed and the DataSet comes back with no rows or no table
        /// at all, so callers should check Tables.Count before using Tables[0].
        /// </summary>
        public static DataSet GetAppBanList(string uid)
        {

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM tbl_appban WHERE uid=@uid;";

            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }
            }
            catch { }
            // Release comes after the catch, so the pooled connection goes back whether or not
            // Fill succeeded.
            DBCPool.GetInstance().ReleaseConnection(conn);

            return ds;

        }

        /// <summary>
        /// Same lookup pattern as GetAppBanList, run against tbl_gpolicy.
        /// </summary>
        public static DataSet GetGPolicyInfo(string uid)
        {

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM tbl_gpolicy WHERE uid=@uid;";

            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return ds;

        }


        /// <summary>
        /// Same lookup pattern as GetAppBanList, run against tbl_devcon.
        /// </summary>
        public static DataSet GetDevConInfo(string uid)
        {

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM tbl_devcon WHERE uid=@uid;";

            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return ds;

        }


        /// <summary>
        /// Looks up registered USB drivers only: rows whose reg_date is null are excluded by the
        /// query.
        /// </summary>
        public static DataSet GetRegUSBInfo(string id)
        {

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM tbl_usb_driver WHERE usb_id=@id AND reg_date IS NOT NULL;";

            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    // id arrives as hexadecimal text and is matched as decimal text. For example,
                    // "1A2B" parses to 6699 and is bound as "6699". Text that is not hex, or that
                    // does not fit in 32 bits, throws inside the try, so the result is an empty
                    // DataSet.
                    command.Parameters.AddWithValue("@id", Convert.ToUInt32(id, 16).ToString());
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return ds;

        }


        /// <summary>
        /// Same lookup pattern as GetAppBanList, run against tbl_roudisk.
        /// </summary>
        public static DataSet GetROUDInfo(string uid)
        {

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM tbl_roudisk WHERE uid=@uid;";

            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return ds;

        }


        /// <summary>
        /// Inserts one tbl_system_powerlog row per event and returns true for null or empty input
        /// without taking a connection.
        /// </summary>
        public static bool SavePowerEvents(List<PowerEvent> lstRecords)
        {
            if (lstRecords == null || lstRecords.Count == 0)
            {
                return true;
            }

            bool ret = true;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            string cmdStr = "INSERT INTO tbl_system_powerlog (uid, type, time) VALUES (@uid, @type, @time)";

            // One command is reused for every row, which is why its parameters are cleared after
            // each execution; otherwise the next row would add a second parameter with the same
            // name.
            using (MySqlCommand cmd = new MySqlCommand(cmdStr, conn))
            {
                try
                {
                    foreach(PowerEvent info in lstRecords){

                        // A row that fails to insert is skipped and does not change ret, so a true
                        // result does not mean every event was stored.
                        try {
                            cmd.Parameters.AddWithValue("@uid", info.uid);
                            // The event's id field is what fills the type column.
                            cmd.Parameters.AddWithValue("@type", info.id);
                            cmd.Parameters.AddWithValue("@time", info.time);

                            cmd.ExecuteNonQuery();

                        }
                        catch { }
                        finally
                        {
                            cmd.Parameters.Clear();
                        }


                    }
                }
                catch (Exception ex)
                {
                    // Reached only by exceptions raised outside the per-row try, since the inner
                    // catch takes everything thrown while a row is bound or executed.
                    ret = false;
                    Logger.Log(LOG_LEVEL.ERROR, "OSDao!SavePowerEvents " + ex.Message);
                }
            }


            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }

        /// <summary>
        /// Same per-row insert pattern as SavePowerEvents, for tbl_app_log. info.time fills the
        /// date column and info.file fills file_path.
        /// </summary>
        public static bool SaveAPPLogs(List<APPLog> lstRecords)
        {
            if (lstRecords == null || lstRecords.Count == 0)
            {
                return true;
            }
            bool ret = true;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            string cmdStr = "INSERT INTO tbl_app_log (uid, date, pid, sha256, file_path, start_time, exit_time) VALUES (@uid, @date, @pid, @sha256, @file, @start_time, @exit_time)";

            using (MySqlCommand cmd = new MySqlCommand(cmdStr, conn))
            {
                try
                {
                    foreach (APPLog info in lstRecords)
                    {

                        try
                        {
                            cmd.Parameters.AddWithValue("@uid", info.uid);
                            cmd.Parameters.AddWithValue("@date", info.time);
                            cmd.Parameters.AddWithValue("@pid", info.pid);
                            cmd.Parameters.AddWithValue("@sha256", info.sha256);
                            cmd.Parameters.AddWithValue("@file", info.file);
                            cmd.Parameters.AddWithValue("@start_time", info.start_time);
                            cmd.Parameters.AddWithValue("@exit_time", info.exit_time);


                            cmd.ExecuteNonQuery();

                        }
                        catch { }
                        finally
                        {
                            cmd.Parameters.Clear();
                        }

                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    Logger.Log(LOG_LEVEL.ERROR, "OSDao!SaveAPPLogs " + ex.Message);
                }
            }


            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }

        /// <summary>
        /// Replaces one terminal's device list: it deletes that terminal's tbl_system_device rows,
        /// then inserts all records in a single multi-row INSERT IGNORE. Every row is written with
        /// the uid of the first record, so the list is expected to belong to one terminal.
        /// </summary>
        public static bool SaveDeviceEvents(List<global::HyperServer.PO.Record.SystemDevice> lstRecords)
        {
            if (lstRecords == null || lstRecords.Count == 0)
            {
                return true;
            }
            bool ret = true;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            MySqlCommand cmd = new MySqlCommand();
            cmd.Connection = conn;
            // If the delete fails, the error is ignored and the insert below still runs on the
            // same command.
            string cmdStr = "DELETE FROM tbl_system_device WHERE uid = @uid;";
            cmd.CommandText = cmdStr;

            try
            {
                // @uid stays in the parameter collection and is shared by every row of the insert
                // below, so it is not cleared.
                cmd.Parameters.AddWithValue("@uid", lstRecords[0].uid);
                cmd.ExecuteNonQuery();
            }
            catch {

            }
            
                

            try
            {
               
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append("INSERT IGNORE INTO tbl_system_device(uid,class,description,hwID,devconProvider,devconService,update_time) VALUES ");
                for (int i = 0; i < lstRecords.Count; i++)
                {
                    // The index suffix keeps each row's parameters distinct. For two records the
                    // text becomes "VALUES (@uid,@class0,...,NOW()),(@uid,@class1,...,NOW());",
                    // and update_time comes from the server clock.
                    string str = string.Format("(@uid,@class{0},@description{0},@hwID{0},@devconProvider{0},@devconService{0},NOW())", i);
                    builder.Append(str);
                    if (i == lstRecords.Count - 1)
                    {
                        builder.Append(";");
                    }
                    else
                    {
                        builder.Append(",");
                    }
                    cmd.Parameters.AddWithValue("@class" + i.ToString(), lstRecords[i].class_type);
                    cmd.Parameters.AddWithValue("@description" + i.ToString(), lstRecords[i].description);
                    cmd.Parameters.AddWithValue("@hwID" + i.ToString(), lstRecords[i].hwID);
                    cmd.Parameters.AddWithValue("@devconProvider" + i.ToString(), lstRecords[i].devconProvider);
                    cmd.Parameters.AddWithValue("@devconService" + i.ToString(), lstRecords[i].devconService);
                }
                cmd.CommandText = builder.ToString();
                // ret is true when at least one row went in. Because of IGNORE, rows hitting a
                // duplicate key are skipped, so a list made only of such rows yields false.
                ret = cmd.ExecuteNonQuery()  > 0;
    
            }
            catch (Exception ex)
            {
                ret = false;
                Logger.Log(LOG_LEVEL.ERROR, "OSDao!SaveDeviceEvents " + ex.Message);
            }
            finally
            {
                cmd.Dispose();
            }



            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }



        /// <summary>
        /// Replaces the Windows session rows of uid with lstWinSessions, one insert per session; an
        /// empty list just clears them. lstWinSessions must not be null, since the loop runs
        /// outside any try.
        /// </summary>
        public static void SaveWinSessionInfo(string uid, List<WinSession> lstWinSessions) {

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);

            MySqlCommand cmd = new MySqlCommand();
            cmd.Connection = conn;
            cmd.CommandText = "DELETE FROM tbl_win_session WHERE uid = @uid";
            cmd.Parameters.AddWithValue("@uid", uid);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch { }
            finally {
                // Cleared so the insert loop can add @uid again without clashing with the delete's
                // parameter.
                cmd.Parameters.Clear();
            }

            string cmdStr = "INSERT IGNORE INTO tbl_win_session (uid, session_id, agent_pid, agent_port, user_name ) VALUES ";
            cmdStr += " (@uid, @session_id, @agent_pid, @agent_port, @user_name )";
            cmd.CommandText = cmdStr;

            foreach (WinSession ws in lstWinSessions)
            {
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.Parameters.AddWithValue("@session_id", ws.session_id);
                cmd.Parameters.AddWithValue("@agent_pid", ws.agent_pid);
                cmd.Parameters.AddWithValue("@agent_port", ws.agent_port);
                cmd.Parameters.AddWithValue("@user_name", ws.user_name);

                try
                {
                    // A session that fails to insert is skipped, and the remaining sessions are
                    // still attempted.
                    cmd.ExecuteNonQuery();
                }
                catch { }
                finally{
                    cmd.Parameters.Clear();
                }


            }

            cmd.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);

        }

        /// <summary>
        /// Loads all tbl_win_session rows and groups them by uid into a Hashtable that maps uid to
        /// TerminalWinSessions. If the query fails, the table comes back empty.
        /// </summary>
        public static Hashtable GetWinSessionInfo() {

            Hashtable htTable = new Hashtable();

            string sql = "SELECT * FROM tbl_win_session;";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    try
                    {
                        WinSession ws = new WinSession
                        {
                            uid = DBHelper.GetString(row["uid"]),
                            session_id = DBHelper.GetInt(row["session_id"]),
                            agent_pid = DBHelper.GetInt(row["agent_pid"]),
                            agent_port = DBHelper.GetInt(row["agent_port"]),
                            user_name = DBHelper.GetString(row["user_name"])

                        };
                        // Grouping example: rows (A,1), (A,2) and (B,1) produce two entries, with
                        // A holding two sessions and B holding one. A row whose columns fail
                        // conversion throws before this point and is skipped.
                        TerminalWinSessions old = htTable[ws.uid] as TerminalWinSessions;
                        if (old == null)
                        {
                            old = new TerminalWinSessions();
                        }
                        old.lstWinSessions.Add(ws);
                        // The assignment is needed to store a newly created entry and is harmless
                        // when the entry already existed.
                        htTable[ws.uid] = old;
                    }
                    catch { 
                    
                    }

                }


            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return htTable;
        }


        /// <summary>
        /// Returns every tbl_system_diskcrypt_key row as a DiskKey, or an empty list if the query
        /// fails.
        /// </summary>
        public static List<DiskKey> GetDiskKeyList()
        {
            List<DiskKey> lst = new List<DiskKey>();
            string sql = "SELECT * FROM tbl_system_diskcrypt_key;";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataAdapter da = new MySqlDataAdapter(command))
                    {
                        da.Fill(ds);
                    }
                }

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    try
                    {

                        // The disk_key column maps to key. valid is true only when the column
                        // converts to exactly 1, and any other value reads as false. A row that
                        // fails conversion is left out of the list.
                        DiskKey key = new DiskKey
                        {
                            id = DBHelper.GetString(row["id"]),
                            type = DBHelper.GetInt(row["type"]),
                            key = DBHelper.GetString(row["disk_key"]),
                            des = DBHelper.GetString(row["des"]),
                            valid = DBHelper.GetInt(row["valid"]) == 1,
                            update_time = DBHelper.GetString(row["update_time"]),
                            expire_time = DBHelper.GetString(row["expire_time"])
                           
                        };

                        lst.Add(key);
                    }
                    catch
                    {

                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lst;
        }
        
    }
}
