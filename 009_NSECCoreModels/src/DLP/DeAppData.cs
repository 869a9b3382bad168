using System;
using System.Collections.Generic;

namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// One request as shown to the admin; uname and deptName come from the terminal pool, not from
    /// the server reply.
    /// </summary>
    public class DeAppDatas
    {
        /// <summary>
        /// 申请GUID
        /// </summary>
        public string guid { get; set; }
        /// <summary>
        /// 申请人UID
        /// </summary>
        public string uid;
        /// <summary>
        /// 是否需要审批本人
        /// </summary>
        public bool isApprval;
        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string uname { get; set; }
        /// <summary>
        /// 申请人组织
        /// </summary>
        public string deptName { get; set; }
        /// <summary>
        /// DLP解密原因
        /// </summary>
        public string reason { get; set; }
        /// <summary>
        /// DLP解密时间
        /// </summary>
        public DateTime date { get; set; }
        /// <summary>
        /// 申请文件数
        /// </summary>
        public int fileCount { get; set; }
        /// <summary>
        /// 申请流程过程
        /// </summary>
        public List<ApprovalProcess> ApprovalProcesses = new List<ApprovalProcess>();
        /// <summary>
        /// 审批状态
        /// </summary>
        public int state { get; set; }
        /// <summary>
        /// 管理员审批状态
        /// </summary>
        public string adminState { get; set; }
    }
    /// <summary>
    /// 审批过程
    /// </summary>
    public class ApprovalProcess
    {
        /// <summary>
        /// 记录绝对顺序编号
        /// </summary>
        public int rank;
        /// <summary>
        /// 审批流名称
        /// </summary>
        public string name;
        /// <summary>
        /// 审批结果
        /// </summary>
        public int result;
        /// <summary>
        /// 审批结果人员类型
        /// </summary>
        public string personType;
        /// <summary>
        /// 审批结果人员类型数
        /// </summary>
        public int person;
        /// <summary>
        /// 审批人
        /// </summary>
        public string processor;
        /// <summary>
        /// 处理进度
        /// </summary>
        public List<ProcessResult> ProcessResults = new List<ProcessResult>();
    }
    /// <summary>
    /// 处理过程
    /// </summary>
    public class ProcessResult
    {
        /// <summary>
        /// 审批人姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 审批人账号
        /// </summary>
        public string processor;
        /// <summary>
        /// 审批结果
        /// </summary>
        public int result;
        /// <summary>
        /// 审批不通过原因
        /// </summary>
        public string reason;
    }
    /// <summary>
    /// 审批请求实体
    /// </summary>
    public class ProcessReq
    {
        /// <summary>
        /// 申请消息GUID
        /// </summary>
        public string guid;
        /// <summary>
        /// 审批人排位
        /// </summary>
        public int rank;
        /// <summary>
        /// 审批人
        /// </summary>
        public string processor;
        /// <summary>
        /// 审批结果
        /// </summary>
        public ProcessState result;
        /// <summary>
        /// 审批不通过时原因
        /// </summary>
        public string reason;
    }
}
