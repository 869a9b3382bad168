/*
 * Reads and writes rows of the tbl_backup table and turns an uploaded-file XML message into a
 * BackupModel ready to be stored. AnalysisStreamXml builds the model from the message attributes.
 * InsertBackupData writes models on a connection and transaction that the caller supplies.
 * UpdateBackupDatas and DeleteBackupDatas clear the newest flag on rows, or remove rows, by id in
 * that same kind of transaction, so commit, rollback and the connection's lifetime belong to the
 * caller. The two read methods instead borrow a local MySQL connection from DBCPool, swallow
 * errors, and release it before returning.
 */
using HyperWebServer.Dal.Memcache;
using HyperWebServer.Model.Backup;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;

namespace HyperWebServer.Dal.Backup
{
    internal class BackupDal
    {
        /// <summary>
        /// Inserts each model as its own statement through one reused command. A row that fails is
        /// logged and skipped, so the result is true when at least one row went in, and false for
        /// an empty list or when every row failed. Nothing is committed here: the rows last only if
        /// the caller commits the transaction.
        /// </summary>
        public static bool InsertBackupData(List<BackupModel> models, MySqlConnection conn, MySqlTransaction transaction)
        {
            bool isSuccess = false;
            using (MySqlCommand command = new MySqlCommand("INSERT INTO tbl_backup (uid, fileid, src, url, size, modify_time, file_extension, file_type, backup_name, backup_time, newest_flg, des, state, reason)VALUE (@uid, @fileid, @src, @url, @size, @modify_time, @file_extension, @file_type, @backup_name, @backup_time, @newest_flg, @des, @state, @reason) ", conn))
            {
                // Enlists every insert in the caller's transaction, so a later rollback by the
                // caller undoes them.
                command.Transaction = transaction;
                foreach (var model in models)
                {
                    try
                    {
                        command.Parameters.AddWithValue("@uid", model.Uid);
                        command.Parameters.AddWithValue("@fileid", model.Fileid);
                        command.Parameters.AddWithValue("@src", model.Src);
                        command.Parameters.AddWithValue("@url", model.Url);
                        command.Parameters.AddWithValue("@size", model.Size);
                        command.Parameters.AddWithValue("@modify_time", model.ModifyTime);
                        command.Parameters.AddWithValue("@file_extension", model.FileExtension);
                        command.Parameters.AddWithValue("@file_type", model.FileType);
                        command.Parameters.AddWithValue("@backup_name", model.BackupName);
                        command.Parameters.AddWithValue("@backup_time", model.BackupTime);
                        command.Parameters.AddWithValue("@newest_flg", model.NewestFlg);
                        command.Parameters.AddWithValue("@des", model.Des);
                        command.Parameters.AddWithValue("@state", model.State);
                        command.Parameters.AddWithValue("@reason", model.Reason);
                        command.ExecuteNonQuery();
                        isSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LOG_LEVEL.ERROR, "1-BackupError:" + ex.Message);
                        continue;
                    }
                    finally
                    {
                        // Clearing in finally gives every row, including one that failed, a fresh
                        // parameter set instead of piling up a second copy of each name.
                        command.Parameters.Clear();
                    }
                }
            }
            return isSuccess;
        }

