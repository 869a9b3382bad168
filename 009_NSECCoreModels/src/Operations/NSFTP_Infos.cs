using System;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// Plain data holder for a volume: sizes lTotal and lFree are longs so large disks fit.
    /// </summary>
    public class NSFTP_DiskInfo
    {
        public string volume;
        public string type;
        public string fileSys;
        public long lTotal;
        public long lFree;
        public int sysvol;
    }

    /// <summary>
    /// One directory listing entry; bDir marks a folder and modTime is kept as text.
    /// </summary>
    public class NSFTP_FileInfo
    {
        public string path;
        public bool bDir;
        public string modTime;
        public long fileSize;
    }

    /// <summary>
    /// Details of one file, with a parsed modification time and an md5 string.
    /// </summary>
    public class NSFTP_FileDetail
    {
        public long size;
        public DateTime modTime;
        public string md5;
    }
}
