/*
 * Holds a file still waiting to be backed up, with the same identifying and file fields as
 * BackupModel but no backup time, name or state.
 */
namespace HyperWebServer.Model.Backup
{
    class BackupWaitModel
    {
        public int Id { get; set; }
        public string Uid { get; set; }
        public string Fileid { get; set; }
        public string Src { get; set; }
        public string Url { get; set; }
        public int Size { get; set; }
        public string ModifyTime { get; set; }
        public string FileExtension { get; set; }
        public int FileType { get; set; }
    }
}
