namespace NSEC.Core.Models.Utimate
{
    /// <summary>
    /// 告警级别
    /// </summary>
    public enum AlertLevel
    {
        /// <summary>
        /// No explicit values: serious is zero and normal three, so a lower number is more severe
        /// here, the reverse of NSEC.Core.PO.AlertLevel.
        /// </summary>
        serious,    // 严重
        urgent,     // 紧急
        general,    // 一般
        normal,     // 普通
    }
}
