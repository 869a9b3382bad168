/*
 * Fetches Windows update files into ServerProfile.UPDATE_FILES and records each fetched file in
 * tbl_om_update_files. The first GetInstance call starts a background thread that loops every ten
 * minutes. On each pass it refreshes a SQLite lookup file of download URLs and checks internet
 * reachability, storing the result in config. When the network is reachable it downloads files for
 * updates marked not installed. On every pass it also copies matching files from a configured
 * offline folder. Both paths use ExtractUndownloadedUpdates to skip ids that already have a
 * size-checked local file, and UpdateFileInsert to record what they obtained.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;
using System.IO;
using System.Net;
using System.Threading;
using Common;
using Common.DB;
using Common.Service;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.Service.WindowsUpdate
{
    public class SynchronizeUpdateFiles
    {
        private static SynchronizeUpdateFiles instance = null;
        private static readonly object locker = new object();

        public static SynchronizeUpdateFiles GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new SynchronizeUpdateFiles();
                }
            }
            return instance;
        }

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive; its loop has
        /// no stop condition.
        /// </summary>
        private SynchronizeUpdateFiles()
        {
            Thread thrd = new Thread(UpdateThread)
            {
                IsBackground = true,
            };
            thrd.Start();
        }

        private void UpdateThread()
        {
            int times = 0;
            while (true)
            {
                // create check dir
                if (!Directory.Exists(ServerProfile.UPDATE_FILES))
                {
                    // Created on any pass where it is missing, since the download and copy steps
                    // below write into it.
                    Directory.CreateDirectory(ServerProfile.UPDATE_FILES);
                }

                // Update url file per day
                if ((times++ % 288) == 0)
                {
                    string url = @"http://updates.example/wu_url.db";
                    string file = string.Format("{0}\\wu_url.db", ServerProfile.UPDATE_FILES);
                    // The result is not checked here; DownloadUpdateFiles only reads the file when
                    // it exists.
                    NSEC.Util.HttpHelper.DownloadFile(url, file);
                }

                // The config flag is the only record of reachability kept here. The local
                // synchronization below runs whether or not the network is up.
                if (IsInternetAvailable())
                {
                    Config.UpdateConfigData("server", "internet_available", "1");
                    // Download Update to server
                    DownloadUpdateFiles();
                }
                else
                {
                    Config.UpdateConfigData("server", "internet_available", "0");
                }
                // Update the local update file
                this.SynchronizeLocalUpdateFiles();

                // Sleep 10 minute
                Thread.Sleep(10 * 60 * 1000);
            }
        }

        /// <summary>
        /// Reachability means a request to a fixed public HTTPS page returns exactly 200 OK; any
        /// other status counts as unavailable.
        /// </summary>
        private bool IsInternetAvailable()
        {
            bool retVal = false;

            string url = "https://www.baidu.com";
            RequestItem request = new RequestItem
            {
                URL = url
            };
            var tempResult = new NSEC.Util.HttpHelper().Request(request);
            if (tempResult.StatusCode == HttpStatusCode.OK)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Builds the list of wanted ids from MySQL and filters out those already on disk. It then
        /// looks each remaining id up in the SQLite URL file, downloads it, and inserts one
        /// tbl_om_update_files row per successful download.
        /// </summary>
        private void DownloadUpdateFiles()
        {
            HashSet<string> ids = new HashSet<string>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.HD);
            string sql = "select update_id from tbl_om_updates where installed=0;";
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                string id = DBHelper.GetString(reader["update_id"]);
                                // The HashSet holds each id once and empty ids are dropped, so
                                // duplicate rows in tbl_om_updates lead to a single download.
                                if (!string.IsNullOrEmpty(id) && !ids.Contains(id))
                                {
                                    ids.Add(id);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Close DbConnection and DbDataReader
                        reader.Close();
                        cmd.Dispose();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Released in finally so the pooled connection is returned even when the query
                // fails.
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            // Extract undownloaded update
            List<string> clouds = ExtractUndownloadedUpdates(ids);

            // Open sqlite file
            string cdnDBFile = string.Format("{0}\\wu_url.db", ServerProfile.UPDATE_FILES);
            // Without the URL file no download is attempted; the ids found above are picked up
            // again on a later pass.
            if (File.Exists(cdnDBFile))
            {
                List<UpdateFilesData> files = new List<UpdateFilesData>();
                sql = "SELECT * FROM tbl_om_url WHERE length(trim(url)) > 0 and  update_id=@update_id";
                cdnDBFile = "Data Source=" + cdnDBFile;
                SQLiteConnection sqliteCon = new SQLiteConnection(cdnDBFile);
                using (SQLiteCommand sqliteCmd = new SQLiteCommand(sql, sqliteCon))
                {
                    try
                    {
                        sqliteCon.Open();
                        foreach (string id in clouds)
                        {
                            try
                            {
                                string downUrl = string.Empty;
                                // One parameter is added per id and removed in the finally below,
                                // so each query sees only the current id.
                                sqliteCmd.Parameters.AddWithValue("@update_id", id);
                                using (SQLiteDataReader reader = sqliteCmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // If several rows match, the url of the last row read
                                        // wins.
                                        downUrl = reader["url"].ToString();
                                    }
                                    reader.Dispose();
                                    if (!string.IsNullOrEmpty(downUrl))
                                    {
                                        string fileName = id + downUrl.Substring(downUrl.LastIndexOf('.'));
                                        string localFile = string.Format("{0}\\{1}", ServerProfile.UPDATE_FILES, fileName);
                                        if (HttpHelper.DownloadFile(downUrl, localFile))
                                        {
                                            // Update file info
                                            FileInfo fInfo = new FileInfo(localFile);
                                            // The size is read from the file on disk;
                                            // ExtractUndownloadedUpdates later compares local
                                            // files against this stored value.
                                            files.Add(new UpdateFilesData(id, downUrl, fileName, fInfo.Length));
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            finally
                            {
                                sqliteCmd.Parameters.Clear();
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        sqliteCmd.Dispose();
                        sqliteCon.Close();
                        // After closing, the connection pool for this connection string is cleared
                        // and a garbage collection is forced.
                        SQLiteConnection.ClearPool(sqliteCon);
                        GC.Collect();
                    }
                }

                // Runs even when some downloads failed, since only the successful ones are in the
                // list.
                this.UpdateFileInsert(files);
            }
        }

        /// <summary>
        /// Returns the ids that have no verified local copy. An empty set returns at once without
        /// opening a database connection. An id whose lookup throws is left out of the result.
        /// </summary>
        private List<string> ExtractUndownloadedUpdates(HashSet<string> ids)
        {
            if (ids.Count <= 0)
            {
                return new List<string>();
            }

            List<string> clouds = new List<string>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.HD);

            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_om_update_files where update_id=@update_id;", conn))
                {
                    foreach (string id in ids)
                    {
                        try
                        {
                            // Check update validity.
                            bool isAllDownloaded = false;
                            cmd.Parameters.AddWithValue("@update_id", id);
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Database record infomation.
                                    string file = DBHelper.GetString(reader["file"]);
                                    // A null file_size throws here, and the catch below skips the
                                    // id, so it is neither returned nor reported.
                                    Int32 fileSize = Convert.ToInt32(reader["file_size"]);

                                    // Local file information.
                                    if (!string.IsNullOrEmpty(file) && fileSize != 0)
                                    {
                                        string localfile = string.Format("{0}\\{1}", ServerProfile.UPDATE_FILES, file);
                                        // One matching record is enough: if any row names a file
                                        // that exists with exactly file_size bytes, the id counts
                                        // as downloaded. A row for "abc.cab" with file_size 1000
                                        // and a 1000-byte local file keeps "abc" out of the
                                        // result; a 999-byte file puts it in.
                                        if (File.Exists(localfile) && new FileInfo(localfile).Length == fileSize)
                                        {
                                            // Update had been downloaded;
                                            isAllDownloaded = true;
                                        }
                                    }
                                }
                                reader.Close();
                            }

                            if (!isAllDownloaded)
                            {
                                clouds.Add(id);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            cmd.Parameters.Clear();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                //release connection
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return clouds;
        }

        /// <summary>
        /// Inserts one row per entry and returns the total affected-row count. An empty list
        /// returns 0 without taking a connection. A failing row is skipped and the remaining rows
        /// are still inserted.
        /// </summary>
        public int UpdateFileInsert(List<UpdateFilesData> datas)
        {
            if (datas.Count <= 0)
            {
                return 0;
            }
            int result = 0;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.HD);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_om_update_files (update_id, download_url, file, file_size) VALUES (@update_id, @download_url, @file, @file_size)", conn))
                {
                    foreach (UpdateFilesData data in datas)
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@update_id", data.update_id);
                            cmd.Parameters.AddWithValue("@download_url", data.download_url);
                            cmd.Parameters.AddWithValue("@file", data.file);
                            cmd.Parameters.AddWithValue("@file_size", data.file_size);
                            result += cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Clearing after each row keeps AddWithValue from piling up duplicate
                            // parameter names on the reused command.
                            cmd.Parameters.Clear();
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch
            {
            }
            // This sits outside a finally, but it is still reached after any failure because the
            // catch above swallows every exception.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return result;
        }

        /// <summary>
        /// Copies update files from the offline folder named in config into UPDATE_FILES and
        /// records them. Here the candidate ids are the offline file names themselves, not the
        /// not-installed list from MySQL.
        /// </summary>
        private void SynchronizeLocalUpdateFiles()
        {
            // Read config for offline directory
            string offlineDir = string.Empty;
            if (!Config.GetInstance().GetConfigData("server-wu_offline_dir", ref offlineDir))
            {
                // With no config entry, offline synchronization is skipped for this pass.
                return;
            }

            HashSet<string> ids = new HashSet<string>();
            Hashtable offlines = new Hashtable();
            if (!string.IsNullOrEmpty(offlineDir) && Directory.Exists(offlineDir))
            {
                // Get all files with File name without extension
                try
                {
                    DirectoryInfo folder = new DirectoryInfo(offlineDir);
                    foreach (FileInfo nextFile in folder.GetFiles())
                    {
                        // The id is the file name without extension, so "abc.cab" gives "abc". If
                        // two files share an id, the one listed later replaces the earlier one in
                        // offlines.
                        string id = Path.GetFileNameWithoutExtension(nextFile.Name);
                        ids.Add(id);
                        // download_url temporarily holds the full source path; File.Copy uses it
                        // below, and the stored record gets an empty string instead.
                        UpdateFilesData data = new UpdateFilesData(id, nextFile.FullName, nextFile.Name, nextFile.Length);
                        offlines[id] = data;
                    }
                }
                catch
                {
                }
            }

            List<UpdateFilesData> files = new List<UpdateFilesData>();
            // Check for update
            foreach (string id in this.ExtractUndownloadedUpdates(ids))
            {
                if (offlines.Contains(id))
                {
                    UpdateFilesData data = offlines[id] as UpdateFilesData;
                    if (data != null)
                    {
                        string local = string.Format("{0}\\{1}", ServerProfile.UPDATE_FILES, data.file);
                        try
                        {
                            // File.Copy without overwrite throws if the target exists, and the
                            // catch skips that id, so this step never replaces an existing file.
                            File.Copy(data.download_url, local);
                            files.Add(new UpdateFilesData(data.update_id, string.Empty, data.file, data.file_size));
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Success update files record;
            this.UpdateFileInsert(files);
        }
    }

    /// <summary>
    /// Plain data holder for one tbl_om_update_files row. file is a name relative to UPDATE_FILES
    /// and file_size is in bytes.
    /// </summary>
    public class UpdateFilesData
    {
        public string update_id;
        public string download_url;
        public string file;
        public long file_size;

        public UpdateFilesData()
        {
        }

        public UpdateFilesData(string id, string url, string file, long size)
        {
            this.update_id = id;
            this.download_url = url;
            this.file = file;
            this.file_size = size;
        }
    }
}
