namespace FileBackupServer
{
    /// <summary>
    /// Commands of the backup server. Its handlers go into the process-wide ServerCore.Handler table
    /// beside HyperServer's Command.cs codes, so they take the next free values after
    /// CMD_TS_C_TERMINALINFO (110).
    /// </summary>
    internal enum RequestCode
    {
        BACKUP_FILE_DOWNLOAD = 111,
        BACKUP_FILE_UPLOAD = 112
    }
}
