using System;

namespace NSEC.Core2.Views.Operations
{
    /// <summary>
    /// Clone is a shallow copy; all members are strings or ints.
    /// </summary>
    public class VersionInfo : ICloneable
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string username
        {
            get;
            set;
        }
        public String uid
        {
            get;
            set;
        }
        /// <summary>
        /// Not set in VersionData.version.
        /// </summary>
        public int count
        {
            get;
            set;
        }

        /// <summary>
        /// ip
        /// </summary>
        public String ip
        {
            get;
            set;
        }
        /// <summary>
        /// 部门名
        /// </summary>
        public string deptname
        {
            get;
            set;
        }
        public string Rts
        {
            get;
            set;
        }
        /// <summary>
        /// Not set in VersionData.version, which orders by Rts as a Version.
        /// </summary>
        public int rts
        {
            get;
            set;
        }

        public string message
        {
            get;
            set;
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
