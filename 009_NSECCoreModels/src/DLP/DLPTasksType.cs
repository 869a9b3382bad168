namespace NSEC.Core.Models.DLP
{
    public enum DLPTasksType
    {
        /// <summary>
        /// 加密
        /// </summary>
        Encryption = 1,
        /// <summary>
        /// 解密
        /// </summary>
        Decryption = 2,
    }
}
