using System;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace NSEC.Core.Models.Common
{
    /// <summary>
    /// The name and description of the policy stored under a policy id (tbl_policy2).
    /// </summary>
    public static class PolicyInfo
    {
        /// <summary>
        /// Null when no policy has that id, or when the database cannot be read.
        /// </summary>
        public static PolicyDetail GetPolicyDetail(int policyId)
        {
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.type_main);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT name, des FROM tbl_policy2 WHERE policy_id = @id ORDER BY id LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@id", policyId);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        return reader.Read() ? new PolicyDetail(Util.CommonUtil.GetNullDbValue(reader["name"]), Util.CommonUtil.GetNullDbValue(reader["des"])) : null;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "GetPolicyDetail", e.Message);
                return null;
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }
    }
}
