namespace NSEC.Core2.Views.Operations
{
    /// <summary>
    /// 获取更新状态
    /// </summary>
    public enum UpdateState
    {
        /// <summary>
        /// 初始化
        /// </summary>
        none = 0,
        /// <summary>
        /// 升级成功
        /// </summary>
        success = 1,
        /// <summary>
        /// 升级失败
        /// </summary>
        fail = 2
    }
}
