namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// The values 1 to 12 are the policy groups; TypePolicy items are arranged by these groups.
    /// </summary>
    public enum GroupPolicy
    {
        /// <summary>
        /// 基本功能
        /// </summary>
        BasicFunction = 1,
        /// <summary>
        /// 应用控制
        /// </summary>
        ApplicationControl = 2,
        /// <summary>
        /// 浏览器控制
        /// </summary>
        Browsingcontrol = 3,
        /// <summary>
        /// 即时消息控制
        /// </summary>
        Instantmessagingcontrol = 4,
        /// <summary>
        /// 邮件控制
        /// </summary>
        Emailcontrol = 5,
        /// <summary>
        /// 屏幕监控
        /// </summary>
        screenmonitor = 6,
        /// <summary>
        /// 文件管理
        /// </summary>
        Filemanagement = 7,
        /// <summary>
        /// 网络安全
        /// </summary>
        networksecurity = 8,
        /// <summary>
        /// 系统安全
        /// </summary>
        systemsecurity = 9,
        /// <summary>
        /// 运维管理
        /// </summary>
        Operation = 10,
        /// <summary>
        /// 策略信息
        /// </summary>
        PolicyInformation = 11,
        /// <summary>
        /// NAC控制
        /// </summary>
        Nac = 12
    }
}
