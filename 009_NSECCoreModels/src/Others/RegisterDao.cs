namespace NSEC.Core.Models.Others
{
    public class RegisterDao
    {
        /// <summary>
        /// 激活码
        /// </summary>
        public string key;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string name;
        /// <summary>
        /// 使用人
        /// </summary>
        public string user;
        /// <summary>
        /// 电话
        /// </summary>
        public string tel;
        /// <summary>
        /// 邮箱
        /// </summary>
        public string mail;
    }
}
