/*
 * Plain holder: guid, time and para strings plus a valid flag.
 */
using System.Xml.Serialization;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    class DESBasicPara
    {
        public string guid;
        public string time;
        public string para;
        public bool valid;
    }
}
