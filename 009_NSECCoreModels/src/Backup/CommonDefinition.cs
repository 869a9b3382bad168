namespace NSEC.Core.Models.Backup
{
    //backup request type
    /// <summary>
    /// Backup of data types
    /// </summary>
    public enum DisplayTextInfo
    {
        /// <summary>
        /// Each dlp entry is paired with a matching backup entry for types, files and paths.
        /// </summary>
        dlpType,
        dlpFile,
        backupType,
        backupFile,
        dlpPath,
        backupPath,
        Doc = dlpFile,
        Path = dlpPath,
    }

    /// <summary>
    /// 文件备份的基础属性
    /// </summary>
    public enum Sizeunit
    {
        /// <summary>
        /// Each unit is 1024 times the one before it in this order.
        /// </summary>
        B,
        KB,
        MB,
        GB,
        TB
    }

}
