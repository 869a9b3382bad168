/*
 * Models a task and its per-user progress. DLPTypeInfo holds the task settings, two lists of
 * DLPFileTypeInfo entries, and allUsers, a list of DLPProcessInfo records that each give one
 * user's state, rate and times. DLPFileTypeInfo entries can be duplicated with Clone.
 */
using System;
using System.Collections.Generic;

namespace NSEC.Core.Models.DLP.Dao
{
    /// <summary>
    /// 记录从督导端接受到任务处理的值
    /// </summary>
    public class DLPTypeInfo 
    {
        public string taskName { get; set; }
        public string type { get; set; }
        public string filepath { get; set; }
        public string taskGuid { get; set; }
        public int taskType { get; set; }
        public int shutdown { get; set; }
        /// <summary>
        /// FileType, FilePath and allUsers start as empty lists, but UidList and Uids start null,
        /// so those two need a null check before use.
        /// </summary>
        public System.Collections.Generic.List<DLPFileTypeInfo> FileType = new System.Collections.Generic.List<DLPFileTypeInfo>();
        public System.Collections.Generic.List<DLPFileTypeInfo> FilePath = new System.Collections.Generic.List<DLPFileTypeInfo>();
        public System.Collections.Generic.List<string> UidList;
        public string Uids;

        public int ontime { get; set; }
        public string additional { get; set; }
        /// <summary>
        /// The DateTime properties hold DateTime.MinValue until assigned, because no constructor
        /// sets them.
        /// </summary>
        public DateTime timestart { get; set; }
        public int usb { get; set; }
        public DateTime insertask { get; set; }

        public DateTime updateTime { get; set; }
        public List<DLPProcessInfo> allUsers = new List<DLPProcessInfo>();
        public double Rate { get; set; }
    }

    public class DLPFileTypeInfo:ICloneable   
    {
        public string type { get; set; }
        public string mark { get; set; }
        public string guid { get; set; }
        /// <summary>
        /// 用于目标督察
        /// </summary>
        public string AppType { get; set; }
        public string Appname { get; set; }
        public string des { get; set; }
        public byte[] icon { get; set; }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same icon byte array and
        /// changing its bytes affects both instances.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone() as DLPFileTypeInfo;
        }
    }

    public class DLPProcessInfo
    {
        public int state { get; set; }
        public double Rate { get; set; }

        /// <summary>
        /// startTime and endTime are plain strings while updateTime is a DateTime, so any parsing
        /// or formatting of the first two falls to the caller.
        /// </summary>
        public string startTime { get; set; }
        public string endTime { get; set; }
        public DateTime updateTime { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string deptname { get; set; }   
    }
}
