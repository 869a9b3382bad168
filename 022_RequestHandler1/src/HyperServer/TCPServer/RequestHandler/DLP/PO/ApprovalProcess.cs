/*
 * Holds one approval process as DESDao loads it: guid, name, link chain, file count and size
 * bounds with their on-flags, and directory paths.
 */
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    internal class ApprovalProcess
    {
        public string guid;
        public string name;
        public bool count_on;
        public int count_start;
        public int count_end;
        public bool size_on;
        public int size_start;
        public int size_end;
        public List<ApprovalLink> lstLinks = new List<ApprovalLink>();
        public List<string> lstPath = new List<string>();
    }
}
