/*
 * View model for one download task, built by FileTaskInfo.GetDownloadInfos. It holds display
 * fields (icon, name, percent progress, status text, size text) plus the task's raw state, byte
 * counts, source URI, destination and IDs.
 */
using System;
using System.Drawing;
using NSEC.Core.Services;

namespace NSEC.Core.Models.Others
{
    public class DownLoadInfo
    {
        public Bitmap Icon { get; set; }
        public string FileName { get; set; }
        public long Progress { get; set; }
        public string State { get; set; }
        public string Rate { get; set; }
        public string Uri { get; set; }
        public NSFTP_DOWN_TYPE DownState { get; set; }
        public string Dst { get; set; }
        public long downloaded { get; set; }
        public long total { get; set; }
        /// <summary>
        /// 文件ID
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// 计算机终端ID
        /// </summary>
        public string Guid { get; set; }
    }
}
