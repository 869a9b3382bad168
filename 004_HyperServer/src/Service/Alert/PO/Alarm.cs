/*
 * Alert severity levels, spaced two apart, and whether an alert has been read.
 */
using NSEC.Util;

namespace HyperServer.Service.Alert.PO
{
    /// <summary>
    /// 告警级别
    /// </summary>
    public enum AlarmLevel
    {
        Info = 0,
        Warning = 2,
        Critical = 4
    }

    /// <summary>
    /// 告警的读取状态
    /// </summary>
    public enum AlarmState
    {
        Unread = 0,
        Readed = 1
    }
}
