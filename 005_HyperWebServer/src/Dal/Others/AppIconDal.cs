/*
 * Upserts a batch of app icon records into tbl_app_icon over one pooled GUARDIAN connection and
 * one reused command, returning the summed affected-row counts.
 */
using Common.DB;
using HyperWebServer.Model.Others;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace HyperWebServer.Dal.Others
{
    class AppIconDal
    {

        public static int SaveAppIconData(List<AppIconModel> modelList)
        {

            int n = 0;
            #region Mysql Code
            string strSql = "INSERT INTO tbl_app_icon (sha256, icon16, icon32, upload) "
                            + "VALUES (@sha256, @icon16, @icon32, @upload)"
                            + "ON DUPLICATE KEY UPDATE "
                            + "icon16 = @icon16, icon32 = @icon32, upload = @upload";

            var conn = DBCPool.GetInstance().GetConnection(DB_Type.GUARDIAN);
            try
            {
                using (var mySqlCommand = new MySqlCommand(strSql, conn))
                {
                    foreach (var model in modelList)
                    {
                        // A failing row is skipped, and later models are still written.
                        try
                        {
                            // Clearing lets the one command be rebound for each model.
                            mySqlCommand.Parameters.Clear();
                            mySqlCommand.Parameters.AddWithValue("@sha256", model.Sha256);
                            mySqlCommand.Parameters.AddWithValue("@icon16", model.Icon16);
                            mySqlCommand.Parameters.AddWithValue("@icon32", model.Icon32);
                            mySqlCommand.Parameters.AddWithValue("@upload", model.Upload);
                            // Under MySQL's default reporting an insert adds 1 and a changed
                            // existing row adds 2, so one new plus one updated icon gives 3.
                            n += mySqlCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                        }

                    }
                }
            }
            catch
            {
            }

            // This is reached after either catch, so the connection returns to the pool even when
            // the loop fails; an empty list returns 0.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return n;

            #endregion

        }

    }
}
