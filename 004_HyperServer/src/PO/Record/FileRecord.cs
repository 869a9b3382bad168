/*
 * Record of one file event for a user and session, holding type, date, source and destination
 * paths, size, and USB and disk details for each side. usb defaults to "0", SrcRDisk and DstRDisk
 * to empty, and cid to ServerProfile.DefaultCID.
 */
using Common;

namespace HyperServer.PO.Record
{
    public class FileRecord
    {
        public string uid;
        public string sid;
        public string type;
        public string date;
        public string src;
        public string dst;
        public long size;
        public string src_usb_des;
        public string dst_usb_des;
        public string SrcRDiskId;
        public string DstRDiskId;
        public string cid = ServerProfile.DefaultCID;
        public string usb = "0";
        public string SrcRDisk = "";
        public string DstRDisk = "";
    }
}
