using HyperWebServer.Dal.Policy;
using HyperWebServer.Model.Policy;
using System.Collections.Generic;

namespace HyperWebServer.Cache.Policy
{
    /// <summary>
    /// The policies in force, cached from tbl_policy2 (policies for all or listed terminals) and
    /// tbl_policy (a terminal's own parameters of a policy).
    /// </summary>
    class PolicyPool
    {
        private static PolicyPool instance = null;
        private static readonly object locker = new object();

        private List<PolicyInternal1> policies1 = new List<PolicyInternal1>();
        private List<PolicyInternal2> policies2 = new List<PolicyInternal2>();
        private bool loaded = false;

        public static PolicyPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new PolicyPool();
                }
            }
            return instance;
        }

        /// <summary>
        /// Reloads both tables when forced or never loaded. A table that cannot be read keeps its
        /// previous contents.
        /// </summary>
        public void Refresh(bool bForce)
        {
            if (loaded && !bForce)
            {
                return;
            }
            List<PolicyInternal2> p2 = PolicyDal.GetPolicies2();
            List<PolicyInternal1> p1 = PolicyDal.GetPolicies1();
            lock (locker)
            {
                if (p2 != null) policies2 = p2;
                if (p1 != null) policies1 = p1;
                loaded = p1 != null && p2 != null;
            }
        }

        /// <summary>
        /// The tbl_policy2 policies that apply to uid. Where the terminal has its own tbl_policy row
        /// of the same policy_id, that row's additional and time replace the shared ones.
        /// </summary>
        public List<PolicyModel> GetUserPolicies(string uid)
        {
            Refresh(false);
            List<PolicyModel> result = new List<PolicyModel>();
            lock (locker)
            {
                foreach (PolicyInternal2 p in policies2)
                {
                    if (!p.bAllUsers && !p.uids.Contains(uid))
                    {
                        continue;
                    }
                    PolicyModel m = p.policyModel;
                    PolicyInternal1 own = policies1.Find(s => s.uid == uid && s.policyModel.policy_id == m.policy_id);
                    result.Add(new PolicyModel
                    {
                        policy_id = m.policy_id,
                        state = m.state,
                        name = m.name,
                        des = m.des,
                        time = own != null ? own.policyModel.time : m.time,
                        additional = own != null ? own.policyModel.additional : m.additional,
                        common_para = m.common_para
                    });
                }
            }
            return result;
        }
    }
}
