namespace NSEC.Common
{
    /// <summary>
    /// These values are sent as numbers inside HBEX, so the explicit numbering must stay unchanged.
    /// </summary>
    public enum HB_Type
    {
        HB_Client = 1,
        HB_Console = 2,
        HB_Server = 3,
        // The server's heartbeat reply (HBHandlerEx): sent by the server (S2C) as a response.
        S2C = HB_Server,
        HBResponse = 4
    }
    /// <summary>
    /// Tells which identifier in HBEX addresses the remote end; 0 selects IP.
    /// </summary>
    public enum C_Type
    {
        RMT_IP = 0,
        RMT_WID = 1,
        RMT_CID = 2,
        RMT_DOMAIN = 3,
        RMT_SAAS = 4
    }
}
