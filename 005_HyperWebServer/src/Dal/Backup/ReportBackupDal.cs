/*
 * Keeps per-user, per-day backup statistics in tbl_report_backup: counts and byte sizes for each
 * file type, plus pending-backup counts. Each method runs on the caller's connection and
 * transaction, so its writes commit or roll back with the caller's other work. Completed-backup
 * counters are raised by an upsert that adds the given deltas, and lowered by a plain update that
 * subtracts them. Pending counters are raised by an upsert that touches only the wait columns, and
 * lowered one file type at a time. A failed statement is rethrown as an exception so the caller
 * can roll back.
 */
using System;
using System.Collections;
using MySql.Data.MySqlClient;
using HyperWebServer.Model.Backup;
using Common;
using Common.DB;
using HyperWebServer.Util;

namespace HyperWebServer.Dal.Backup
{
    internal class ReportBackupDal
    {
        #region pulic static 方法
        /// <summary>
        /// 更新备份报表
        /// </summary>
        /// <param name="htReport">htReport</param>
        /// <param name="conn">sql连接</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public static bool UpdateReportBackupData(Hashtable htReport, MySqlConnection conn, MySqlTransaction transaction)
        {
            // Set to true once any entry has been written; an empty hashtable leaves it false.
            bool resultCount = false;
            // When no existing row collides with the insert, the deltas become the row's values,
            // which are negative for a day that only had versions trimmed. When a duplicate key is
            // hit, each count and size grows by its delta, while fail, being and the wait columns
            // keep their stored values.
            string sql = "INSERT INTO tbl_report_backup (uid, date, document, picture, draw, media, other, docsize, picturesize, "
                + "drawsize, mediasize, othersize, fail, being, docwait, picturewait, drawwait, mediawait, otherwait)"
                + "VALUE (@uid, @date, @document, @picture, @draw, @media, @other, @docsize, @picturesize, @drawsize, @mediasize, @othersize, @fail, @being, @docwait, @picturewait, @drawwait, @mediawait, @otherwait) "
                + "ON DUPLICATE KEY UPDATE document = document + @document, picture = picture + @picture, draw = draw + @draw, media = media + @media, other = other + @other, "
                + "docsize = docsize + @docsize, picturesize = picturesize + @picturesize, drawsize = drawsize + @drawsize, mediasize = mediasize + @mediasize, othersize = othersize + @othersize";
           
            // One command is reused for every entry; only its parameters are replaced for each
            // one.
            MySqlCommand command = new MySqlCommand() { Connection = conn, Transaction = transaction };

            foreach (DictionaryEntry de in htReport)
            {
                ReportBackupModel model = (ReportBackupModel)de.Value;
                try
                {
                    command.Parameters.AddWithValue("@uid", model.Uid);
                    // The hashtable key, a yyyy-MM-dd day string, becomes the date column.
                    command.Parameters.AddWithValue("@date", de.Key);
                    command.Parameters.AddWithValue("@document", model.Document);
                    command.Parameters.AddWithValue("@picture", model.Picture);
                    command.Parameters.AddWithValue("@draw", model.Draw);
                    command.Parameters.AddWithValue("@media", model.Media);
                    command.Parameters.AddWithValue("@other", model.Other);
                    command.Parameters.AddWithValue("@docsize", model.Docsize);
                    command.Parameters.AddWithValue("@picturesize", model.Picturesize);
                    command.Parameters.AddWithValue("@drawsize", model.Drawsize);
                    command.Parameters.AddWithValue("@mediasize", model.Mediasize);
                    command.Parameters.AddWithValue("@othersize", model.Othersize);
                    command.Parameters.AddWithValue("@fail", model.Fail);
                    command.Parameters.AddWithValue("@being", model.Being);
                    command.Parameters.AddWithValue("@docwait", model.Docwait);
                    command.Parameters.AddWithValue("@picturewait", model.Picturewait);
                    command.Parameters.AddWithValue("@drawwait", model.Drawwait);
                    command.Parameters.AddWithValue("@mediawait", model.Mediawait);
                    command.Parameters.AddWithValue("@otherwait", model.Otherwait);
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                    // Clearing after each entry stops the next entry from adding a second set of
                    // parameters with the same names.
                    command.Parameters.Clear();
                    resultCount = true;
                }
                catch (Exception)
                {
                    command.Parameters.Clear();
                    // The first failing entry stops the loop; entries already written stay pending
                    // in the caller's transaction until it rolls back.
                    throw new Exception();
                }
            }

            return resultCount;
        }

