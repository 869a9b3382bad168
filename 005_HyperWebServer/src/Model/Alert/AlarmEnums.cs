/*
 * Alert state, type and level codes, stored as integers in tbl_alert and cast back to these enums
 * when rows are read. AlarmLevel is not consecutive: it uses 0, 2 and 4.
 */
using NSEC.Util;

namespace HyperWebServer.Model.Alert
{
    public enum AlarmState
    {
        Unread = 0,
        Readed = 1,
    }

    public enum AlarmType
    {
        IMKeyword = 0,

        ProcAlert,

        DecryptApplication,

        USBInsert,

        LeakTrack,

        HugeLeak,

        SoftChanged,

        HardWareChanged,

        Leaktrack_Web,

        Leaktrack_USB,

        HugeLeak_Web,

        HugeLeak_USB,
    }

    public enum AlarmLevel
    {
        Info = 0,

        Warning = 2,

        Critical = 4,
    }
}
