/*
 * Records which files a client wants backed up and keeps versioned backup records in MySQL.
 * UploadBackupFileHandle parses a list of files from the request body. In one transaction it
 * replaces the user's rows in tbl_backup_wait and rebuilds the wait counts in tbl_report_backup.
 * UploadFileDeepHandle takes the XML description of one uploaded file and finds its earlier
 * versions in tbl_backup by fileid or by src. In one transaction it then drops the oldest versions
 * beyond the user's limit, clears newest_flg on the rest, inserts the new row and adjusts the
 * report counts and sizes; files on disk are deleted only after the commit.
 */
using System;
using ServerCore;
using ServerCore.PO;

using System.Security.Cryptography;
using System.Xml;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using NSEC.Util;
using Common.DB;
using MySql.Data.MySqlClient;
using Common.Handler;
using System.Linq;

namespace FileBackupServer.RequestHandler
{
    /// <summary>
    /// One file entry, filled either from client XML or from a tbl_backup row; id is the tbl_backup
    /// key and is set only on rows read from the database.
    /// </summary>
    public class FileUploadData
    {
        /// <summary>
        /// Empty by default; only UploadFileDeepHandle sets it, and the transactional InsertBackup
        /// writes it as the row's uid.
        /// </summary>
        public string uid = "";
        public int id;
        public string fileid;
        public string src = "";
        /// <summary>
        /// Stored in the backup_name column.
        /// </summary>
        public string guid;
        public DateTime modifytime;
        public DateTime backuptime;
        public string url = "";
        public int state;
        /// <summary>
        /// Type number that SuffixHandler gives for the file's suffix; it selects which report
        /// columns a count goes to.
        /// </summary>
        public int filetype;
        /// <summary>
        /// Size sent by the client or read from tbl_backup; it is summed into the report size
        /// columns.
        /// </summary>
        public double size;
    }

    /// <summary>
    /// A tbl_backup row as read by the single-file FileDataCheck; date holds the row's modify_time
    /// and is the sort key for picking the oldest versions.
    /// </summary>
    public class FileSelectParam
    {
        public int id;
        public DateTime date;
        public string url;
    }

    /// <summary>
    /// Accumulator for one report row change, keyed by day and file type. count and size are deltas
    /// added onto the row, so they can be negative when versions are removed.
    /// </summary>
    public class FileReportBackup
    {
        public int filetype;
        public int count;
        public double size;
        public DateTime date;
    }

    /// <summary>
    /// FilebackupDeepハンドラ関数
    /// </summary>
    public static class FileBackupDeepHandler
    {
        /// <summary>
        /// バックアップ対象ファイル情報アップロード
        /// </summary>
        /// <param name="req">リクエスト情報</param>
        /// <returns>レスポンス情報</returns>
        public static ResponseInfo UploadBackupFileHandle(RequestInfo req)
        {
            // If the body is missing, this response is returned without its error being set here.
            ResponseInfo response = new ResponseInfo();

            // Bodyチェック
            if (req.body == null)
            {
                return response;
            }
            
            try
            {
                // Parse errors from Load, and exceptions from opening the connection or
                // transaction in InsertWaitBackup, land in the catch below. Statement failures
                // inside InsertWaitBackup are rolled back there and do not reach it.
                List<FileUploadData> data = GetFileUpdateData(req.body);
                InsertWaitBackup(req.uid, data);

                response.error = TSError.TS_ERROR_SUCCESS;
            }
            catch
            {
                response.error = TSError.TS_ERROR_EXCEPTION;
            }

            return response;
        }


