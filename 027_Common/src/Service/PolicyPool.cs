using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using Common.DB;
using Common.PO;
using NSEC.Util;

namespace Common.Service
{
    /// <summary>
    /// The policies in force, held in memory: the tbl_policy rows of each terminal and the tbl_policy2
    /// rows, which name their terminals in uids ("*" = all, else "uid1;uid2;...").
    /// </summary>
    public class PolicyPool
    {
        private class Policy2
        {
            public Policy policy;
            public bool bAllUsers;
            public HashSet<string> uids;
        }

        private static PolicyPool instance = null;
        private static readonly object locker = new object();

        private Dictionary<string, List<Policy>> userPolicies = new Dictionary<string, List<Policy>>();
        private List<Policy2> policies2 = new List<Policy2>();
        private bool loaded = false;

        public static PolicyPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new PolicyPool();
                    instance.Refresh(true);
                }
            }
            return instance;
        }

        /// <summary>
        /// Reloads both tables (bForce), or only when no load has succeeded yet. False when the
        /// database cannot be read; the pool then keeps what it had.
        /// </summary>
        public bool Refresh(bool bForce)
        {
            if (!bForce && this.loaded)
            {
                return true;
            }
            Dictionary<string, List<Policy>> newUser = new Dictionary<string, List<Policy>>();
            List<Policy2> newPolicies2 = new List<Policy2>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT uid, policy_id, update_date, additional FROM tbl_policy", conn))
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string uid = DBHelper.GetString(dr["uid"]);
                        List<Policy> lst;
                        if (!newUser.TryGetValue(uid, out lst))
                        {
                            lst = new List<Policy>();
                            newUser[uid] = lst;
                        }
                        // a terminal's own row has no state: it is in force while it exists
                        lst.Add(new Policy
                        {
                            policy_id = DBHelper.GetInt(dr["policy_id"]),
                            state = 1,
                            time = DBHelper.GetTimeString(dr["update_date"]),
                            additional = DBHelper.GetString(dr["additional"]),
                            common_para = ""
                        });
                    }
                }
                using (MySqlCommand cmd = new MySqlCommand("SELECT policy_id, state, update_date, uids, additional, common_para FROM tbl_policy2", conn))
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string uids = DBHelper.GetString(dr["uids"]).Trim();
                        newPolicies2.Add(new Policy2
                        {
                            policy = new Policy
                            {
                                policy_id = DBHelper.GetInt(dr["policy_id"]),
                                state = DBHelper.GetInt(dr["state"]),
                                time = DBHelper.GetTimeString(dr["update_date"]),
                                additional = DBHelper.GetString(dr["additional"]),
                                common_para = DBHelper.GetString(dr["common_para"])
                            },
                            bAllUsers = uids == "*",
                            uids = new HashSet<string>(uids.Split(';'))
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "PolicyPool!Refresh");
                return false;
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            lock (locker)
            {
                this.userPolicies = newUser;
                this.policies2 = newPolicies2;
                this.loaded = true;
            }
            return true;
        }

        /// <summary>Every policy of terminal uid: its own rows first, then the tbl_policy2 rows naming it.</summary>
        public List<Policy> GetUserPolicies(string uid)
        {
            List<Policy> result = new List<Policy>();
            lock (locker)
            {
                List<Policy> own;
                if (uid != null && this.userPolicies.TryGetValue(uid, out own))
                {
                    result.AddRange(own);
                }
                result.AddRange(this.policies2.Where(p => p.bAllUsers || p.uids.Contains(uid)).Select(p => p.policy));
            }
            return result;
        }

        /// <summary>The policy of the given type for terminal uid (an enabled one first); null if none.</summary>
        public Policy GetPolicyInfo(string uid, int type)
        {
            List<Policy> lst = GetUserPolicies(uid).Where(p => p.policy_id == type).ToList();
            return lst.FirstOrDefault(p => p.state != 0) ?? lst.FirstOrDefault();
        }

        /// <summary>All policies of the given type, of every terminal.</summary>
        public List<Policy> GetPolicyInfos(int type)
        {
            lock (locker)
            {
                return this.userPolicies.Values.SelectMany(l => l).Concat(this.policies2.Select(p => p.policy))
                    .Where(p => p.policy_id == type).ToList();
            }
        }
    }
}
