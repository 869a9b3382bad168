using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Text;

namespace NSEC.Core.Models.DesktopManagement
{
    public class UDriverRecordInfo
    {
        #region 统计数据
        /// <summary>
        /// 统计操作数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GeRecordCount(OperBackgroundPara value)
        {
            int count = 0;
            MySqlCommand cmd = new MySqlCommand();

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT 1 AS count FROM tbl_usblog WHERE ");
            if (value.Uids != null && value.Uids.Count > 0)
            {
                sb.Append(" uid IN ( ");
                for (int i = 0; i < value.Uids.Count; i++)
                {
                    sb.Append(i == value.Uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, value.Uids[i]);
                }
                sb.Append(" AND ");
            }
            switch (value.Date)
            {
                case 0://今天
                    sb.Append(" LEFT(DATE_FORMAT(date,'%Y%m%d'), 8) >= @date");
                    cmd.Parameters.AddWithValue("@date", DateTime.Today.ToString("yyyyMMdd"));
                    break;
                case 1://2天
                    sb.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2://7天
                    sb.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3://1月
                    sb.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4://时间范围
                    sb.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", value.Timestart);
                    cmd.Parameters.AddWithValue("@end", value.Timeend);
                    break;
            }
            sb.Append(" LIMIT 1 ");
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader["count"] != DBNull.Value && reader["count"] != null)
                        {
                            count = Convert.ToInt32(reader["count"]);
                        }
                    }
                    reader.Close();
                }
            }
            catch { }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return count;
        }
        #endregion

    }

}
