using System;

namespace NSEC.Core2.Views
{
    /// <summary>
    /// One hardware change alert row for display, joined with the terminal's user, IP and
    /// department.
    /// </summary>
    public class HardWareAlarmInfo
    {
        /// <summary>
        /// 记录的id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 终端标识
        /// </summary>
        public string uid { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        public string deptName { get; set; }


        /// <summary>
        /// Terminal IP at display time, taken from the terminal pool and not from the alert row.
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// 事件类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 事变后
        /// </summary>
        public string after { get; set; }

        /// <summary>
        /// 事变前
        /// </summary>
        public string before { get; set; }

        /// <summary>
        /// 事件时间
        /// </summary>
        public DateTime time { get; set; }

        /// <summary>
        /// 事件
        /// </summary>
        public string gcevent { get; set; }
    }
}
