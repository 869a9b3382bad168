/*
 * Writes the backup log row for a backup policy, accumulating counts and sizes across calls within
 * the caller's transaction. UpdateBackuplogData issues a single upsert. A new row takes the
 * model's values as given. An existing row has its count and size raised by the model's deltas,
 * its policy name and backup time replaced, and its path list extended.
 */
using System;
using MySql.Data.MySqlClient;
using Common;
using Common.DB;
using HyperWebServer.Util;
using HyperWebServer.Model.Backup;

namespace HyperWebServer.Dal.Backup
{
    #region ReportBackuplogDal
    /// <summary>
    /// 备份日志
    /// </summary>
    internal class ReportBackuplogDal
    {
        #region public static
        /// <summary>
        /// 更新备份日志报表
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="conn">sql连接</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public static bool UpdateBackuplogData(ReportBackuplogModel model, MySqlConnection conn, MySqlTransaction transaction)
        {
            bool resultCount = false;

            // backup_path holds a comma-separated list, and FIND_IN_SET appends the new path only
            // when it is not already listed. For example, a stored A with a new B becomes A,B,
            // while a new A leaves A unchanged.
            string sql = "INSERT INTO tbl_report_backuplog (id, date, policy_name, backup_time, backup_count, backup_size, backup_path)"
                + "VALUE (@id, @date, @policy_name, @backup_time, @backup_count, @backup_size, @backup_path) "
                + "ON DUPLICATE KEY UPDATE policy_name = @policy_name, backup_time = @backup_time, backup_count = backup_count + @backup_count, backup_size = backup_size + @backup_size,"
                + " backup_path = case when FIND_IN_SET(@backup_path, backup_path) > 0 then backup_path else CONCAT(backup_path, ',', @backup_path) end";

            MySqlCommand command = new MySqlCommand() { Connection = conn, Transaction = transaction };
            try
            {
                command.Parameters.AddWithValue("@id", model.Id);
                command.Parameters.AddWithValue("@date", model.Date);
                command.Parameters.AddWithValue("@policy_name", model.PolicyName);
                command.Parameters.AddWithValue("@backup_time", model.BackupTime);
                command.Parameters.AddWithValue("@backup_count", model.BackupCount);
                command.Parameters.AddWithValue("@backup_size", model.BackupSize);
                command.Parameters.AddWithValue("@backup_path", model.BackupPath);
                command.CommandText = sql;
                command.ExecuteNonQuery();
                resultCount = true;
            }
            catch (Exception)
            {
                // Rethrown so that the caller's transaction rolls back.
                throw new Exception();
            }
            finally
            {
                // Parameters are cleared and the command disposed on both the success path and the
                // failure path.
                command.Parameters.Clear();
                command.Dispose();
            }

            return resultCount;
        }
        #endregion
    }
    #endregion
}
