using System.Data;
using MySql.Data.MySqlClient;
using Common.DB;

namespace Common.Dao
{
    public static class PolicyDao
    {
        /// <summary>
        /// additional and update_date of policy `id` for terminal `uid`: its own tbl_policy row first,
        /// then the tbl_policy2 rows that name it or all terminals. Throws when the database fails.
        /// </summary>
        public static DataSet GetPolicyDetail(string uid, string id)
        {
            string sql = "SELECT additional, update_date, 0 AS src FROM tbl_policy WHERE uid = @uid AND policy_id = @id " +
                "UNION ALL SELECT additional, update_date, 1 AS src FROM tbl_policy2 WHERE policy_id = @id " +
                "AND (TRIM(uids) = '*' OR CONCAT(';', uids, ';') LIKE CONCAT('%;', @uid, ';%')) ORDER BY src";
            DataSet ds = new DataSet();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                    }
                }
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return ds;
        }
    }
}
