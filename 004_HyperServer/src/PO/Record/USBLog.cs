/*
 * One USB event for a user: device friendly name, time, type, the bRDiskAccessCtrl value and
 * paths. cid defaults to ServerProfile.DefaultCID and letter to empty.
 */
using Common;

namespace HyperServer.PO.Record
{
    public class USBLog
    {
        public string uid;
        public string friendly_name;
        public string time;
        public int type;
        public int bRDiskAccessCtrl;
        public string src;
        public string dst;
        public string cid = ServerProfile.DefaultCID;
        public string letter = "";
    }
}
