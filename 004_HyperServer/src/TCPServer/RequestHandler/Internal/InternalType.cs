namespace HyperServer.TCPServer.RequestHandler.Internal
{
    /// <summary>
    /// Type of a tbl_internal_log row. 0-3 are what the console logs (cmd 79, its
    /// NSEC.Core2.ReportForm.InternalType); the server logs its own start and stop.
    /// </summary>
    public enum InternalType
    {
        AdminInsert = 0,
        AdminDelete = 1,
        PwdModify = 2,
        PermissionModify = 3,
        ServerStart = 4,
        ServerStop = 5
    }
}
