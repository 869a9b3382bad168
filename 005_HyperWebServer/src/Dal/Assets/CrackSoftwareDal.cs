using HyperWebServer.Model.Assets;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;
using Common.DB;

namespace HyperWebServer.Dal.Assets
{
    /// <summary>
    /// Cracked software found on terminals (tbl_om_assets_cracksoftware, one row per uid and sha256).
    /// state 1 = still installed, 0 = no longer reported.
    /// </summary>
    class CrackSoftwareDal
    {
        /// <summary>
        /// The terminal's rows still marked installed. Any error yields the rows read so far.
        /// </summary>
        public static List<CrackSoftwareModel> GetCrackSoftwareData(string uid)
        {
            List<CrackSoftwareModel> list = new List<CrackSoftwareModel>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_om_assets_cracksoftware WHERE uid = @uid AND state = 1", conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            list.Add(new CrackSoftwareModel
                            {
                                Uid = DBHelper.GetString(dr["uid"]),
                                Sha256 = DBHelper.GetString(dr["sha256"]),
                                Name = DBHelper.GetString(dr["name"]),
                                Version = DBHelper.GetString(dr["version"]),
                                Publisher = DBHelper.GetString(dr["publisher"]),
                                Path = DBHelper.GetString(dr["path"]),
                                InstalledTime = DBHelper.GetTimeString(dr["installed_time"]),
                                State = DBHelper.GetInt(dr["state"]),
                                Catalog = DBHelper.GetString(dr["catalog"])
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "CrackSoftwareDal!GetCrackSoftwareData");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return list;
        }

        /// <summary>
        /// Marks the terminal's rows of the given sha256s as no longer installed (state 0).
        /// </summary>
        public static bool UpdateCrackSoftwareDatas(List<string> sha256s, string uid)
        {
            bool ret = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("UPDATE tbl_om_assets_cracksoftware SET state = 0 WHERE uid = @uid AND sha256 = @sha256", conn))
                {
                    foreach (string sha256 in sha256s)
                    {
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.Parameters.AddWithValue("@sha256", sha256);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "CrackSoftwareDal!UpdateCrackSoftwareDatas");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }

        /// <summary>
        /// Inserts each reported software, or refreshes the terminal's row of the same sha256.
        /// </summary>
        public static bool SaveCrackSoftwareData(List<CrackSoftwareModel> models)
        {
            bool ret = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            string sql = "INSERT INTO tbl_om_assets_cracksoftware (uid, sha256, name, version, publisher, path, installed_time, state, catalog) "
                + "VALUES (@uid, @sha256, @name, @version, @publisher, @path, @installed_time, @state, @catalog) "
                + "ON DUPLICATE KEY UPDATE name = @name, version = @version, publisher = @publisher, path = @path, installed_time = @installed_time, state = @state, catalog = @catalog";
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    foreach (CrackSoftwareModel model in models)
                    {
                        cmd.Parameters.AddWithValue("@uid", model.Uid);
                        cmd.Parameters.AddWithValue("@sha256", model.Sha256);
                        cmd.Parameters.AddWithValue("@name", model.Name);
                        cmd.Parameters.AddWithValue("@version", model.Version);
                        cmd.Parameters.AddWithValue("@publisher", model.Publisher);
                        cmd.Parameters.AddWithValue("@path", model.Path);
                        cmd.Parameters.AddWithValue("@installed_time", model.InstalledTime);
                        cmd.Parameters.AddWithValue("@state", model.State);
                        cmd.Parameters.AddWithValue("@catalog", model.Catalog);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "CrackSoftwareDal!SaveCrackSoftwareData");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }
    }
}
