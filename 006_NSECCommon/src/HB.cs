namespace NSEC.Common
{
    /// <summary>
    /// Heartbeat command values, carried in HBEX.CMD.
    /// </summary>
    public class HB
    {
        public const int HB_CMD_BASIC = 1;
        public const int HB_CMD_MOREINFO = 2;
        public const int HB_CMD_RESPONSE = 3;
        public const int HB_CMD_PUSHMSG = 4;
        public const int HB_CMD_TRAREQ = 5;
        public const int HB_CMD_NAC = 6; //NAC OffLine WChannel
    }
}
