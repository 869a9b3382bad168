/*
 * Publishes a distribution task. It deletes any earlier task with the same guid, copies the task's
 * raw_name file into static\task under ServerProfile.TSData using the guid as the file name, and
 * stores the task. It then sets the distribution-task bit on every client session and saves all
 * sessions. It returns true only when all of this completes; a thrown error is logged and gives
 * false.
 */
using HyperServer.Dao;
using HyperServer.Service.Others;

using NSEC.Util;
using System;
using System.Collections.Generic;
using System.IO;
using HyperServer.TCPServer.RequestHandler.Operations;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using Common;

namespace HyperServer.Model
{
    static class TaskDistribution
    {
        public const string WU_OFFLINE_DB = @"E2982F9F-B20B-41E9-9EE3-0B333BB3788D";
        public const int TYPE_WU_OFFLINE_DB = 11;
        public const int TYPE_WU_PACHE = 12;

        public static bool DistributeTask(Distribution_Task data)
        {
            bool res = false;
            List<string> guids = new List<string>();
            guids.Add(data.guid);
            // The delete runs before the try, so an exception here reaches the caller instead of
            // being logged.
            OperationsDao.DeleteDistributionTask(guids);
            try
            {
                string door = ServerProfile.TSData + "\\static\\task\\" + data.guid;
                File.Copy(data.raw_name, door, true);
                if (OperationsDao.CreateDistributionTask(data))
                {
                    List<PO.ClientSession> sessions = ClientSessionPool.GetInstance().GetSessions();
                    foreach (var session in sessions)
                    {
                        // Math.Pow(2, n) gives the single-bit mask for position n; for example, n
                        // = 3 gives 8.
                        int mark = (int)Math.Pow(2, (int)PO.SESSION_MARK_POSITION.POSITION_INFORM_DISTRIBUTION_TASK);
                        session.SetMark(mark);
                    }
                    SessionDao.UpdateSession(sessions);
                    res = true;
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "PushFile");
            }
            return res;
        }
    }
}
