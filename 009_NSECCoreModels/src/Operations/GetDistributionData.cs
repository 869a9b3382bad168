/*
 * Reads distribution tasks with a progress count, upserts a single task, and builds the Base64 XML
 * used for a task's additional settings. GetAllDatas and UpdateTasks each take a pooled connection
 * and release it in finally. A failed read gives an empty list and a failed write gives -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;

namespace NSEC.Core.Models.Operations
{
   public class GetDistributionData
   {
       public static List<DistributionData> GetAllDatas(DisType type)
       {
           var cmd = new MySqlCommand();
           // For each guid, rate counts the tbl_om_distribution_process rows whose state is 2, 3
           // or 5. The left join plus CASE turns a task with no such rows into 0 rather than NULL.
           string sql = "SELECT T01.*,(CASE WHEN T02.count IS NULL THEN 0 ELSE T02.count END)rate  FROM tbl_om_distribution T01 ";
           sql      +=" LEFT JOIN (SELECT COUNT(*)count,guid FROM tbl_om_distribution_process WHERE state = 2 OR state = 3 OR state = 5 GROUP BY guid) T02 ON T01.guid = T02.guid ";
           // Only DisType.Repair narrows the list, to rows with type 10 or below; any other value
           // returns all tasks, newest date first.
           if (type == DisType.Repair)
           {
               sql += " WHERE type<=10 ";
           }
           sql += " ORDER BY date DESC; ";
           List<DistributionData> listData = new List<DistributionData>();
                using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
                {
                    try
                    {
                        cmd.CommandText = sql;
                        cmd.Connection = conn;
                        using (MySqlDataAdapter mysqlda = new MySqlDataAdapter(cmd))
                        {
                            using (DataSet ds = new DataSet())
                            {
                                mysqlda.Fill(ds);
                                if (ds.Tables.Count > 0)
                                {
                                    // Only the first table is used; each DataRow is turned into a
                                    // DistributionData by its row constructor.
                                    listData.AddRange(ds.Tables[0].Rows.Cast<DataRow>().Select(row => new DistributionData(row)));                                  
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
           return listData;
        }

        public static int UpdateTasks(DistributionData item)
        {
            // The statement inserts a new task or, when the row collides with an existing unique
            // key, overwrites every listed column and resets date to NOW(). Saving the same key
            // twice therefore keeps one row.
            string sqlCmd = "INSERT IGNORE INTO tbl_om_distribution(guid,name,type,raw_name,dst_path,runas,uids,additional,date,icon16,size,sha256) ";
            sqlCmd += " VALUES (@guid,@name,@type,@rawname,@dstpath,@runas,@uids,@additional,NOW(),@icon16,@size,@sha256) ON DUPLICATE KEY ";
            sqlCmd += " UPDATE name=@name,type=@type,raw_name=@rawname,dst_path=@dstpath,runas=@runas,uids=@uids,additional=@additional,date=NOW(),icon16=@icon16,size=@size,sha256=@sha256";
            int result;
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand())
            {
                cmd.Connection = conn;

                try
                {
                    cmd.Parameters.AddWithValue("@guid", item.Guid);
                    cmd.Parameters.AddWithValue("@name", item.Name);
                    cmd.Parameters.AddWithValue("@type", Convert.ToInt32(item.Type));
                    cmd.Parameters.AddWithValue("@rawname", item.RawName);
                    cmd.Parameters.AddWithValue("@dstpath", item.DstPath);
                    // Runas is stored as its integer value, as is Type through Convert.ToInt32.
                    cmd.Parameters.AddWithValue("@runas", (int)item.Runas);
                    cmd.Parameters.AddWithValue("@uids", item.Uids);
                    cmd.Parameters.AddWithValue("@additional", item.Additional);

                    // The icon is stored as Base64 text; a null Icon16 makes Convert throw, and
                    // the catch turns that into -1.
                    cmd.Parameters.AddWithValue("@icon16", Convert.ToBase64String(item.Icon16));
                    cmd.Parameters.AddWithValue("@size", item.Size);
                    cmd.Parameters.AddWithValue("@sha256", item.sha256);
                    cmd.CommandText = sqlCmd;
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                catch
                {
                    result = -1;
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            conn.Close();
            return result;
        }

        /// <summary>
        /// Packs the task options as note, msg, execute, cmd, os and path attributes of a single
        /// distribution element, then Base64-encodes its UTF-8 text like the policy XML in
        /// AccountsData.
        /// </summary>
        public static string CreateXml(DisAdditional data)
        {
            XmlDocument xdoc = new XmlDocument();
            XmlElement xRoot = xdoc.CreateElement("distribution");
            xdoc.AppendChild(xRoot);
            xRoot.SetAttribute("note", data.note);
            xRoot.SetAttribute("msg", data.msg);
            xRoot.SetAttribute("execute", data.execute);
            xRoot.SetAttribute("cmd", data.cmd);
            xRoot.SetAttribute("os", data.os);
            xRoot.SetAttribute("path", data.path);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xdoc.InnerXml));
        }
    }
}
