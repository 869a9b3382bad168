/*
 * A plain holder for one internal log entry, with Additional defaulting to an empty string.
 */
namespace HyperServer.TCPServer.RequestHandler.Internal
{
    public class InternalLogData
    {
        public InternalType Type;
        public string Uid;
        public string Message;
        public string Time;
        public string Additional;
        public InternalLogData() { Additional = string.Empty; }
    }
}