        /// <summary>
        /// Reads the child elements of root, each with id, src and modifyTime attributes. A child
        /// whose date cannot be converted throws and is skipped, as does one with no attributes,
        /// such as a text or comment node, whose Attributes is null. The rest are kept in document
        /// order. A missing or empty modifyTime falls back to the current time, formatted and
        /// parsed back in the current culture.
        /// </summary>
        private static List<FileUploadData> GetFileUpdateData(Stream xml)
        {
            List<FileUploadData> datas = new List<FileUploadData>();

            // Xml解析
            XmlDocument oXml = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities named in the
            // body.
            oXml.XmlResolver = null;
            oXml.Load(xml);
            // A bare name here matches only a document element called root; any other root element
            // gives an empty list.
            XmlNode root = oXml.SelectSingleNode("root");
            if (root != null && root.Attributes != null)
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    try
                    {
                        datas.Add(new FileUploadData
                        {
                            fileid = GetAttribute(node.Attributes["id"], ""),
                            src = GetAttribute(node.Attributes["src"], ""),
                            modifytime = Convert.ToDateTime(GetAttribute(node.Attributes["modifyTime"], DateTime.Now.ToString())),
                        });
                    }
                    catch
                    {
                    }
                }
            }
            return datas;
        }

        /// <summary>
        /// Replaces the user's whole wait list in one transaction. Old wait rows are deleted, each
        /// entry is inserted, every wait column of the user's report rows is zeroed, and then the
        /// new counts are added back. Zeroing before UpdateBackupWaitReport means the report ends
        /// up holding only this list's counts. A failure in any statement rolls all of it back and
        /// is not rethrown.
        /// </summary>
        private static void InsertWaitBackup(string uid, List<FileUploadData> datas)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CENTER);
            MySqlTransaction transaction = conn.BeginTransaction();
            MySqlCommand command = new MySqlCommand()
            {
                Connection = conn,
                Transaction = transaction,
            };

            try
            {
                // 待機情報削除
                string sql = @"DELETE FROM tbl_backup_wait WHERE uid=@uid;";
                command.Parameters.AddWithValue("@uid", uid);
                command.CommandText = sql;
                command.ExecuteNonQuery();
                // The command is reused for every statement, so its parameters are cleared after
                // each one and the next statement starts with an empty list.
                command.Parameters.Clear();

                //レポート情報登録、バックアップ待機情報insert
                Hashtable waithtdata = GetWaitCount(uid, command, datas);

                // 待機情報削除
                sql = @"UPDATE tbl_report_backup SET docwait=0,picturewait=0,drawwait=0,mediawait=0,otherwait=0 WHERE uid=@uid;";
                command.Parameters.AddWithValue("@uid", uid);
                command.CommandText = sql;
                command.ExecuteNonQuery();
                command.Parameters.Clear();

                // 週間日報情報更新
                UpdateBackupWaitReport(uid, waithtdata, command);

                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }

        private static void FileDataCheck(string uid, List<FileUploadData> datas, int flg=0)
        {
            Hashtable htInfo = GetFilebackupInfo(uid, datas, flg);
            UpdateBackupData(uid, datas, htInfo);
        }

        /// <summary>
        /// バックアップ対象ファイルから待機情報取得
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="datas">datas</param>
        private static Hashtable GetWaitCount(string uid,MySqlCommand command, List<FileUploadData> datas)
        {
            // Inserts one tbl_backup_wait row per entry and counts the entries by the current day
            // plus file type. INSERT IGNORE skips a row that clashes with an existing key instead
            // of failing. An entry whose insert throws is skipped and not counted, and the finally
            // clears its parameters so the next entry binds fresh values.
            Hashtable htData = new Hashtable();

            // An empty list inserts nothing and yields an empty table, so UpdateBackupWaitReport
            // then writes nothing.
            if (datas.Count <= 0)
            {
                return htData;
            }

            // データを整理
            string sql = "INSERT IGNORE INTO tbl_backup_wait(uid,fileid,src,url,size,modify_time,file_extension,file_type) VALUES (@uid,@fileid,@src,@url,@size,@modifytime,@extension,@filetype)";
            // CommandText is set once; only the parameter values change per entry.
            command.CommandText = sql;

            foreach (FileUploadData data in datas)
            {
                try
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    command.Parameters.AddWithValue("@fileid", data.fileid);
                    command.Parameters.AddWithValue("@src", data.src);
                    command.Parameters.AddWithValue("@url", data.url);
                    command.Parameters.AddWithValue("@size", data.size);
                    command.Parameters.AddWithValue("@modifytime", data.modifytime);
                    // GetExtension keeps the dot, so a src of report.docx gives *.docx and a name
                    // with no extension gives just *. This pattern is both stored and used to look
                    // up the type number.
                    string extension = "*" + System.IO.Path.GetExtension(data.src);
                    command.Parameters.AddWithValue("@extension", extension);
                    int type = SuffixHandler.GetInstance().GetSuffixType(extension);
                    command.Parameters.AddWithValue("@filetype", type);
                    command.ExecuteNonQuery();

                    // The key is the eight-digit day followed by the type; because the day part
                    // has a fixed length, keys for different types on the same day cannot collide.
                    string ssql = DateTime.Now.ToString("yyyyMMdd") + type.ToString();

                    FileReportBackup backupInfo = new FileReportBackup();
                    if (htData.ContainsKey(ssql))
                    {
                        backupInfo = htData[ssql] as FileReportBackup;
                        if (backupInfo == null)
                        {
                            backupInfo = new FileReportBackup()
                            {
                                filetype = type,
                                date = DateTime.Now,
                            };
                        }
                    }
                    else
                    {
                        backupInfo.filetype = type;
                        backupInfo.date = DateTime.Now;
                    }
                    // The increment comes after ExecuteNonQuery returns, so an entry whose insert
                    // threw is not counted.
                    backupInfo.count += 1;
                    htData[ssql] = backupInfo;
                }
                catch
                { }
                finally
                {
                    command.Parameters.Clear();
                }
            }

            return htData;
        }

        /// <summary>
        /// バックアップ情報取得
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="datas">datas</param>
        private static Hashtable GetFilebackupInfo(string uid, List<FileUploadData> datas, int flg)
        {
            // Reads the existing tbl_backup rows for the given files and groups them by fileid;
            // flg 0 matches on src and any other value matches on fileid. With flg 0, rows found
            // by src are grouped under whatever fileid they are stored with. A database error is
            // swallowed and leaves an empty or partial table, which UpdateBackupData treats as
            // having fewer earlier versions.
            Hashtable htBackupData = new Hashtable();

            // Mysql操作
            MySqlCommand selectCommand = new MySqlCommand();

            //対象データ取得
            string selectSql;
            if (flg==0)
            {
                selectSql = "SELECT id,fileid,url,modify_time,file_type,size,backup_time FROM tbl_backup WHERE uid=@uid AND src IN (";
                for (int i = 0; i < datas.Count; i++)
                {
                    // One placeholder is added per entry and the parenthesis is closed on the
                    // last; two entries give IN (@src0,@src1).
                    selectSql += i == datas.Count - 1 ? string.Format("@src{0})", i) : string.Format("@src{0},", i);
                    selectCommand.Parameters.AddWithValue("@src" + i.ToString(), datas[i].src);
                }
            }
            else
            {
                selectSql = "SELECT id,fileid,url,modify_time,file_type,size,backup_time FROM tbl_backup WHERE uid=@uid AND fileid IN (";
                for (int i = 0; i < datas.Count; i++)
                {
                    selectSql += i == datas.Count - 1 ? string.Format("@id{0})", i) : string.Format("@id{0},", i);
                    selectCommand.Parameters.AddWithValue("@id" + i.ToString(), datas[i].fileid);
                }
            }

            // コネクション取得
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CENTER);
            // Parameters are bound by name, so adding @uid after the list does not matter.
            selectCommand.Parameters.AddWithValue("@uid", uid);

            try
            {
                selectCommand.Connection = conn;
                selectCommand.CommandText = selectSql;
                using (MySqlDataReader reader = selectCommand.ExecuteReader())
                {
                    // データを整理
                    while (reader.Read())
                    {
                        string ssql = reader["fileid"].ToString();
                        List<FileUploadData> htdata = new List<FileUploadData>();
                        if (htBackupData.ContainsKey(ssql))
                        {
                            htdata = htBackupData[ssql] as List<FileUploadData>;
                            if (htdata == null)
                            {
                                htdata = new List<FileUploadData>();
                            }
                        }
                        htdata.Add(new FileUploadData
                        {
                            id = Convert.ToInt32(reader["id"]),
                            fileid = ssql,
                            modifytime = Convert.ToDateTime(reader["modify_time"]),
                            url = reader["url"] == null || reader["url"] == DBNull.Value ? "" : reader["url"].ToString(),
                            filetype = Convert.ToInt32(reader["file_type"]),
                            size=Convert.ToDouble(reader["size"]),
                            backuptime = Convert.ToDateTime(reader["backup_time"]),
                        });
                        htBackupData[ssql] = htdata;
                    }
                    reader.Close();
                }
            }
            catch
            {
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return htBackupData;
        }
        /// <summary>
        /// バックアップ情報更新
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="files">バックアップファイル情報</param>
        /// <param name="datas">backup_tableから詣でた情報</param>
        private static void UpdateBackupData(string uid, List<FileUploadData> files, Hashtable datas)
        {
            // For each fileid group, versions are sorted by modify time. The oldest n - count + 1
            // are deleted so that, once the new one is added, the user's limit holds; the rest
            // have newest_flg cleared. For example, with count 3 and 4 stored versions, delcount
            // is 2: the two oldest go, two are flagged 0 and the insert adds the new newest,
            // leaving 3. With 1 stored version and count 3, delcount is -1, the loop starts at 0
            // and that version is only flagged.
            List<int> optdatas = new List<int>();
            List<FileUploadData> deletedatas = new List<FileUploadData>();

            //バックアップ数取得
            int count = FileBackupCount.GetInstance().GetCount(uid);

            foreach (DictionaryEntry de in datas)
            {
                List<FileUploadData> htdata = de.Value as List<FileUploadData>;
                if (htdata != null)
                {
                    htdata = htdata.OrderBy(s => s.modifytime).ToList();
                    // If count is 0 or negative, delcount exceeds the group size, so every version
                    // is deleted and none is flagged.
                    int delcount = htdata.Count() - count + 1;
                    //バックアップ情報が削除対象になる場合
                    if (delcount > 0)
                    {
                        deletedatas.AddRange(htdata.OrderBy(s => s.modifytime).Take(delcount).ToList());
                    }
                    for (int i = delcount < 0 ? 0 : delcount; i < htdata.Count; i++)
                    {
                        optdatas.Add(htdata[i].id);
                    }
                }
            }

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CENTER);
            MySqlTransaction transaction = conn.BeginTransaction();
            MySqlCommand command = new MySqlCommand()
            {
                Connection = conn,
                Transaction = transaction,
            };
            // All four steps run in one transaction. UpdateBackupReport reads the sizes and backup
            // times held in deletedatas, which stay in memory after their rows are removed.
            try
            {
                //古い情報を削除
                DeleteOldBackup(command, deletedatas);

                //古い情報を更新
                UpdateOldInfo(command, optdatas);
                
                //新規登録
                InsertBackup(command, files);

                UpdateBackupReport(command, uid, files, deletedatas);

                // Files are removed from disk only after the commit succeeds, so a rollback leaves
                // every file still in place. A failed file delete is ignored and does not affect
                // the committed rows.
                transaction.Commit();

                foreach (FileUploadData data in deletedatas)
                {
                    try
                    {
                        // Null means the url resolves outside the user's backup folder; such a file
                        // is not touched.
                        string path = GetBackupFilePath(uid, data.url);
                        if (path != null)
                        {
                            System.IO.File.Delete(path);
                        }
                    }
                    catch
                    { }
                }
            }
            catch (Exception catche)
            {
                // An error from any step, including the generic exceptions the helpers rethrow,
                // rolls back every statement; it is logged and not rethrown.
                transaction.Rollback();
                Logger.Log(LOG_LEVEL.ERROR, "BACKUPDATA_COMMIT_ERROR!!" + catche.Message + ",,," + catche.StackTrace);
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
                transaction.Dispose();
                command.Dispose();
            }
        }

        /// <summary>
        /// 古い情報を削除
        /// </summary>
        /// <param name="command">Mysqlcommand</param>
        /// <param name="deletedatas">削除対象ファイル</param>
        private static void DeleteOldBackup(MySqlCommand command, List<FileUploadData> deletedatas)
        {
            if (deletedatas.Count <= 0)
            {
                return;
            }

            // Deletes by primary key in one statement. The @id0.. placeholders are cleared in the
            // finally so that UpdateOldInfo can reuse the same names on the shared command.
            string sql = @" DELETE FROM tbl_backup WHERE id IN ( ";
            for (int i = 0; i < deletedatas.Count; i++)
            {
                sql += i == deletedatas.Count - 1 ? string.Format("@id{0})", i) : string.Format("@id{0},", i);
                command.Parameters.AddWithValue("@id" + i.ToString(), deletedatas[i].id);
            }
            try
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
            catch
            {
                // Any failure is rethrown so that UpdateBackupData rolls the transaction back.
                throw new Exception();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Marks the kept older versions as no longer newest; the row InsertBackup then adds
        /// carries newest_flg 1. An empty list issues no statement.
        /// </summary>
        private static void UpdateOldInfo(MySqlCommand command, List<int> ids)
        {
            if (ids.Count <= 0)
            {
                return;
            }

            string sql = @"UPDATE tbl_backup SET newest_flg = 0 WHERE id IN ( ";
            for (int i = 0; i < ids.Count; i++)
            {
                sql += i == ids.Count - 1 ? string.Format("@id{0})", i) : string.Format("@id{0},", i);
                command.Parameters.AddWithValue("@id" + i.ToString(), ids[i]);
            }
            try
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
            catch
            {
                throw new Exception();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Inserts one tbl_backup row per file with newest_flg 1 and the backup time the client
        /// sent. INSERT IGNORE drops a row that clashes with an existing key without raising an
        /// error; any other failure is rethrown to abort the transaction.
        /// </summary>
        private static void InsertBackup(MySqlCommand command, List<FileUploadData> datas)
        {
            if (datas.Count <= 0)
            {
                return;
            }

            string sql = "INSERT IGNORE INTO tbl_backup(uid,fileid,src,url,size,modify_time,file_extension,backup_name,backup_time,newest_flg,file_type)";
            sql += " VALUES (@uid,@fileid, @src, @url, @size, @modifytime, @extension, @backupname,@backuptime,1,@filetype);";

            command.CommandText = sql;

            foreach (FileUploadData ssqldata in datas)
            {
                command.Parameters.AddWithValue("@uid", ssqldata.uid);
                // With no fileid from the client, one is derived from the CRC32 of uid followed by
                // src, so the same user and path always give the same id.
                string fileid = string.IsNullOrEmpty(ssqldata.fileid)? CRC32.GetCRC32(ssqldata.uid + ssqldata.src) : ssqldata.fileid;
                command.Parameters.AddWithValue("@fileid", fileid);
                command.Parameters.AddWithValue("@src", ssqldata.src);
                command.Parameters.AddWithValue("@url", ssqldata.url);
                command.Parameters.AddWithValue("@size", ssqldata.size);
                command.Parameters.AddWithValue("@modifytime", ssqldata.modifytime);
                command.Parameters.AddWithValue("@backupname", ssqldata.guid);
                string suffix = "*" + System.IO.Path.GetExtension(ssqldata.src);
                command.Parameters.AddWithValue("@extension", suffix);
                // The type is recomputed from the suffix here; UploadFileDeepHandle computes the
                // same value for the report.
                int type = SuffixHandler.GetInstance().GetSuffixType(suffix);
                command.Parameters.AddWithValue("@filetype", type);
                command.Parameters.AddWithValue("@backuptime", ssqldata.backuptime);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw new Exception();
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Adds each day-and-type wait count to the matching column of the user's report row,
        /// inserting the row when no row with that key exists. Types 1 to 4 map to doc, picture,
        /// draw and media, and any other type goes to other. A failing statement is rethrown so
        /// that InsertWaitBackup rolls back.
        /// </summary>
        private static void UpdateBackupWaitReport(string uid, Hashtable htData, MySqlCommand command)
        {
            if (htData.Count <= 0)
            {
                return;
            }
            foreach (DictionaryEntry de in htData)
            {
                FileReportBackup info = de.Value as FileReportBackup;
                if (info != null)
                {
                    string sql = " INSERT INTO tbl_report_backup ";
                    switch (info.filetype)
                    {
                        case 1:
                            sql += " (uid,date,docwait) VALUES (@uid, @date, @count) ON DUPLICATE KEY UPDATE docwait = docwait+@count ";
                            break;
                        case 2:
                            sql += " (uid,date,picturewait) VALUES (@uid, @date, @count) ON DUPLICATE KEY UPDATE picturewait = picturewait+@count ";
                            break;
                        case 3:
                            sql += " (uid,date,drawwait) VALUES (@uid, @date, @count) ON DUPLICATE KEY UPDATE drawwait = drawwait+@count ";
                            break;
                        case 4:
                            sql += " (uid,date,mediawait) VALUES (@uid, @date, @count) ON DUPLICATE KEY UPDATE mediawait = mediawait+@count ";
                            break;
                        default:
                            sql += " (uid,date,otherwait) VALUES (@uid, @date, @count) ON DUPLICATE KEY UPDATE otherwait = otherwait+@count ";
                            break;
                    }

                    command.CommandText = sql;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@uid", uid);
                    command.Parameters.AddWithValue("@count", info.count);
                    // The date is written as yyyyMMdd text, the same form as the key's day part.
                    command.Parameters.AddWithValue("@date", info.date.ToString("yyyyMMdd"));
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        throw new Exception();
                    }
                }
            }
        }

        /// <summary>
        /// 週間日報更新
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="news">更新後情報</param>
        private static void UpdateBackupReport(MySqlCommand command, string uid, List<FileUploadData> news, List<FileUploadData> deletes)
        {
            // Nets removed and added versions per backup day and type, then applies each total to
            // tbl_report_backup. For example, a deleted type-1 version of 2000 bytes backed up on
            // day A and a new type-1 file of 3000 bytes backed up on day B give two updates: day A
            // adds -1 and -2000, day B adds 1 and 3000. If both fall on day A, one update adds 0
            // and 1000.
            Hashtable htData = new Hashtable();
            foreach (FileUploadData data in deletes)
            {
                // Deleted versions use the backup time and type read from tbl_backup, so each
                // decrement targets the same day and type under which the version was added.
                string ssql = data.backuptime.ToString("yyyyMMdd") + data.filetype.ToString();

                FileReportBackup info = new FileReportBackup();
                if (htData.ContainsKey(ssql))
                {
                    info = htData[ssql] as FileReportBackup;
                    if (info == null)
                    {
                        info = new FileReportBackup() {
                            filetype=data.filetype,
                            date=data.backuptime,
                        };
                    }
                }
                else
                {
                    info.filetype = data.filetype;
                    info.date = data.backuptime;
                }
                info.count -= 1;
                info.size -= data.size;

                htData[ssql] = info;
            }

            foreach (FileUploadData data in news)
            {
                string ssql = data.backuptime.ToString("yyyyMMdd") + data.filetype.ToString();

                FileReportBackup info = new FileReportBackup();
                if (htData.ContainsKey(ssql))
                {
                    info = htData[ssql] as FileReportBackup;
                    if (info == null)
                    {
                        info = new FileReportBackup()
                        {
                            filetype= data.filetype,
                            date=data.backuptime,
                        };
                    }
                }
                else
                {
                    info.filetype = data.filetype;
                    info.date = data.backuptime;
                }
                info.count += 1;
                info.size += data.size;

                htData[ssql] = info;
            }

            // With no deletions and no new files there is no report change.
            if (htData.Count <= 0)
            {
                return;
            }

            //レポート情報
            foreach (DictionaryEntry de in htData)
            {
                FileReportBackup info = de.Value as FileReportBackup;
                if (info != null)
                {
                    string sql = " INSERT INTO tbl_report_backup ";
                    switch(info.filetype)
                    {
                        case 1:
                            // Type numbers map to the same categories as in
                            // UpdateBackupWaitReport, here updating the count and size columns. A
                            // row created by the insert branch starts with the delta itself, which
                            // is negative for a day that has only deletions.
                            sql += " (uid,date,document,docsize) VALUES (@uid, @date, @count, @size) ON DUPLICATE KEY UPDATE document = document + @count,docsize=docsize + @size";
                            break;
                        case 2:
                            sql += " (uid,date,picture,picturesize) VALUES (@uid, @date, @count, @size) ON DUPLICATE KEY UPDATE picture = picture + @count,picturesize=picturesize + @size";
                            break;
                        case 3:
                            sql += " (uid,date,draw,drawsize) VALUES (@uid, @date, @count, @size) ON DUPLICATE KEY UPDATE draw = draw + @count,drawsize=drawsize + @size";
                            break;
                        case 4:
                            sql += " (uid,date,media,mediasize) VALUES (@uid, @date, @count, @size) ON DUPLICATE KEY UPDATE media = media + @count,mediasize=mediasize + @size";
                            break;
                        default:
                            sql += " (uid,date,other,othersize) VALUES (@uid, @date, @count, @size) ON DUPLICATE KEY UPDATE other = other + @count,othersize=othersize + @size";
                            break;
                    }

                    command.CommandText = sql;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@uid", uid);
                    command.Parameters.AddWithValue("@count", info.count);
                    command.Parameters.AddWithValue("@size", info.size);
                    command.Parameters.AddWithValue("@date", info.date.ToString("yyyyMMdd"));
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        throw new Exception();
                    }
                    finally
                    {
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// バックアップファイル情報をDBにUpdate
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="file">filename</param>
        /// <param name="req">RequestInfo</param>
        /// <returns></returns>
        public static bool UploadFileDeepHandle(string uid, string file, RequestInfo req)
        {
            // Body(XML)を解析
            string xmlString = string.Empty;
            // Nothing is read unless the request reports additional data and carries its stream.
            // The method returns true in every case, including read, parse and database failures,
            // which are logged or swallowed.
            if (req.additionalLen > 0 && req.additional != null)
            {
                //ファイルストリームで読み込む
                StreamReader reader = null;
                try
                {
                    reader = new StreamReader(req.additional);
                    // The whole stream is read as text; if reading fails, xmlString stays empty
                    // and no record is written.
                    xmlString = reader.ReadToEnd();
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.WARN, "Backup Error!" + e);
                }
                finally
                {
                    if (reader != null)
                    {
                        // Closing the reader also closes the req.additional stream it wraps.
                        reader.Close();
                    }
                }

                //ファイル情報チェック
                try
                {
                    if (!string.IsNullOrEmpty(xmlString))
                    {
                        FileUploadData fileinfo = GetFileData(xmlString);
                        fileinfo.uid = uid;
                        // The report counts the file under its suffix's category, as InsertBackup stores it.
                        fileinfo.filetype = SuffixHandler.GetInstance().GetSuffixType("*" + System.IO.Path.GetExtension(fileinfo.src));

                        // A client-supplied id selects earlier versions by fileid; without one,
                        // they are matched by src.
                        int flg = string.IsNullOrEmpty(fileinfo.fileid) ? 0 : 1;
                        // FileDataCheck reads the earlier versions, then UpdateBackupData prunes
                        // them and inserts the new row in one transaction.
                        FileDataCheck(uid, new List<FileUploadData>() { fileinfo }, flg);
                    }
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// XMLからデータを取得
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private static FileUploadData GetFileData(string xml)
        {
            // Reads the attributes of the single uploadfile element. Names are case-sensitive, so
            // modifytime here is lower case, unlike modifyTime in the list format. Missing or
            // empty values take defaults: empty strings, size 0 and the current time for both
            // dates. If the root is not uploadfile, only uid, src and url keep their empty
            // defaults and the other strings stay null. If a conversion fails, fields already set
            // keep their values and the object is still returned.
            FileUploadData data = new FileUploadData();
            XmlDocument oXml = new XmlDocument();
            oXml.XmlResolver = null;
            try
            {
                oXml.LoadXml(xml);

                XmlNode root = oXml.SelectSingleNode("uploadfile");
                if (root != null && root.Attributes != null)
                {
                    data.src = GetAttribute(root.Attributes["src"], "");
                    data.size = Convert.ToDouble(GetAttribute(root.Attributes["size"], "0"));
                    data.modifytime = Convert.ToDateTime(GetAttribute(root.Attributes["modifytime"], DateTime.Now.ToString()));
                    data.guid = GetAttribute(root.Attributes["guid"], "");
                    data.url = GetAttribute(root.Attributes["url"], "");
                    data.backuptime = Convert.ToDateTime(GetAttribute(root.Attributes["backuptime"], DateTime.Now.ToString()));
                    data.fileid = GetAttribute(root.Attributes["id"], "");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("get_data_error!!" + e);
            }

            return data;
        }

        /// <summary>
        /// バックアップ対象ファイルからDB情報取得、情報調整
        /// </summary>
        /// <param name="data">ファイル情報</param>
        private static void FileDataCheck(FileUploadData data)
        {
            // Prunes one file's versions using separate statements on one connection, with no
            // transaction. Every stored version with this src is flagged as not newest, then the
            // oldest n - count + 1 are deleted from tbl_backup and from disk. For example, with
            // count 2 and 3 stored versions, all three are flagged, the two oldest are deleted and
            // one remains for a new version to join. Each step swallows its own errors.
            string sql = "SELECT id,url,modify_time FROM tbl_backup WHERE uid=@uid AND src=@src;";
            List<FileSelectParam> datas = new List<FileSelectParam>();

            MySqlCommand command = new MySqlCommand();
            command.Parameters.AddWithValue("@uid", data.uid);
            command.Parameters.AddWithValue("@src", data.src);

            // コネクション取得
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CENTER);
            try
            {
                command.CommandText = sql;
                command.Connection = conn;
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    // データを整理
                    while (reader.Read())
                    {
                        datas.Add(new FileSelectParam
                        {
                            id = Convert.ToInt32(reader["id"]),
                            date = Convert.ToDateTime(reader["modify_time"]),
                            url = reader["url"] == null || reader["url"] == DBNull.Value ? "" : reader["url"].ToString(),
                        });
                    }
                    reader.Close();
                }
            }
            catch
            {
            }

            //バックアップ数取得
            int count = FileBackupCount.GetInstance().GetCount(data.uid);

            //フラグ更新
            if (datas.Any())
            {
                string ssql = "";
                for (int i = 0; i < datas.Count(); i++)
                {
                    // The @id parameters join @uid and @src on the same command; the UPDATE refers
                    // only to the ids.
                    command.Parameters.AddWithValue("@id" + i.ToString(), datas[i].id);
                    ssql += i == datas.Count() - 1 ? string.Format("@id{0})", i) : string.Format("@id{0},", i);
                }
                sql = "UPDATE tbl_backup SET newest_flg = 0 WHERE id IN (" + ssql;

                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch
                {
                }
            }

            //削除対象決定
            int delcount = datas.Count() - count + 1;

            if (datas.Count() > 0 && delcount > 0)
            {

                string ssql = "";
                datas = datas.OrderBy(s => s.date).Take(datas.Count() - count + 1).ToList();
                sql = "DELETE FROM tbl_backup WHERE id IN (";
                for (int i = 0; i < datas.Count(); i++)
                {
                    ssql += i == datas.Count() - 1 ? string.Format("@id{0})", i) : string.Format("@id{0},", i);
                    // @id0.. were bound to the unsorted list for the flag update; rebind them to
                    // the oldest versions whose files are deleted below.
                    command.Parameters["@id" + i.ToString()].Value = datas[i].id;
                }
                sql += ssql;

                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();

                    foreach(FileSelectParam delete in datas)
                    {
                        //ファイル削除
                        string path = GetBackupFilePath(data.uid, delete.url);
                        if (path != null)
                        {
                            // The files are deleted only after the DELETE succeeds; a delete that
                            // throws ends the loop and leaves the later files in place.
                            System.IO.File.Delete(path);
                        }
                    }
                }
                catch
                {
                }
            }

            command.Dispose();
            command = null;
            DBCPool.GetInstance().ReleaseConnection(conn);
        }

        /// <summary>
        /// Inserts a single row on its own connection. Unlike the transactional overload, it takes
        /// backup_time from the database clock via NOW(), stores fileid exactly as given, and uses
        /// a plain INSERT, so a key clash fails and is only printed to the console.
        /// </summary>
        private static void InsertBackup(FileUploadData data)
        {
            string sql = "INSERT INTO tbl_backup(uid,fileid,src,url,size,modify_time,file_extension,backup_name,backup_time,newest_flg,file_type)";
            sql += " VALUES (@uid,@fileid, @src, @url, @size, @modifytime, @extension, @backupname, NOW(),1,@filetype);";

            // コネクション取得
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CENTER);

            using (MySqlCommand command = new MySqlCommand(sql, conn))
            {
                command.Parameters.AddWithValue("@uid", data.uid);
                command.Parameters.AddWithValue("@fileid", data.fileid);
                command.Parameters.AddWithValue("@src", data.src);
                command.Parameters.AddWithValue("@url", data.url);
                command.Parameters.AddWithValue("@size", data.size);
                command.Parameters.AddWithValue("@modifytime", data.modifytime);
                command.Parameters.AddWithValue("@backupname", data.guid);
                string suffix = "*"+System.IO.Path.GetExtension(data.src);
                command.Parameters.AddWithValue("@extension", suffix);
                command.Parameters.AddWithValue("@filetype", SuffixHandler.GetInstance().GetSuffixType(suffix));

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Console.WriteLine("data_insert_error!!" + e);
                }
                finally
                {
                    command.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
        }

        /// <summary>
        /// url is appended to the server directory as-is, so it should start with a separator. The
        /// path must stay inside the user's own backup folder (server directory\backup\file\uid\),
        /// so a url naming another user's file, or a sibling folder such as the uid plus "2",
        /// gives null.
        /// </summary>
        private static string GetBackupFilePath(string uid, string url)
        {
            // baseDir is the folder holding the running assembly, fully resolved so that it
            // matches the start of fullPath.
            string baseDir = System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
            string fullPath = System.IO.Path.GetFullPath(String.Format("{0}{1}", baseDir, url));
            string prefix = System.IO.Path.Combine(baseDir, "backup", "file") + System.IO.Path.DirectorySeparatorChar + uid + System.IO.Path.DirectorySeparatorChar;
            // The comparison ignores case; the trailing separator in the prefix is what rules out
            // folders whose names merely start with the uid.
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }

        /// <summary>
        /// Returns the node's value, or str when the node is missing or its value is empty, so an
        /// attribute written as id="" is treated as absent.
        /// </summary>
        private static string GetAttribute(XmlNode node, string str)
        {
            string defaultStr = str;
            if (node != null && !string.IsNullOrEmpty(node.Value))
            {
                defaultStr = node.Value;
            }
            return defaultStr;
        }
    }
}
