using NSEC.Common;

namespace NSEC.Core
{
    /// <summary>
    /// The console's names for NSTP command codes; the values are those of NSEC.Common.Command.
    /// </summary>
    public static class NSTPCMD
    {
        public const int TS_CMD_GET_BASIC_REPORT = Command.CMD_TS_M_GETBASICREPORT;
        public const int TS_CMD_GET_TIME_STAT = Command.CMD_TS_M_GETTIMESTAT;
    }

    public static class NSTPCommand
    {
        public const int CMD_CHANGE_COMPUTER_ATTRIBUTE = Command.CMD_TS_M_MODIFYDEPT;
        public const int CMD_SET_AUTH = Command.CMD_TS_C_AUTHSETTING;
    }

    public enum NSTPCommandType
    {
        TS_NSTP_CMD_EXPORT_AUTH = Command.CMD_TS_C_AUTHSETTING
    }
}
