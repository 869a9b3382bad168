/*
 * One USB event record of a terminal: device and insert ids, event type, size, drive letter and
 * friendly name. Unlike the string times in several other records, the time here is held as a
 * DateTime.
 */
using System;

namespace HyperWebServer.Model.Monitor.Record
{
    class USBLogModel
    {
        public int DbId { get; set; }
        public string UsbId { get; set; }
        public string Cid { get; set; }
        public string Uid { get; set; }
        public string Sid { get; set; }
        public DateTime Time { get; set; }
        public int Type { get; set; }
        public long Size { get; set; }
        public string Letter { get; set; }
        public string FriendlyName { get; set; }
        /// <summary>
        /// USB 设备类型 (=1 存储设备, =2 非存储设备)
        /// </summary>
        public int USBType { get; set; }
        /// <summary>
        /// USB存储设备插入ID
        /// </summary>
        public string UsbInsertID { get; set; }
    }
}
