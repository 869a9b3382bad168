namespace HyperServer.TCPServer.RequestHandler.Net.PO
{
    /// <summary>
    /// One connection reported by a client; process comes from the image attribute.
    /// </summary>
    class NetState
    {
        public string process;
        public int pid;
        public string protocol;
        public string local;
        public string remote;
        public string state;
        public string path;

    }
}
