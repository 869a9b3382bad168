/*
 * Data holders for file backup: per-user totals for pie-chart statistics, the backup query and
 * policy parameters, and one row of backed-up file detail. BackupInfo is the only class with
 * behaviour, a Clone that copies its scalar and string fields and builds new lists from each
 * entry's own Clone result. Changes to the copy's lists therefore do not affect the source's
 * lists.
 */
using NSEC.Core.Models.DLP.Dao;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NSEC.Core.Models.Backup.Dao
{
    /// <summary>
    /// 数据统计-饼图实体类
    /// </summary>
    public class BackupDataInfos
    {
        public string uid { get; set; }
        public string ip { get; set; }
        public string Name { get; set; }
        public string deptName { get; set; }
        public double allsize { get; set; }//总大小
        public double typeCount { get; set; }//类型数
        public double wCount { get; set; }//排除前N的总数
        public double percent { get; set; }//占比
        public double doneCount { get; set; }//已处理数量
    }


    /// <summary>
    /// 文件备份查询参数
    /// </summary>
    public class BackupInfo : ICloneable
    {
        public decimal size_start { get; set; }
        public decimal size_end { get; set; }
        public decimal time_span { get; set; }
        public decimal flow { get; set; }
        public string time_start { get; set; }
        public string time_end { get; set; }
        public decimal MaxVersion { get; set; }
        public int fullscan { get; set; }
        public int DeleteBackup { get; set; }
        /// <summary>
        /// The three lists start empty, so a new instance can be appended to without null checks.
        /// </summary>
        public List<DLPFileTypeInfo> typeinfo = new List<DLPFileTypeInfo>();
        public List<DLPFileTypeInfo> fileinfo = new List<DLPFileTypeInfo>();
        public List<DLPFileTypeInfo> pathinfo = new List<DLPFileTypeInfo>();
        #region cloneable
        public object Clone()
        {
            // Each list entry is replaced by what its Clone returns, cast with as, so an entry
            // whose Clone returns some other type becomes null in the copy.
            return new BackupInfo()
            {
                size_start = size_start,
                size_end = size_end,
                time_span = time_span,
                flow = flow,
                time_start = time_start,
                time_end = time_end,
                MaxVersion = MaxVersion,
                fullscan = fullscan,
                DeleteBackup = DeleteBackup,
                typeinfo = typeinfo.Select(type => type.Clone() as DLPFileTypeInfo).ToList(),
                fileinfo = fileinfo.Select(type => type.Clone() as DLPFileTypeInfo).ToList(),
                pathinfo = pathinfo.Select(type => type.Clone() as DLPFileTypeInfo).ToList()
            };
        }
        #endregion
    }



    /// <summary>
    /// 文件备份数据结构实体类
    /// </summary>
    public class BackupFileInfo
    {
        public int id { get; set; }
        public string uid { get; set; }
        public string Name { get; set; }
        public string ip { get; set; }
        public string deptName { get; set; }
        public string src { get; set; }
        public string pathName { get; set; }//路径
        public double size { get; set; }
        public DateTime modify_time { get; set; }
        public string File_extension { get; set; }//后缀
        public string File_extensionName { get; set; }//后缀类型
        public string url { get; set; }//文件路径
        public string BackupName { get; set; }
        public DateTime BackupTime { get; set; }
        public string File_path { get; set; }
        public int file_state { get; set; }//*文件状态
        public DateTime down_time { get; set; }//载入时间
        public int state { get; set; }//备份状态 //*状态 0备份1 未备份
        public int Count { get; set; }//用户
        public int SizeSum { get; set; }//大小
        public int reason { get; set; }//原因 上限5 加密2 屏蔽3 文件不存在 1未知
    }
}
