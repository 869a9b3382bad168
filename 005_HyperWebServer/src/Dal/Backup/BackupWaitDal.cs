/*
 * Turns an uploaded XML list of files awaiting backup into pending-backup rows for one user. It
 * stores those rows in tbl_backup_wait and removes a row once its file has been backed up.
 * AnalysisStreamXml reads each item element into a model, and InsertBackupWaitData then writes the
 * models one at a time on a pooled connection. DeleteBackupWaitData runs inside a transaction the
 * caller supplies. Parsing and insertion signal trouble only by returning fewer models, while
 * deletion throws so the caller can roll back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using MySql.Data.MySqlClient;
using HyperWebServer.Model.Backup;
using Common;
using Common.DB;
using HyperWebServer.Util;
using NSEC.Util;

namespace HyperWebServer.Dal.Backup
{
    class BackupWaitDal
    {
        /// <summary>
        /// 插入待备份文件数据
        /// </summary>
        /// <param name="backupWaitModels">待备份数据</param>
        /// <returns>成功插入的待备份文件数据</returns>
        public static List<BackupWaitModel> InsertBackupWaitData(List<BackupWaitModel> backupWaitModels)
        {
            // Collects only the models whose insert went through; callers get this list back, not
            // the input list.
            List<BackupWaitModel> resultModels = new List<BackupWaitModel>();
            // The connection is taken from the shared pool and handed back after the loop; the
            // single command is bound to it for every row.
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            MySqlCommand command = new MySqlCommand()
            {
                Connection = conn
            };

            using (command)
            {
                // One statement text serves every row; only the parameter values change from one
                // iteration to the next.
                string sql = "INSERT INTO tbl_backup_wait (uid, fileid, src, url, size, modify_time, file_extension, file_type) " +
                             "VALUE (@uid, @fileid, @src, @url, @size, @modify_time, @file_extension, @file_type)";
                for (int i = 0; i < backupWaitModels.Count; i++)
                {
                    command.Parameters.AddWithValue("@uid", backupWaitModels[i].Uid);
                    command.Parameters.AddWithValue("@fileid", backupWaitModels[i].Fileid);
                    command.Parameters.AddWithValue("@src", backupWaitModels[i].Src);
                    command.Parameters.AddWithValue("@url", backupWaitModels[i].Url);
                    command.Parameters.AddWithValue("@size", backupWaitModels[i].Size);
                    command.Parameters.AddWithValue("@modify_time", backupWaitModels[i].ModifyTime);
                    command.Parameters.AddWithValue("@file_extension", backupWaitModels[i].FileExtension);
                    command.Parameters.AddWithValue("@file_type", backupWaitModels[i].FileType);

                    // Each row runs in its own try, so a row that throws (for example on a
                    // duplicate key) is left out of resultModels and the loop moves on to the next
                    // row.
                    try
                    {
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                        resultModels.Add(backupWaitModels[i]);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Cleared after every row, success or not, because otherwise the next
                        // row's AddWithValue calls would add a second set of parameters with the
                        // same names.
                        command.Parameters.Clear();
                    }
                }
            }

            // The connection goes back to the pool only after every row has been attempted.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return resultModels;
        }

        /// <summary>
        /// 解析Xml获取备份文件中的待备份文件数据
        /// </summary>
        /// <param name="dataXml">备份文件数据</param>
        /// <param name="uid">用户标识</param>
        /// <returns></returns>
        public static List<BackupWaitModel> AnalysisStreamXml(System.IO.Stream dataXml, string uid)
        {
            // Starts empty, so a stream that cannot be parsed still yields an empty, non-null
            // list.
            List<BackupWaitModel> backupWaitModels = new List<BackupWaitModel>();
            XmlDocument xmlDocument = new XmlDocument();
            // A null resolver stops the parser from fetching external resources that the XML
            // refers to, such as DTDs.
            xmlDocument.XmlResolver = null;
            try
            {
                byte[] xmlByte = Helper.StreamToBytes(dataXml);
                // The bytes are decoded as UTF-8 and a leading byte-order-mark character is
                // stripped, so the parser sees the XML itself as the first character.
                string xmlstr = Encoding.UTF8.GetString(xmlByte).TrimStart('\uFEFF');
                xmlDocument.LoadXml(xmlstr);
                // Matches every item element wherever it sits in the tree; GetAttribute returns an
                // empty string for any attribute that is missing.
                XmlNodeList itemList = xmlDocument.GetElementsByTagName("item");
                foreach (XmlNode node in itemList)
                {
                    BackupWaitModel backupWaitModel = new BackupWaitModel();
                    backupWaitModel.Uid = uid;
                    backupWaitModel.Fileid = ((XmlElement)node).GetAttribute("id");
                    backupWaitModel.Src = ((XmlElement)node).GetAttribute("src");
                    backupWaitModel.ModifyTime = ((XmlElement)node).GetAttribute("modifyTime");
                    // Size and Url are not carried in the XML, so they are set to 0 and null here
                    // and are stored that way.
                    backupWaitModel.Size = 0;
                    backupWaitModel.Url = null;
                    // The extension and the numeric file type are looked up from the source path
                    // through the suffix cache.
                    Dal.Memcache.SuffixExtension suffixtmp = Dal.Memcache.SuffixDatabaseCache.GetInstance().GetSuffixFile(backupWaitModel.Src);
                    backupWaitModel.FileExtension = suffixtmp.extension;
                    backupWaitModel.FileType = suffixtmp.filetype;

                    backupWaitModels.Add(backupWaitModel);
                }
            }
            catch (Exception)
            {
            }

            // If loading fails or any item throws, the exception is discarded and only the models
            // built before the failure are returned.
            return backupWaitModels;
        }

        /// <summary>
        /// 删除待备份数据
        /// </summary>
        /// <param name="fileId">fileId</param>
        /// <param name="uid">用户标识</param>
        /// <param name="conn">连接配置</param>
        /// <param name="transaction">事务</param>
        /// <returns>成功的个数</returns>
        public static int DeleteBackupWaitData(string fileId, string uid, MySqlConnection conn, MySqlTransaction transaction)
        {
            // Holds the affected-row count: 0 when no row matches the user and file id, otherwise
            // the number of rows removed.
            int resultCount = 0;
            string sql = "DELETE FROM tbl_backup_wait WHERE uid = @uid AND fileid =@fileid";
            using (MySqlCommand command = new MySqlCommand(sql, conn))
            {
                // Enlisting in the caller's transaction makes the delete commit or roll back
                // together with the other backup writes.
                command.Transaction = transaction;

                try
                {
                    command.Parameters.AddWithValue("@fileid", fileId);
                    command.Parameters.AddWithValue("@uid", uid);
                    resultCount = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }
                catch (Exception)
                {
                    command.Parameters.Clear();
                    // Any failure surfaces as an exception, which makes DocumentBackupData roll
                    // back its whole transaction.
                    throw new Exception();
                }
            }

            return resultCount;
        }

    }
}