        /// <summary>
        /// 更新备份报表
        /// </summary>
        /// <param name="htReport">htReport</param>
        /// <param name="conn">sql连接</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public static bool UpdateSubReportBackupData(Hashtable htReport, MySqlConnection conn, MySqlTransaction transaction)
        {
            // Set to true once any entry has been applied; an empty hashtable leaves it false.
            bool resultCount = false;                        

            // Subtracts each delta from an existing row for that user and day; when no row
            // matches, nothing changes and no error is raised. Positive model values therefore
            // lower the counters: Document 2 with Docsize 300 removes two documents and 300 bytes.
            string sql = "UPDATE tbl_report_backup SET document = document - @document, picture = picture - @picture, draw = draw - @draw, media = media - @media, other = other - @other, "
                + "docsize = docsize - @docsize, picturesize = picturesize - @picturesize, drawsize = drawsize - @drawsize, mediasize = mediasize - @mediasize, othersize = othersize - @othersize "
                + "WHERE uid = @uid AND date = @date";

            MySqlCommand command = new MySqlCommand() { Connection = conn, Transaction = transaction };

            try
            {
                // The outer try exists for the finally that disposes the command; an inner failure
                // reaches it and is thrown again from there.
                foreach (DictionaryEntry de in htReport)
                {
                    ReportBackupModel model = (ReportBackupModel)de.Value;
                    try
                    {
                        command.Parameters.AddWithValue("@uid", model.Uid);
                        command.Parameters.AddWithValue("@date", de.Key);
                        command.Parameters.AddWithValue("@document", model.Document);
                        command.Parameters.AddWithValue("@picture", model.Picture);
                        command.Parameters.AddWithValue("@draw", model.Draw);
                        command.Parameters.AddWithValue("@media", model.Media);
                        command.Parameters.AddWithValue("@other", model.Other);
                        command.Parameters.AddWithValue("@docsize", model.Docsize);
                        command.Parameters.AddWithValue("@picturesize", model.Picturesize);
                        command.Parameters.AddWithValue("@drawsize", model.Drawsize);
                        command.Parameters.AddWithValue("@mediasize", model.Mediasize);
                        command.Parameters.AddWithValue("@othersize", model.Othersize);
                        command.Parameters.AddWithValue("@fail", model.Fail);
                        command.Parameters.AddWithValue("@being", model.Being);
                        command.Parameters.AddWithValue("@docwait", model.Docwait);
                        command.Parameters.AddWithValue("@picturewait", model.Picturewait);
                        command.Parameters.AddWithValue("@drawwait", model.Drawwait);
                        command.Parameters.AddWithValue("@mediawait", model.Mediawait);
                        command.Parameters.AddWithValue("@otherwait", model.Otherwait);
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                        resultCount = true;
                    }
                    catch (Exception)
                    {
                        command.Parameters.Clear();
                        throw new Exception();
                    }
                }
            }
            catch
            {
                throw new Exception();
            }
            finally
            {
                // Disposal runs on both the success and the failure path, since the command is not
                // wrapped in a using block.
                command.Dispose();
            }

            return resultCount;
        }

