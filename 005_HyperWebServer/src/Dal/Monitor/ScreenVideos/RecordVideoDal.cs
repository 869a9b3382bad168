using HyperWebServer.Model.Monitor.ScreenVideos;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using Common.DB;

namespace HyperWebServer.Dal.Monitor.ScreenVideos
{
    class RecordVideoDal
    {
        /// <summary>
        /// The screen video row of the given id; null when there is none or the read fails.
        /// </summary>
        public static RecordVideoModel GetRecordVideoOneData(string id)
        {
            RecordVideoModel model = null;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT id, uid, file, custompath, time FROM tbl_record_screenvideo WHERE id = @id", conn))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            model = new RecordVideoModel
                            {
                                DbId = DBHelper.GetInt(dr["id"]),
                                Uid = DBHelper.GetString(dr["uid"]),
                                File = DBHelper.GetString(dr["file"]),
                                Custompath = DBHelper.GetString(dr["custompath"]),
                                Time = DBHelper.GetTimeString(dr["time"])
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "RecordVideoDal!GetRecordVideoOneData");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return model;
        }
    }
}
