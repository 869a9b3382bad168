namespace NSEC.Core.Models.Others
{
    /// <summary>
    /// Home-page counters; Clone is shallow, which is a full copy since every field is a double.
    /// </summary>
    public class HomeDataInfo : System.ICloneable
    {
        /// <summary>
        /// 上网
        /// </summary>
        public double Web;

        /// <summary>
        /// 聊天
        /// </summary>
        public double Im;

        /// <summary>
        /// 邮件
        /// </summary>
        public double Mail;

        /// <summary>
        /// 泄密
        /// </summary>
        public double Leak;

        /// <summary>
        /// 未审
        /// </summary>
        public double Unreaded;

        /// <summary>
        /// 违规
        /// </summary>
        public double Violation;

        /// <summary>
        /// 解密
        /// </summary>
        public double Decrypt;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
