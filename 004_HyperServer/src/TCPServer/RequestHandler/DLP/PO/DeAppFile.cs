/*
 * Plain holder: guid, id and file strings with an int size.
 */
using System.Xml.Serialization;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    class DeAppFile
    {
        public string guid;
        public string id;
        public string file;
        public int size;
    }
}
