/*
 * Holds one backed-up file of a terminal: its source, URL, size, modification time, file type and
 * backup name and time, with flags for the newest upload and the backup method. Size is a long
 * here, wider than the int used in BackupWaitModel.
 */
using System;

namespace HyperWebServer.Model.Backup
{
    class BackupModel
    {
        public int Id { get; set; }
        public string Uid { get; set; }
        public string Fileid { get; set; }
        public string Src { get; set; }
        public string Url { get; set; }
        public long Size { get; set; }
        public string ModifyTime { get; set; }
        public string FileExtension { get; set; }
        public int FileType { get; set; }
        public string BackupName { get; set; }
        public DateTime BackupTime { get; set; }
        /// <summary>
        /// =1 表示最新上传, = 0 表示不是最新上传的文件
        /// </summary>
        public int NewestFlg { get; set; }
        /// <summary>
        /// 备份方式 (=1 转移, =2 忽略, =3 拷贝)
        /// </summary>
        public int Des { get; set; }
        public int State { get; set; }
        public int Reason { get; set; }
        public int MaxBackupVersion { get; set; }
    }
}
