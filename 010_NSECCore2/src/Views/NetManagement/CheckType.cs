namespace NSEC.Core2.Views.NetManagement
{
    /// <summary>
    /// Each kind has a matching error in CheckResult, for example Port with PortError.
    /// </summary>
    public enum CheckType
    {
        /// <summary>
        /// 进程
        /// </summary>
        Process = 0,

        /// <summary>
        /// 端口
        /// </summary>
        Port = 1,

        /// <summary>
        /// 地址
        /// </summary>
        IP = 2,

        /// <summary>
        /// 表达式
        /// </summary>
        ExPresssion = 3
    }
}
