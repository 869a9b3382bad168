/*
 * One decryption application: applicant, id, reason, time, file count, approval links, state code
 * and files.
 */
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    internal class DeApp
    {
        public string uid;
        public string guid;
        public string reason;
        public string time;
        public int count;
        public List<ApprovalLink> lstLinks;
        public int state = 2;
        public List<DeAppFile> lstFiles = new List<DeAppFile>();
    }
}
