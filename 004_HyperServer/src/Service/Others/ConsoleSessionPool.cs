using System.Collections.Generic;
using HyperServer.PO;

namespace HyperServer.Service.Others
{
    /// <summary>
    /// The consoles' sessions, by session id, kept by their heartbeats. Each carries its admin's
    /// mark (tbl_admin.mark), which the heartbeat reply hands back as NotifyMask.
    /// </summary>
    public class ConsoleSessionPool
    {
        private static ConsoleSessionPool instance;
        private static readonly object locker = new object();

        private readonly Dictionary<string, ConsoleSession> sessions = new Dictionary<string, ConsoleSession>();

        public static ConsoleSessionPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new ConsoleSessionPool();
                }
            }
            return instance;
        }

        /// <summary>
        /// A console seen for the first time takes its admin's mark from tbl_admin.
        /// </summary>
        public void UpdateSession(string id, ConsoleSession session)
        {
            ConsoleSession old;
            lock (sessions)
            {
                sessions.TryGetValue(id, out old);
            }
            if (old != null && old.uid == session.uid)
            {
                session.consoleMark = old.consoleMark;
            }
            else
            {
                int mark = 0;
                RequestHandler1.Dao.AdminDao.GetAdminMark(session.uid, ref mark);
                session.consoleMark = mark;
            }
            lock (sessions)
            {
                sessions[id] = session;
            }
        }

        public ConsoleSession GetSession(string id)
        {
            if (id == null)
            {
                return null;
            }
            lock (sessions)
            {
                ConsoleSession s;
                return sessions.TryGetValue(id, out s) ? s : null;
            }
        }

        /// <summary>
        /// Every console of admin uid gets mark.
        /// </summary>
        public void SetSessionMark(string uid, int mark)
        {
            lock (sessions)
            {
                foreach (ConsoleSession s in sessions.Values)
                {
                    if (s.uid == uid)
                    {
                        s.consoleMark = mark;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The IM (QQ) accounts logged on at each terminal, as its heartbeats last reported them.
    /// </summary>
    public class IMPool
    {
        private static IMPool instance;
        private static readonly object locker = new object();

        private readonly Dictionary<string, List<string>> accounts = new Dictionary<string, List<string>>();

        public static IMPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IMPool();
                }
            }
            return instance;
        }

        public void UpdateQQ(string uid, List<string> qqs)
        {
            lock (accounts)
            {
                accounts[uid] = qqs;
            }
        }
    }
}
