/*
 * Stores and reads encryption and decryption tasks and their per-terminal progress rows in
 * tbl_des_tasks and tbl_des_tasks_process. DLPTasksData holds the static database calls; each
 * takes a pooled connection and hands it back in finally. Reads swallow errors and return what was
 * collected, and writes return -1 on failure. DLPTaskInfo is built from a task row: it expands the
 * target list, decodes the Base64 XML in the additional column through GetAdditional, and turns
 * the count of state-2 progress rows into a percentage. CreateXml produces the XML that
 * GetAdditional reads back, and DLPTaskProcessData maps one progress row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Common;
using NSEC.Common.Model;
using NSEC.Common.Protocol.Media;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Security;
using NSEC.Core.Services;
using System.Xml.Serialization;

namespace NSEC.Core.Models.DLP
{
    public class DLPTasksData
    {
        /// <summary>
        /// rate counts a task's tbl_des_tasks_process rows in state 2 and is 0 when there are none;
        /// tasks are returned newest date first.
        /// </summary>
        public static List<DLPTaskInfo> GetTaskInfos()
        {
            var strSql = "SELECT T01.*,(CASE WHEN T02.count IS NULL THEN 0 ELSE T02.count END)rate FROM tbl_des_tasks T01 ";
            strSql += " LEFT JOIN (SELECT COUNT(*)count,guid FROM tbl_des_tasks_process WHERE state = 2 GROUP BY guid) T02";
            strSql += " ON T01.guid = T02.guid ORDER BY date DESC;";
            var ls = new List<DLPTaskInfo>();

            using (var con = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand(strSql, con))
                {
                    try
                    {
                        // CloseConnection closes the connection when the reader is disposed; the
                        // finally block then returns it to the pool.
                        using (var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (dr.Read())
                            {
                                ls.Add(new DLPTaskInfo(dr));
                            }
                            dr.Close();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(con);
                    }
                }
            }
            return ls;
        }

        /// <summary>
        /// Upsert on the table's unique key: a new guid is inserted with date set to NOW(), while
        /// an existing one has every listed column except date overwritten. Returns MySQL's
        /// affected-row count, or -1 if anything throws.
        /// </summary>
        public static int UpdateTasks(DLPTaskInfo item)
        {
            var cmdText = "INSERT IGNORE INTO tbl_des_tasks(guid,name,uids,include_file,exclusion_path,additional,date,type) ";
            cmdText += " VALUES (@guid,@name,@uids,@include,@exclusion,@additional,NOW(),@type)";
            cmdText += " ON DUPLICATE KEY UPDATE name=@name,uids=@uids,include_file=@include,exclusion_path=@exclusion,additional=@additional,type=@type";
            int result;
            using (var con = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand())
                {
                    cmd.Connection = con;
                    try
                    {
                        cmd.Parameters.AddWithValue("@guid", item.Guid);
                        cmd.Parameters.AddWithValue("@name", item.Name);
                        cmd.Parameters.AddWithValue("@uids", item.Uids);
                        cmd.Parameters.AddWithValue("@include", item.IncludeFile);
                        // Appends ';' after each path, e.g. ["C:\a","D:\b"] becomes "C:\a;D:\b;",
                        // and an empty list stores an empty string. The reader constructor splits
                        // on ';' and drops empty parts, so the trailing separator round-trips.
                        cmd.Parameters.AddWithValue("@exclusion", item.ExclusionPath.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                        cmd.Parameters.AddWithValue("@additional", item.Additional);
                        // Stored as the enum's integer value, which the DLPTaskInfo reader
                        // constructor casts back.
                        cmd.Parameters.AddWithValue("@type", Convert.ToInt32(item.Type));
                        cmd.CommandText = cmdText;
                        result = cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        result = -1;
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(con);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the task's progress rows, then the task row, in one command batch; returns -1 on
        /// any exception.
        /// </summary>
        public static int DeleteTask(string guid)
        {
            int result;
            using (var con = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand("DELETE FROM tbl_des_tasks_process WHERE guid=@guid; DELETE FROM tbl_des_tasks WHERE guid=@guid", con))
                {
                    cmd.Parameters.AddWithValue("@guid", guid);
                    try
                    {
                        result = cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        result = -1;
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(con);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Puts the shutdown value in a power element under a tasks root and Base64-encodes the
        /// UTF-8 XML; GetAdditional parses this format.
        /// </summary>
        public static string CreateXml(string shutdown)
        {
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xeRoot = xdoc.CreateElement("tasks");
            xdoc.AppendChild(xeRoot);
            System.Xml.XmlElement xeSet = xdoc.CreateElement("power");
            xeSet.SetAttribute("shutdown", shutdown);
            xeRoot.AppendChild(xeSet);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xdoc.InnerXml));
        }
        /// <summary>
        /// Null or empty input gives false; otherwise any shutdown value other than "0" gives true,
        /// e.g. "1" gives true and "0" false. Decoding and parsing exceptions are not caught here,
        /// so they reach the caller, including the DLPTaskInfo constructor.
        /// </summary>
        public static bool GetAdditional(string xml)
        {
            var shutdown = false;
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                // With no resolver, DTDs or external entities named in the stored XML are not
                // fetched.
                xdoc.XmlResolver = null;
                xdoc.LoadXml(xml);
                System.Xml.XmlNode xnode = xdoc.SelectSingleNode("tasks");
                if (xnode != null)
                {
                    System.Xml.XmlNode set = xnode.SelectSingleNode("power");
                    if (set != null && set.Attributes != null)
                    {
                        shutdown = !set.Attributes["shutdown"].Value.Equals("0");
                    }
                }
            }
            return shutdown;
        }

        /// <summary>
        /// Returns every progress row of one task; an exception ends the read and leaves the rows
        /// gathered so far.
        /// </summary>
        public static List<DLPTaskProcessData> GetProcesses(string guid)
        {
            var ls = new List<DLPTaskProcessData>();
            using (var con = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand("SELECT * FROM tbl_des_tasks_process WHERE guid=@guid;", con))
                {
                    cmd.Parameters.AddWithValue("@guid", guid);
                    try
                    {
                        using (var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (dr.Read())
                            {
                                ls.Add(new DLPTaskProcessData(dr));
                            }
                            dr.Close();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(con);
                    }
                }
            }
            return ls;
        }

    }

    /// <summary>
    /// Task record; UidList, ExclusionPath and Power are the parsed forms of Uids, the stored
    /// exclusion string and Additional.
    /// </summary>
    public class DLPTaskInfo
    {
        public string Guid;
        public string Additional = string.Empty;
        public string IncludeFile;
        public List<string> ExclusionPath = new List<string>();
        public DLPTasksType Type;
        public bool Power;
        public string Uids = string.Empty;
        public List<string> UidList = new List<string>();
        public List<string> Progress = new List<string>();

        /// <summary>
        /// Date starts at DateTime's default value.
        /// </summary>
        public DLPTaskInfo()
        {
            Date = new DateTime();
        }
        /// <summary>
        /// Encryption maps to one label and every other type to the other.
        /// </summary>
        private string Des(DLPTasksType type)
        {
            if (type == DLPTasksType.Encryption)
            {
                return "全盘加密";
            }
            return "全盘解密";
        }
        public DLPTaskInfo(MySqlDataReader dr)
        {
            Guid = dr["guid"].ToString();
            Name = dr["name"].ToString();
            Uids = dr["uids"].ToString();
            // "*" targets every terminal TerminalPool knows when the row is loaded, so UidList can
            // change between loads. Otherwise Uids is split on ';' with empty parts dropped, e.g.
            // "u1;u2;" gives two ids.
            if (Uids.Equals("*"))
            {
                UidList.AddRange(TerminalPool.GetInstance().GetDesComputers().Select(desComputer => desComputer.uid));
            }
            else
            {
                UidList = Uids.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
            }
            IncludeFile = dr["include_file"].ToString();
            ExclusionPath = dr["exclusion_path"].ToString().Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
            Additional = dr["additional"].ToString();
            Power = DLPTasksData.GetAdditional(Additional);
            Date = Convert.ToDateTime(dr["date"]);
            Type = (DLPTasksType)Convert.ToInt32(dr["type"]);
            TypeDes = Des(Type);
            // Share of targets in state 2, rounded to three decimals before scaling: 1 of 3 gives
            // 0.333, then about 33.3. With no targets, Rate is 0 rather than a division by zero.
            Rate = UidList.Count > 0 ? Math.Round(Convert.ToDouble(dr["rate"]) / UidList.Count, 3) * 100 : 0;
        }
        public string Name { get; set; }
        public string TypeDes { get; set; }
        public DateTime Date { get; set; }
        public double Rate { get; set; }
    }

    /// <summary>
    /// One tbl_des_tasks_process row; the reader constructor leaves Rank, StateDes, Dept and Uname
    /// unset for callers to fill.
    /// </summary>
    public class DLPTaskProcessData
    {
        public string Guid;
        public string Uid;
        public int Rank;

        public DLPTaskProcessData()
        {
        }

        public DLPTaskProcessData(MySqlDataReader dr)
        {
            Guid = dr["guid"].ToString();
            Uid = dr["uid"].ToString();
            BeginTime = dr["begin_time"].ToString();
            // A NULL end_time becomes an empty string.
            EndTime = dr["end_time"] == null || dr["end_time"] == DBNull.Value ? string.Empty : dr["end_time"].ToString();
            State = Convert.ToInt32(dr["state"]);
        }
        public int State { get; set; }
        public string StateDes { get; set; }
        public string Dept { get; set; }
        public string Uname { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
    }
}
