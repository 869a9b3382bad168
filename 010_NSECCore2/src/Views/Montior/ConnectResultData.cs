namespace NSEC.Core2.Views.Montior
{
    /// <summary>
    /// none, which is 0, is the default before any result arrives. The values from fail through
    /// more are failure reasons.
    /// </summary>
    public enum ConnectResultData
    {
        /// <summary>
        /// 远程请求结果-未操作
        /// </summary>
        none = 0,

        /// <summary>
        /// 远程请求结果-成功
        /// </summary>
        success = 1,

        /// <summary>
        /// 远程请求结果失败
        /// </summary>
        fail = 2,

        /// <summary>
        /// 监控远程控制-监控端无法连接
        /// </summary>
        connectFail = 3,


        /// <summary>
        /// 远程请求结果-无终端响应
        /// </summary>
        noresponse = 4,

        /// <summary>
        /// 远程请求结果-连接数超过最大连接数请稍后再试
        /// </summary>
        more = 5
        
    }
}
