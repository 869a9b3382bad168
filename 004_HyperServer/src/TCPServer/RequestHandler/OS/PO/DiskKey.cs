/*
 * Field holder for one disk key row, read field by field in GetDiskCryptKey.
 */
namespace HyperServer.TCPServer.RequestHandler.OS.PO
{
    class DiskKey
    {
        public string id;
        public int type;
        public string key;
        public string des;
        public bool valid;
        public string update_time;
        public string expire_time;
    }
}
