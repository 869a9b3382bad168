namespace NSEC.Core2.Views.NetManagement
{
    /// <summary>
    /// Pass is 0; every nonzero value is a failure, and ProcessNameError to ExPresssionError pair
    /// with the CheckType kinds.
    /// </summary>
    public enum CheckResult
    {
        /// <summary>
        /// 验证成功
        /// </summary>
        Pass = 0,

        /// <summary>
        /// 失败
        /// </summary>
        UnknownError = 1,

        /// <summary>
        /// 进程错误
        /// </summary>
        ProcessNameError = 2,

        /// <summary>
        /// 地址错误
        /// </summary>
        AddressError = 3,

        /// <summary>
        /// 端口错误
        /// </summary>
        PortError = 4,

        /// <summary>
        /// 表达式错误
        /// </summary>
        ExPresssionError = 5
    }
}
