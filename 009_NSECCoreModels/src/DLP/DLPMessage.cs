/*
 * Polls for pending decryption approvals on a background thread and queues popup notices for a
 * caller to take one at a time. GetBitDeapp starts the thread. MessageThread adds at most one
 * PopupsInfo per run, carrying the uid of the first returned record. GetDecryptInfo removes the
 * oldest queued notice and returns a clone of it, or returns null when the queue is empty.
 */
using System.Collections.Generic;
using System.Threading;
using NSEC.Core.PO;

namespace NSEC.Core.Models.DLP
{
    public class DLPMessage
    {
        private static readonly List<PopupsInfo> Popups = new List<PopupsInfo>();
        private static int state = 0;
        public static void GetBitDeapp()
        {
            var popupsTread = new Thread(MessageThread) { IsBackground = true };
            popupsTread.Start();
        }

        private static void MessageThread()
        {
            // state is 1 while a query is running, so a thread started during that time returns at
            // once instead of querying again.
            if (state == 1)
                return;
            state = 1;
            var result = DlpApproval.DlpApprovalResult(2);
            if (result != null && result.Count > 0)
            {
                Popups.Add(new PopupsInfo
                {
                    title = "解密申请",
                    image = PopupsImage.Info,
                    content = "你有未处理的解密申请，请到解密审批中心处理。",
                    type = PopusType.Deapp,
                    uid = result[0].uid
                });
            }
            state = 0;
        }
        public static PopupsInfo GetDecryptInfo()
        {
            if (Popups.Count > 0)
            {
                // The clone is taken before RemoveAt, so the caller gets its own copy of the
                // notice that was at the head of the queue.
                var popups = Popups[0].Clone() as PopupsInfo;
                Popups.RemoveAt(0);
                return popups;
            }
            return null;
        }
    }
}
