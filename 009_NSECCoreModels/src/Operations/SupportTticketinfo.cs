using System;
using System.Collections;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// Support ticket record; time is a DateTime value, so it defaults to DateTime.MinValue when
    /// never assigned.
    /// </summary>
    public class SupportTticketinfo
    {
        public SupportTticketinfo()
        {
            // message starts as an empty table so callers can add entries without a null check.
            message = new Hashtable();
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string deptName { get; set; }

        /// <summary>
        /// 工单ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string ip { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        public string result { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string tel { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime time { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// UID
        /// </summary>
        public string uid { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// Untyped key/value store; keys and values are not constrained here.
        /// </summary>
        public Hashtable message { get; set; }

        public string additional { get; set; }

    }

    /// <summary>
    /// One state and content entry with its date.
    /// </summary>
    public class ContentInfo
    {
        public string state { get; set; }

        public string content { get; set; }

        public DateTime date { get; set; }
    }
}