        public static bool UpdateBackupDatas(List<int> ids, MySqlConnection conn, MySqlTransaction transaction)
        {
            bool isSuccess = false;
            string sql = "update tbl_backup set newest_flg = 0 where id in (";
            MySqlCommand command = new MySqlCommand();
            command.Connection = conn;
            command.Transaction = transaction;
            for (int i = 0; i < ids.Count; i++)
            {
                // Only the last placeholder closes the parenthesis; every earlier one is followed
                // by a comma.
                if (i == ids.Count - 1)
                {
                    sql += string.Format("@id{0})", i);
                }
                else
                {
                    sql += string.Format("@id{0},", i);
                }
                command.Parameters.AddWithValue("@id" + i.ToString(), ids[i]);
            }
            try
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                throw new Exception();
            }
            finally
            {
                // The command is disposed whether execution succeeded or threw; the connection
                // stays open for the caller.
                command.Dispose();
            }
            return isSuccess;
        }

        /// <summary>
        /// Parses an uploadfile message and returns a new model marked newest, with BackupTime
        /// taken from the server clock. It returns null when the XML does not parse, the root is
        /// not uploadfile, or a numeric attribute is not a valid number. Missing numeric attributes
        /// fall back to size 0, max_backup_version 3 and reason 0, so size="2048" gives Size 2048
        /// while an absent size gives 0.
        /// </summary>
        public static BackupModel AnalysisStreamXml(string strXml, string uid)
        {
            BackupModel model = new BackupModel();
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced in the incoming text are not
            // fetched.
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.LoadXml(strXml);
                // The path is relative to the document node, so it matches only when uploadfile is
                // the root element.
                XmlElement element = xmldoc.SelectSingleNode("uploadfile") as XmlElement;
                if (element != null)
                {
                    model.Uid = uid;
                    model.Fileid = element.GetAttribute("id");
                    model.ModifyTime = element.GetAttribute("modifytime");
                    model.Src = element.GetAttribute("src");
                    model.Url = element.GetAttribute("url");
                    model.BackupName = element.GetAttribute("guid");
                    model.BackupTime = System.DateTime.Now;
                    model.NewestFlg = 1;
                    model.Des = 0;
                    model.State = 0;
                    string sSize = element.GetAttribute("size");
                    model.Size = string.IsNullOrEmpty(sSize) ? 0 : long.Parse(sSize);
                    string sMaxBackupVersion = element.GetAttribute("max_backup_version");
                    model.MaxBackupVersion = string.IsNullOrEmpty(sMaxBackupVersion) ? 3 : int.Parse(sMaxBackupVersion);
                    string sReason = element.GetAttribute("reason");
                    model.Reason = string.IsNullOrEmpty(sReason) ? 0 : int.Parse(sReason);

                    // Extension and file type come from the suffix cache, looked up by the source
                    // path, not from any attribute in the message.
                    var suffixType = SuffixDatabaseCache.GetInstance().GetSuffixFile(model.Src);
                    model.FileExtension = suffixType.extension;
                    model.FileType = suffixType.filetype;
                }
                else
                {
                    model = null;
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }

        /// <summary>
        /// Returns the backup rows of one file for a user, with only id, size, url, file type and
        /// backup time filled in. Any database or conversion error is swallowed, so the list may be
        /// empty or hold only the rows read before the error.
        /// </summary>
        public static List<BackupModel> GetBackupModelData(string uid, string fileid)
        {
            List<BackupModel> lstData = new List<BackupModel>();
            string sql = "SELECT id, size, url, file_type, backup_time FROM tbl_backup WHERE uid=@uid AND fileid = @fileid;";
            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    command.Parameters.AddWithValue("@fileid", fileid);

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lstData.Add(new BackupModel()
                            {
                                Id = int.Parse(reader["id"].ToString()),
                                Size = long.Parse(reader["size"].ToString()),
                                Url = DBHelper.GetString(reader["url"]),
                                FileType = int.Parse(reader["file_type"].ToString()),
                                BackupTime = Convert.ToDateTime(reader["backup_time"].ToString()),
                            });
                        }
                        reader.Close();
                    }
                }
            }
            catch { }
            // Released outside the try so the pooled connection goes back even after an error.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstData;
        }

        /// <summary>
        /// Looks up the url of one backup row. The result stays empty when no row matches or the
        /// query fails; if several rows matched, the last one read wins.
        /// </summary>
        public static string GetBackupUrlDataById(string id)
        {
            string sUrl = string.Empty;
            string sql = "SELECT url FROM tbl_backup WHERE id=@id;";
            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@id", id);

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            sUrl = DBHelper.GetString(reader["url"]);
                        }
                        reader.Close();
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return sUrl;
        }
        /// <summary>
        /// Deletes rows by id in the caller's transaction, using the same placeholder scheme as
        /// UpdateBackupDatas. The inner rethrow is caught by the outer empty catch, so any failure,
        /// including an empty list, comes back as false rather than as an exception.
        /// </summary>
        public static bool DeleteBackupDatas(List<int> ids, MySqlConnection conn, MySqlTransaction transaction)
        {
            bool isSuccess = false;
            string sql = "DELETE FROM tbl_backup WHERE id in (";
            try
            {
                MySqlCommand command = new MySqlCommand();
                command.Connection = conn;
                command.Transaction = transaction;
                for (int i = 0; i < ids.Count; i++)
                {
                    if (i == ids.Count - 1)
                    {
                        sql += string.Format("@id{0})", i);
                    }
                    else
                    {
                        sql += string.Format("@id{0},", i);
                    }
                    command.Parameters.AddWithValue("@id" + i.ToString(), ids[i]);
                }
                try
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    isSuccess = true;
                }
                catch
                {
                    throw new Exception();
                }
                finally
                {
                    command.Dispose();
                }
            }
            catch
            { }

            return isSuccess;
        }
    }
}