        /// <summary>
        /// 插入待备份
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="conn">sql连接</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public static void InsertReportBackupWaitData(ReportBackupModel model, MySqlConnection conn, MySqlTransaction transaction)
        {
            // A first-time insert writes every column from the model. On a duplicate key, only the
            // five wait counters grow by their deltas, so completed counts and sizes are left
            // alone.
            string sql = "INSERT INTO tbl_report_backup (uid, date, document, picture, draw, media, other, docsize, picturesize, "
                + "drawsize, mediasize, othersize, fail, being, docwait, picturewait, drawwait, mediawait, otherwait)"
                + "VALUE (@uid, @date, @document, @picture, @draw, @media, @other, @docsize, @picturesize, @drawsize, @mediasize, @othersize, @fail, @being, @docwait, @picturewait, @drawwait, @mediawait, @otherwait) "
                + "ON DUPLICATE KEY UPDATE docwait = docwait + @docwait, picturewait = picturewait + @picturewait, drawwait = drawwait + @drawwait, mediawait = mediawait + @mediawait, otherwait = otherwait + @otherwait";

            MySqlCommand command = new MySqlCommand() { Connection = conn, Transaction = transaction };
            try
            {
                command.Parameters.AddWithValue("@uid", model.Uid);
                // Unlike the hashtable-based methods, this method takes the date from the model
                // itself.
                command.Parameters.AddWithValue("@date", model.Date);
                command.Parameters.AddWithValue("@document", model.Document);
                command.Parameters.AddWithValue("@picture", model.Picture);
                command.Parameters.AddWithValue("@draw", model.Draw);
                command.Parameters.AddWithValue("@media", model.Media);
                command.Parameters.AddWithValue("@other", model.Other);
                command.Parameters.AddWithValue("@docsize", model.Docsize);
                command.Parameters.AddWithValue("@picturesize", model.Picturesize);
                command.Parameters.AddWithValue("@drawsize", model.Drawsize);
                command.Parameters.AddWithValue("@mediasize", model.Mediasize);
                command.Parameters.AddWithValue("@othersize", model.Othersize);
                command.Parameters.AddWithValue("@fail", model.Fail);
                command.Parameters.AddWithValue("@being", model.Being);
                command.Parameters.AddWithValue("@docwait", model.Docwait);
                command.Parameters.AddWithValue("@picturewait", model.Picturewait);
                command.Parameters.AddWithValue("@drawwait", model.Drawwait);
                command.Parameters.AddWithValue("@mediawait", model.Mediawait);
                command.Parameters.AddWithValue("@otherwait", model.Otherwait);
                command.CommandText = sql;
                command.ExecuteNonQuery();
                command.Parameters.Clear();
            }
            catch (Exception)
            {
                // Rethrown so that the caller's transaction can roll back.
                throw new Exception();
            }
            finally
            {
                // Disposed in finally, so the command is released even when the statement fails.
                command.Dispose();
            }
        }

        /// <summary>
        /// 减少待备份
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="date">date</param>
        /// <param name="type">type</param>
        /// <param name="conn">sql连接</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public static bool SubReportBackupWaitData(string uid, string date, int type, MySqlConnection conn, MySqlTransaction transaction)
        {
            bool resultCount = false;
            // All five deltas start at 0, so that only the column chosen by type is lowered.
            int docwait = 0, picturewait = 0, drawwait = 0, mediawait = 0, otherwait = 0;
            string sql = "UPDATE tbl_report_backup SET docwait = docwait - @docwait, picturewait = picturewait - @picturewait, drawwait = drawwait - @drawwait, mediawait = mediawait - @mediawait, otherwait = otherwait - @otherwait " 
                + " WHERE uid = @uid AND date = @date";
            // Types 1 to 4 pick document, picture, draw and media, and type 0 picks other. Any
            // other type leaves every delta at 0, so the update still runs but changes nothing.
            // For example, type 2 sends picturewait = 1 and lowers that column by one.
            switch (type)
            {
                case 1:
                    docwait = 1;
                    break;
                case 2:
                    picturewait = 1;
                    break;
                case 3:
                    drawwait = 1;
                    break;
                case 4:
                    mediawait = 1;
                    break;
                case 0:
                    otherwait = 1;
                    break;
            }
            MySqlCommand command = new MySqlCommand() { Connection = conn, Transaction = transaction };
            try
            {
                command.Parameters.AddWithValue("@uid", uid);
                command.Parameters.AddWithValue("@date", date);
                command.Parameters.AddWithValue("@docwait", docwait);
                command.Parameters.AddWithValue("@picturewait", picturewait);
                command.Parameters.AddWithValue("@drawwait", drawwait);
                command.Parameters.AddWithValue("@mediawait", mediawait);
                command.Parameters.AddWithValue("@otherwait", otherwait);
                command.CommandText = sql;
                // Matches by uid and date; if that day has no row, zero rows change and no error
                // is raised.
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                resultCount = true;
            }
            catch
            {
                throw new Exception();
            }
            finally
            {
                command.Dispose();
            }

            // True once the statement has run, whether or not a row matched.
            return resultCount;
        }

        #endregion
    }
}
