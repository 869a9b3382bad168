/*
 * Public-field holder for one leak event reported by a terminal. LeaktrackDao stores these fields
 * as rows and aggregates them by type, FileType and rank.
 */
using System;
using System.Xml.Serialization;
using Common;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    class LeakRecord
    {
        public string uid;  //终端id
        public string cid = ServerProfile.DefaultCID;   //客户端id
        public string sid = string.Empty;   //会话guid
        public string guid = string.Empty;  //操作guid
        public string date; //MK_Time_Stamp
        public string file; //MK_Up_File
        public long size;   //MK_Up_Size
        public string process;  //MK_Up_Process
        public string des;  //MK_Other
        public int rank;    //MK_Up_Class
        public int type;    //MK_Up_Type
        public string keyword;   //MK_Up_KeyWord
        /// <summary>
        /// This defaults to construction time. LeaktrackDao groups counts by the hour of this
        /// field, not by the string date.
        /// </summary>
        public DateTime Date = DateTime.Now;
        public string FileExtension;  //扩展名
        public int FileType;  //1文档,2图片,3图纸,4媒体,5代码
        public int Usb;//是否是移动存储
        public string UsbId;//USB插入ID
    }
}
