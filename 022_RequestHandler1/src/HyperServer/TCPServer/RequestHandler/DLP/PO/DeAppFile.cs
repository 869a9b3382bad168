/*
 * One file entry of a decryption application: its size and three text fields.
 */
namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    internal class DeAppFile
    {
        public int size;
        public string guid = string.Empty;
        public string id = string.Empty;
        public string file = string.Empty;
    }
}
