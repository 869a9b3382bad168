/*
 * Per-receive state: a 1024-byte buffer and the sender endpoint, with one socket shared statically
 * by all instances.
 */
using System.Net;
using System.Net.Sockets;

namespace HyperServer.UDPServer.HeartBeat
{
    public class UDPState
    {
        public static Socket sock;
        public readonly byte[] buffer = new byte[1024];
        public IPEndPoint client;

        public UDPState(IPEndPoint client)
        {
            this.client = client;
        }
    }
}
