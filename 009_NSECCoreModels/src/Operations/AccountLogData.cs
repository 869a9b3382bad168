/*
 * Holds one identity-verification log row: the reader constructor fills account name, time and
 * result from tbl_record_identityverify, while AccountLog sets Dept, Uid and Uname afterwards from
 * the terminal pool.
 */
using System;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// 安全事件
    /// </summary>
    public class AccountLogData
    {
        public string Dept { get; set; }//部门
        public string Uid { get; set; }//uid
        public string Uname { get; set; }//用户名
        public string Name { get; set; }//账号
        public Int16 Note { get; set; }//身份验证结果
        public DateTime Time { get; set; }//时间

        public AccountLogData()
        {

        }

        /// <summary>
        /// 安全事件日志构造函数
        /// </summary>
        /// <param name="reader">tbl_record_identityverify表头</param>
        public AccountLogData(MySqlDataReader reader)
        {
            Name = CommonUtil.GetNullDbValue(reader["name"]);
            // A NULL time becomes today's date at midnight and a NULL result becomes 0, so callers
            // never see DBNull here.
            Time = reader["time"] == DBNull.Value || reader["time"] == null ? DateTime.Today : Convert.ToDateTime(reader["time"]);
            Note = reader["result"] == DBNull.Value || reader["result"] == null ? Convert.ToInt16(0) : Convert.ToInt16(reader["result"]);
        }
    }
}
