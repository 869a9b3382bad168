/*
 * Pairs a policy name with its definition type. Both strings are set by the constructor and stay
 * writable afterwards through public setters.
 */
namespace NSEC.Core.Models.Common
{
    public class PolicyDetail
    {
        public PolicyDetail(string policyName, string policyDes)
        {
            PolicyName = policyName;
            PolicyDes = policyDes;
        }

        /// <summary>
        /// 策略名称
        /// </summary>
        public string PolicyName { set; get; }

        /// <summary>
        /// 策略定义类型
        /// </summary>
        public string PolicyDes { set; get; }
    }
}
