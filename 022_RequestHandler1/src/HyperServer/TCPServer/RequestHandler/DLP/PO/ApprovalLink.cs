/*
 * Data holder for one step of an approval chain. It keeps the step's index, name, type, required
 * allow count, processor ids, step result and per-processor results.
 */
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    internal class ApprovalLink
    {
        public int index;
        public string name;
        public int type;
        public int person;
        public List<string> processor = new List<string>();
        public int result = 2;
        public List<ApprovalResult> approval_result = new List<ApprovalResult>();
    }
}
