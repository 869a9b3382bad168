/*
 * USB activity totals for one terminal, insert id and date, kept as public fields: file copy in
 * and out, create, open, rename and delete counts, and copied byte sizes.
 */
using System;

namespace HyperWebServer.Model.Global.stat
{
    class EventUsbModel
    {
        public string Uid;
        public DateTime Date;
        public string UsbInsertId;
        public int FileCopyIn;
        public int FileCopyOut;
        public int FileCreate;
        public int FileOpen;
        public int FileRename;
        public int FileDelete;
        public long FileCopyInSize;
        public long FileCopyOutSize;
    }
}
