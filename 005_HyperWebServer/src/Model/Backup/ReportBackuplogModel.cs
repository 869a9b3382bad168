/*
 * One backup log entry for a report date: the policy name, when the backup ran, its file count,
 * byte size and path.
 */
using System;

namespace HyperWebServer.Model.Backup
{
    class ReportBackuplogModel
    {
        public int Id { get; set; }
        public string Date { get; set; }
        public string PolicyName { get; set; }
        public DateTime BackupTime { get; set; }
        public int BackupCount { get; set; }
        public long BackupSize { get; set; }
        public string BackupPath { get; set; }
    }
}
