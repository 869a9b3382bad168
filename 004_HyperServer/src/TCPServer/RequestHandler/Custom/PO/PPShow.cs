/*
 * Holds plain data: a time, two integer message fields, buddy and message text.
 */
namespace HyperServer.TCPServer.RequestHandler.Custom.PO
{
    class PPShow
    {
        public string time;
        public int publicMsg;
        public int sendMsg;
        public string buddy;
        public string message;
    }
}
