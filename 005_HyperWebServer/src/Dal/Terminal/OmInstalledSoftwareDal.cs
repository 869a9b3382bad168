/*
 * Maintains a terminal's installed-software rows in tbl_om_installed_software inside a transaction
 * the caller owns. PcInfoJsonDal first deletes all rows of a uid and then inserts the current
 * list. Both methods swallow errors and report them only as false.
 */
using HyperWebServer.Model.Terminal;
using MySql.Data.MySqlClient;
using Common;
using NSEC.Util;
using System;

namespace HyperWebServer.Dal.Terminal
{
    class OmInstalledSoftwareDal
    {
        /// <summary>
        /// This is a plain insert with no duplicate-key clause. The delete below is what clears the
        /// earlier rows of a uid before a fresh list is written.
        /// </summary>
        public static bool InsertOmInstalledSoftwareData(OmInstalledSoftwareModel model, MySqlConnection conn, ref MySqlTransaction transaction)
        {
            bool bRes = false;

            using (MySqlCommand cmd = new MySqlCommand(
                "insert into tbl_om_installed_software (uid, checksum, name, version, publisher, install, installed_time, size, help_url, support_url) "
                + "values (@uid, @checksum, @name, @version, @publisher, @install, @installed_time, @size, @help_url, @support_url)", conn))
            {
                cmd.Transaction = transaction;
                try
                {
                    cmd.Parameters.AddWithValue("@uid", model.Uid);
                    cmd.Parameters.AddWithValue("@checksum", model.Checksum);
                    cmd.Parameters.AddWithValue("@name", model.Name);
                    cmd.Parameters.AddWithValue("@version", model.Version);
                    cmd.Parameters.AddWithValue("@publisher", model.Publisher);
                    cmd.Parameters.AddWithValue("@install", model.Install);
                    cmd.Parameters.AddWithValue("@installed_time", model.InstalledTime);
                    cmd.Parameters.AddWithValue("@size", model.Size);
                    cmd.Parameters.AddWithValue("@help_url", model.HelpUrl);
                    cmd.Parameters.AddWithValue("@support_url", model.SupportUrl);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    bRes = true;
                }
                catch
                {
                }
            }
            return bRes;
        }

        /// <summary>
        /// Returns true whenever the statement runs, including when the uid had no rows, since the
        /// affected count is not checked; it returns false only when the statement throws.
        /// </summary>
        public static bool DeleteOmInstalledSoftwareData(string uid, MySqlConnection conn, ref MySqlTransaction transaction)
        {
            bool bRes = false;
            string sql = string.Empty;

            sql = "DELETE FROM tbl_om_installed_software WHERE uid = @uid;";

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    // Joining the caller's transaction lets a later rollback restore the deleted
                    // rows.
                    cmd.Transaction = transaction;
                    try
                    {
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        bRes = true;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                    }
                }
            }
            catch
            {
            }

            return bRes;
        }
    }
}
