namespace NSEC.Core.Models.Backup.Dao
{
    /// <summary>
    /// 关于里的用户 unit
    /// </summary>
    public class AboutData
    {
        /// <summary>
        /// This has no members, so it only works as a placeholder type.
        /// </summary>
        public AboutData()
        {
        }
    }
    /// <summary>
    /// 关于里的定义
    /// </summary>
    public class AboutInfo
    {
        public string type { get; set; }
        public string module { get; set; }

    }
}
