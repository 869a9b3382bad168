namespace NSEC.Core2.Views.DocSecurity
{
    /// <summary>
    /// 数据判断
    /// </summary>
    public enum Result
    {
        /// <summary>
        /// 未获取到结果
        /// </summary>
        error=0,
        /// <summary>
        /// 获取到结果
        /// </summary>
        sucess=1,
        /// <summary>
        /// 不存在结果
        /// </summary>
        none=2,
    }
}
