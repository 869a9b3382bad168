/*
 * Loads policy rows from two tables on a pooled master connection and maps each row into an
 * in-memory policy object with a formatted update time. For the second table it also works out
 * which users the policy targets. Both loaders log and return null, not a list, when the query
 * itself fails, so callers must tell null apart from an empty list. Nullable text columns are read
 * through a small fallback helper.
 */
using HyperWebServer.Model.Policy;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Text;

namespace HyperWebServer.Dal.Policy
{
    public static class PolicyDal
    {
        #region private
        /// <summary>
        /// Maps both a null reference and DBNull to the given fallback; any other value comes back
        /// through ToString.
        /// </summary>
        private static string GetDbValue(object dr, string str)
        {
            if (dr == null || dr == DBNull.Value)
            {
                return str;
            }
            return dr.ToString();
        }
        #endregion private

        #region public
        /// <summary>
        /// Reads every row of tbl_policy2. A row that throws while it is being mapped is dropped,
        /// and reading goes on with the next row.
        /// </summary>
        public static List<PolicyInternal2> GetPolicies2()
        {
            List<PolicyInternal2> policies = new List<PolicyInternal2>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_Master);
            string strsql = "SELECT * FROM tbl_policy2;";
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(strsql, conn))
                {
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            try
                            {
                                // A nested initializer without new assigns into the policyModel
                                // instance the object already holds, so PolicyInternal2 must
                                // create that instance itself.
                                PolicyInternal2 item = new PolicyInternal2
                                {
                                    policyModel = {
                                    policy_id = DBHelper.GetInt(dr["policy_id"]),
                                    state = DBHelper.GetInt(dr["state"]),
                                    name = GetDbValue(dr["name"], ""),
                                    des = GetDbValue(dr["des"], ""),
                                    additional = DBHelper.GetString(dr["additional"]),
                                    common_para = GetDbValue(dr["common_para"], "")
                                }
                                };
                                // A missing update_date becomes the local time at loading. The
                                // value is then written as year-month-day and 24-hour
                                // hours:minutes:seconds.
                                DateTime time = (dr["update_date"] == null || dr["update_date"] == DBNull.Value) ?
                                            DateTime.Now : Convert.ToDateTime(dr["update_date"]);
                                item.policyModel.time = time.ToString("yyyy-MM-dd HH:mm:ss");

                                string uidstr = DBHelper.GetString(dr["uids"]);
                                // Exactly * marks the policy as applying to all users. Anything
                                // else is read as a semicolon list, and Split keeps empty pieces,
                                // so "u1;;u2" adds u1, an empty string and u2.
                                if (uidstr.Equals("*"))
                                {
                                    item.bAllUsers = true;
                                }
                                else
                                {
                                    string[] strs = uidstr.Split(new char[] { ';' });
                                    foreach (string s in strs)
                                    {
                                        item.uids.Add(s);
                                    }
                                }
                                policies.Add(item);
                            }
                            catch
                            {

                            }

                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                policies = null;
                Logger.Log(LOG_LEVEL.ERROR, ex, "PolicyDao!GetPolicies2");
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return policies;
        }

        /// <summary>
        /// Reads every row of tbl_policy, one entry per uid and policy id. Unlike GetPolicies2
        /// there is no per-row catch, so a single row that fails to map makes the whole call return
        /// null.
        /// </summary>
        public static List<PolicyInternal1> GetPolicies1()
        {
            List<PolicyInternal1> policies = new List<PolicyInternal1>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_Master);
            string strsql = "SELECT * FROM tbl_policy;";
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(strsql, conn))
                {
                    // CloseConnection closes the connection when the reader is disposed, before
                    // the connection is handed back to the pool below.
                    using (MySqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                    {
                        while (dr.Read())
                        {
                            DateTime time = (dr["update_date"] == null || dr["update_date"] == DBNull.Value) ?
                                            DateTime.Now : Convert.ToDateTime(dr["update_date"]);
                            PolicyInternal1 item = new PolicyInternal1
                            {
                                uid = DBHelper.GetString(dr["uid"]),
                                policyModel = {
                                    policy_id = DBHelper.GetInt(dr["policy_id"]),
                                    time = time.ToString("yyyy-MM-dd HH:mm:ss"),
                                    additional = GetDbValue(dr["additional"], "")
                                }
                            };
                            policies.Add(item);
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                policies = null;
                Logger.Log(LOG_LEVEL.ERROR, ex, "PolicyDao!GetPolicies1");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return policies;
        }
        #endregion public
    }
}
