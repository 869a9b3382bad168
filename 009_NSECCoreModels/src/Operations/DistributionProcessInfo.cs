/*
 * Loads every per-terminal progress row for one distribution task and wraps each row in a
 * DistributionProcessData.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NSEC.Core.Models.Operations
{
    public class DistributionProcessInfo
    {
        /// <summary>
        /// 获取分发进度汇总记录
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static List<DistributionProcessData> GetProcesses(string guid)
        {
            // The CASE turns a null source, or the value ffffff in any letter case, into the
            // server label. Any other source becomes the user_name of the terminal whose uid
            // equals it, and the result is exposed as the filesource column.
            string sql = "SELECT guid,uid,begin_time,end_time,state,(CASE WHEN source IS NULL THEN '服务器' ";
            sql += " WHEN LOWER(source) = 'ffffff' THEN '服务器' ELSE (SELECT user_name FROM tbl_computer WHERE uid=source) END)filesource ";
            sql += " FROM tbl_om_distribution_process WHERE guid=@guid; ";
            List<DistributionProcessData> processes = new List<DistributionProcessData>();

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand())
            {
                // The task guid is passed as a parameter rather than spliced into the SQL text.
                cmd.Parameters.AddWithValue("@guid", guid);
                cmd.CommandText = sql;
                cmd.Connection = conn;
                // Any database failure is swallowed, so the caller gets whatever rows were added
                // before it, often an empty list. The finally block returns the pooled connection
                // in every case.
                try
                {
                    using (MySqlDataAdapter apt = new MySqlDataAdapter(cmd))
                    {
                        using (DataSet ds = new DataSet())
                        {
                            apt.Fill(ds);
                            if (ds.Tables.Count > 0)
                            {
                                processes.AddRange(ds.Tables[0].Rows.Cast<DataRow>().Select(row =>
                                {
                                    return new DistributionProcessData(row);
                                }));
                            }
                        }
                    }
                }
                catch { }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return processes;
        }
    }
}
