namespace Common.PO
{
    /// <summary>
    /// State of the server. STOPPED..RUNNING are what TSMgr shows; Starting..Shutdown are what the
    /// server itself records while it starts and stops.
    /// </summary>
    public enum ServerState
    {
        STOPPED,
        PENDING,
        PENDDB,
        RUNNING,
        Starting,
        Normal,
        Running,
        Shutdown
    }
}
