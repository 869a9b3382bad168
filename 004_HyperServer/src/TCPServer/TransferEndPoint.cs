/*
 * Holds one endpoint's socket, its session id string and an agent flag.
 */
using System.Net.Sockets;

namespace HyperServer.TCPServer
{
    internal class TransferEndPoint
    {
        public Socket sock;
        public string uid_session;
        public bool bAgent;

        public TransferEndPoint()
        {
        }
    }
}
