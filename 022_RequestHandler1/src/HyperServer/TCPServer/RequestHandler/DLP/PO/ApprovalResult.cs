/*
 * One processor's vote on a link: processor id, result code and reason.
 */
namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    internal class ApprovalResult
    {
        public string processor = "";
        public int result = 2;
        public string reason = "";
    }
}
