/*
 * Holds one terminal row for display: IP, MAC, name, last activity time, department and user. It
 * is read from a MySqlDataReader whose row must include ip, mac, name, activity_time, dept_name
 * and user_name columns.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using System;

namespace NSEC.Core.Models.NAC
{
    public class NACTerminalData
    {
        public NACTerminalData() { }

        public NACTerminalData(MySqlDataReader reader)
        {
            ip = reader["ip"].ToString();

            mac = reader["mac"].ToString();
            name = reader["name"].ToString();
            // A NULL activity time shows as "-". NULL ip, mac or name become empty strings through
            // DBNull.ToString.
            activitytime = reader["activity_time"] == DBNull.Value ? "-" : reader["activity_time"].ToString();
            dept = CommonUtil.GetNullDbValue(reader["dept_name"]);
            uname = CommonUtil.GetNullDbValue(reader["user_name"]);
        }

        /// <summary>
        /// IP
        /// </summary>
        public string ip { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Mac
        /// </summary>
        public string mac { get; set; }
        /// <summary>
        /// 活动时间
        /// </summary>
        public string activitytime { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        public string dept { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        public string uname { get; set; }
    }
}
