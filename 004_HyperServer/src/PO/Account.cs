namespace HyperServer.PO
{
    /// <summary>
    /// 引擎使用状态
    /// </summary>
    public enum ActivationState
    {
        /// <summary>
        /// 已经激活 可以正常使用
        /// </summary>
        Activated = 0x00,
        /// <summary>
        /// 试用状态
        /// </summary>
        Trial = 0x01,
        /// <summary>
        /// 试用过期状态
        /// </summary>
        TrialExpired = 0x02,
        /// <summary>
        /// 授权过期状态
        /// </summary>
        LicenseExpired = 0x03
    }

    /// <summary>
    /// 管理员推送标示位
    /// </summary>
    static class AdminMask
    {
        /// <summary>
        /// 消息
        /// </summary>
        public const int BIT_NEWMESSAGE = 0;
        /// <summary>
        /// 越权应用
        /// </summary>
        public const int BIT_DEAPP = 1;
    }
}
