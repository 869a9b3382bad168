/*
 * Handles both upload paths of file backup for one user. DocumentBackupWaitData parses a list of
 * files awaiting backup and queues them through BackupWaitDal. DocumentBackupData first parses the
 * metadata and writes the file under the backup root. It then runs one transaction that trims old
 * versions to the retention limit, updates the older versions that survive, inserts the new
 * version, adjusts the per-day report and the backup log, and clears the pending row. The files of
 * trimmed versions are deleted from disk only after that commit; SubReportBackupData and
 * SubBackuplogData build the report and log deltas used inside the transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using HyperWebServer.Model.Backup;
using MySql.Data.MySqlClient;
using Common.DB;
using Common;
using NSEC.Common;
using HyperWebServer.Util;
using HyperWebServer.Cache.Policy;
using HyperWebServer.Model.Policy;
using System.Collections;

namespace HyperWebServer.Dal.Backup
{
    class DocumentDal
    {
        /// <summary>
        /// 备份待备份文件
        /// </summary>
        /// <param name="strNsecUid">用户标识</param>
        /// <param name="dataStream">待备份文件数据</param>
        /// <returns>备份是否成功</returns>
        public static bool DocumentBackupWaitData(string strNsecUid, Stream dataStream)
        {
            // An unreadable stream gives an empty list, so nothing is inserted.
            List<BackupWaitModel> backupWaitModels = BackupWaitDal.AnalysisStreamXml(dataStream, strNsecUid);
            if (backupWaitModels.Count > 0)
            {
                // 插入待备份数据库
                BackupWaitDal.InsertBackupWaitData(backupWaitModels);
            }
            // The result does not depend on how many rows InsertBackupWaitData actually stored.
            return true;
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        /// <param name="strNsecUid">用户标识</param>
        /// <param name="strMateData">备份文件元数据</param>
        /// <param name="dataStream">备份文件数据</param>
        /// <returns>备份是否成功</returns>
        public static bool DocumentBackupData(string strNsecUid, string strMateData, Stream dataStream)
        {
            bool result = false;

            BackupModel model = new BackupModel();
            // A null model means the metadata could not be used, and the call returns false before
            // any file is written.
            model = BackupDal.AnalysisStreamXml(strMateData, strNsecUid);
            if (model == null)
            {
                return result;
            }

            string customPath = string.Empty;
            // With no custom path configured, the file goes under ServerProfile.TSData and the
            // stored Url stays relative. With one configured, Url is rewritten to the full path,
            // and that full path is what gets stored.
            Common.Service.Config.GetInstance().GetConfigData("global-backup_custom_path", ref customPath);
            string directPath = string.Empty;
            if (string.IsNullOrEmpty(customPath))
            {
                // Url must contain a backslash; without one, LastIndexOf returns -1 and Substring
                // throws before any transaction is opened.
                directPath = string.Format("{0}{1}", ServerProfile.TSData, model.Url.Substring(0, model.Url.LastIndexOf('\\')));
            }
            else
            {
                model.Url = string.Format("{0}{1}", customPath, model.Url);
                directPath = model.Url.Substring(0, model.Url.LastIndexOf('\\'));
            }
            // The file name is everything after the last backslash; for example, a Url ending in
            // \docs\a.txt gives a.txt and a directory ending in \docs.
            string filename = model.Url.Substring(model.Url.LastIndexOf('\\') + 1);
            string baseFolder = string.IsNullOrEmpty(customPath) ? ServerProfile.TSData : customPath;
            // Refuses any Url whose resolved location falls outside the backup root, such as one
            // that climbs out with .. segments, before anything is written.
            if (!IsInsideFolder(baseFolder, directPath, filename))
            {
                return result;
            }
            // The file is written before the database work starts; a failed write returns false
            // and leaves every table untouched.
            if (!Helper.SaveFileData(directPath, filename, dataStream))
            {
                return result;
            }

            // Loads the versions already stored for this user and file; their ids are captured up
            // front so the survivors can be worked out after trimming.
            List<BackupModel> fileIdHistorysInDb = BackupDal.GetBackupModelData(strNsecUid, model.Fileid);
            List<int> historyids = fileIdHistorysInDb.Select(s => s.Id).ToList();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            // Every database step below shares this connection and transaction, so they commit or
            // roll back together.
            MySqlTransaction transaction = conn.BeginTransaction();
            try
            {
                List<BackupModel> deleteSubModel = new List<BackupModel>();
                List<int> updateModel = new List<int>();
                // A retention limit of 0 means the default of 3. Room is made for the new version:
                // with 4 stored versions and a limit of 3, deleteCount = 4 - 3 + 1 = 2, so the two
                // oldest go and 2 remain beside the new one.
                int maxbackupCount = model.MaxBackupVersion == 0 ? 3 : model.MaxBackupVersion;
                int deleteCount = fileIdHistorysInDb.Count - maxbackupCount + 1;
                if (deleteCount > 0)
                {
                    // Sorting by BackupTime, oldest first, makes the earliest versions the ones
                    // that are trimmed.
                    deleteSubModel = fileIdHistorysInDb.OrderBy(a => a.BackupTime).Take<BackupModel>(deleteCount).ToList();
                    // 删除备份历史
                    BackupDal.DeleteBackupDatas(deleteSubModel.Select(s => s.Id).ToList(), conn, transaction);
                }
                // The surviving older versions go to UpdateBackupDatas, which clears their newest flag.
                updateModel = historyids.Except(deleteSubModel.Select(s => s.Id)).ToList();

                // Skipped when this is the first version, or when every older version was trimmed.
                if (updateModel.Count > 0)
                {
                    BackupDal.UpdateBackupDatas(updateModel, conn, transaction);
                }
                // 插入我的备份
                BackupDal.InsertBackupData(new List<BackupModel> { model }, conn, transaction);

                // The report delta subtracts each trimmed version from its own backup day and adds
                // the new version to its day.
                ReportBackupDal.UpdateReportBackupData(SubReportBackupData(deleteSubModel, model), conn, transaction);
                // 删除待备份
                BackupWaitDal.DeleteBackupWaitData(model.Fileid, model.Uid, conn, transaction);
                // 更新备份日志
                ReportBackuplogDal.UpdateBackuplogData(SubBackuplogData(deleteSubModel, model, strNsecUid), conn, transaction);

                // Committing before the trimmed files are removed means a rollback never leaves
                // database rows pointing at files that were already deleted.
                transaction.Commit();

                // 删除无用备份文件

                DeleteBackupFile(deleteSubModel);

                result = true;
            }
            catch
            {
                // Any step that throws, including the DAL calls that rethrow, undoes all database
                // changes and leaves result false.
                transaction.Rollback();
            }

            // Reached on both the commit path and the rollback path, so the pooled connection is
            // returned in either case.
            transaction.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);

            return result;
        }

        #region 备份日志

        /// <summary>
        /// 备份日志
        /// </summary>
        /// <param name="deletes">被删除的备份数据</param>
        /// <param name="insert">被插入的备份数据</param>
        /// <param name="uid">用户标识</param>
        /// <returns></returns>
        private static ReportBackuplogModel SubBackuplogData(List<BackupModel> deletes, BackupModel insert, string uid)
        {
            // The policy pool is refreshed before reading, so the user's current policies are the
            // ones used.
            PolicyPool.GetInstance().Refresh(true);
            List<PolicyModel> policyCacheModels = PolicyPool.GetInstance().GetUserPolicies(uid);
            ReportBackuplogModel model = new ReportBackuplogModel();
            foreach (PolicyModel tmpModel in policyCacheModels)
            {
                // Only the first backup policy found fills the model; if the user has none, the
                // model is returned with its default values.
                if (tmpModel.policy_id == PolicyID.POLICY_BACKUP)
                {
                    string customPath = string.Empty;
                    Common.Service.Config.GetInstance().GetConfigData("global-backup_custom_path", ref customPath);
                    if (customPath.Equals(string.Empty))
                    {
                        // With no custom path configured, the log records the static\backup folder
                        // under TSData.
                        customPath = string.Format("{0}\\static\\backup", ServerProfile.TSData);
                    }

                    model.BackupPath = customPath;
                    model.Id = tmpModel.policy_id;
                    // Log rows are dated by the server's current day in yyMMdd form, not by the
                    // backup's own time.
                    model.Date = DateTime.Now.ToString("yyMMdd");
                    model.PolicyName = tmpModel.name;
                    model.BackupTime = insert.BackupTime;
                    // Count and size are deltas added to the stored log row: one new version minus
                    // the trimmed ones. For example, two trimmed versions shift the count by -1
                    // and the size by the new size minus both trimmed sizes.
                    model.BackupCount = model.BackupCount - deletes.Count;
                    model.BackupCount++;

                    model.BackupSize = model.BackupSize + insert.Size;

                    foreach (BackupModel submodel in deletes)
                    {
                        model.BackupSize = model.BackupSize - submodel.Size;
                    }


                    break;
                }
            }



            return model;
        }

        #endregion 备份日志

        #region 备份报表
        /// <summary>
        /// 备份报表
        /// </summary>
        /// <param name="deletes">被删除的备份数据</param>
        /// <param name="insert">被插入的备份数据</param>
        /// <returns></returns>
        private static Hashtable SubReportBackupData(List<BackupModel> deletes, BackupModel insert)
        {
            // Keyed by day as yyyy-MM-dd; each value holds signed count and size changes per file
            // type for that day.
            Hashtable htReport = new Hashtable();

            foreach (BackupModel subModel in deletes)
            {
                // A trimmed version is charged against the day it was backed up, not against
                // today.
                string key = subModel.BackupTime.ToString("yyyy-MM-dd");

                ReportBackupModel reportModel = new ReportBackupModel { Uid = insert.Uid };
                if (htReport.ContainsKey(key))
                {
                    reportModel = htReport[key] as ReportBackupModel;
                    if (reportModel == null)
                    {
                        reportModel = new ReportBackupModel();
                    }
                }
                // File types 1 to 4 map to document, picture, draw and media; any other value
                // counts as other.
                switch (subModel.FileType)
                {
                    case 1:
                        reportModel.Document = reportModel.Document - 1;
                        reportModel.Docsize = reportModel.Docsize - subModel.Size;
                        break;
                    case 2:
                        reportModel.Picture = reportModel.Picture - 1;
                        reportModel.Picturesize = reportModel.Picturesize - subModel.Size;
                        break;
                    case 3:
                        reportModel.Draw = reportModel.Draw - 1;
                        reportModel.Drawsize = reportModel.Drawsize - subModel.Size;
                        break;
                    case 4:
                        reportModel.Media = reportModel.Media - 1;
                        reportModel.Mediasize = reportModel.Mediasize - subModel.Size;
                        break;
                    default:
                        reportModel.Other = reportModel.Other - 1;
                        reportModel.Othersize = reportModel.Othersize - subModel.Size;
                        break;
                }
                htReport[key] = reportModel;
            }

            // If the new version falls on the same day as a trimmed one, its changes merge into
            // that entry. For example, trimming a 50-byte picture and adding a 70-byte picture on
            // one day nets Picture 0 and Picturesize +20.
            string instKey = insert.BackupTime.ToString("yyyy-MM-dd");
            ReportBackupModel instModel = new ReportBackupModel { Uid = insert.Uid };
            if (htReport.ContainsKey(instKey))
            {
                instModel = htReport[instKey] as ReportBackupModel;
                if (instModel == null)
                {
                    instModel = new ReportBackupModel();
                }
            }

            switch (insert.FileType)
            {
                case 1:
                    instModel.Document = instModel.Document + 1;
                    instModel.Docsize = instModel.Docsize + insert.Size;
                    break;
                case 2:
                    instModel.Picture = instModel.Picture + 1;
                    instModel.Picturesize = instModel.Picturesize + insert.Size;
                    break;
                case 3:
                    instModel.Draw = instModel.Draw + 1;
                    instModel.Drawsize = instModel.Drawsize + insert.Size;
                    break;
                case 4:
                    instModel.Media = instModel.Media + 1;
                    instModel.Mediasize = instModel.Mediasize + insert.Size;
                    break;
                default:
                    instModel.Other = instModel.Other + 1;
                    instModel.Othersize = instModel.Othersize + insert.Size;
                    break;
            }

            htReport[instKey] = instModel;


            return htReport;
        }

        #endregion 备份报表

        /// <summary>
        /// 判断文件路径是否位于指定目录下
        /// </summary>
        /// <param name="baseFolder">基础目录</param>
        /// <param name="directPath">文件所在目录</param>
        /// <param name="filename">文件名</param>
        /// <returns>是否位于基础目录下</returns>
        private static bool IsInsideFolder(string baseFolder, string directPath, string filename)
        {
            try
            {
                // An empty base folder falls back to the bare directory separator, which resolves
                // to the file-system root.
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? Path.DirectorySeparatorChar.ToString() : baseFolder);
                // Forces exactly one trailing separator, so that a sibling folder such as base2 is
                // not taken for a child of base by the prefix test.
                root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // GetFullPath resolves . and .. segments, so a path that climbs out of the base no
                // longer starts with root.
                string full = Path.GetFullPath(Path.Combine(directPath, filename));
                // The prefix test ignores case, as Windows paths do.
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A path that cannot be resolved, for example one with invalid characters, is
                // treated as lying outside the base.
                return false;
            }
        }

        /// <summary>
        /// 删除已备份的文件
        /// </summary>
        /// <param name="subBackupModels"></param>
        /// <returns></returns>
        private static bool DeleteBackupFile(List<BackupModel> subBackupModels)
        {
            bool result = false;
            foreach (BackupModel model in subBackupModels)
            {
                // Removes each trimmed version's file using its stored Url.
                Helper.DeleteFile(model.Url);
            }

            return result;
        }
    }
}
