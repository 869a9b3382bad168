/*
 * Plain holder of public fields for a backed-up file: uid, uri, raw path, three time strings and a
 * long size.
 */
using System.Xml.Serialization;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    class DESBackupFile
    {
        public string uid;
        public string uri;
        public string raw_path;
        public string creation;
        public string last_write;
        public string last_access;
        public long size;
    }
}
