using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HyperServer.Dao;
using HyperServer.PO;
using NSEC.Util;

namespace HyperServer.Service.Others
{
    /// <summary>
    /// The agents' sessions, kept alive by their heartbeats. A session whose heartbeats stop for
    /// OFFLINE_TIMEOUT goes offline; going on- and offline is stored in tbl_client_session and
    /// logged in tbl_internal_onlinelog. The notify mask survives restarts in tbl_client_session.
    /// </summary>
    public class ClientSessionPool
    {
        private static ClientSessionPool instance;
        private static readonly object locker = new object();

        public static TimeSpan OFFLINE_TIMEOUT = TimeSpan.FromSeconds(90);

        private readonly Dictionary<string, ClientSession> sessions = new Dictionary<string, ClientSession>();

        public static ClientSessionPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new ClientSessionPool();
                }
            }
            return instance;
        }

        private ClientSessionPool()
        {
            foreach (ClientSession s in SessionDao.GetAllSessions())
            {
                // No heartbeat has come since the server started.
                s.activeStatus = 0;
                sessions[s.uid] = s;
            }
            new Thread(CheckOffline) { IsBackground = true }.Start();
        }

        public int OnlineCount
        {
            get
            {
                lock (sessions)
                {
                    return sessions.Values.Count(s => s.activeStatus == 1);
                }
            }
        }

        public ClientSession GetSession(string uid)
        {
            if (uid == null)
            {
                return null;
            }
            lock (sessions)
            {
                ClientSession s;
                return sessions.TryGetValue(uid, out s) ? s : null;
            }
        }

        public List<ClientSession> GetSessions()
        {
            lock (sessions)
            {
                return sessions.Values.ToList();
            }
        }

        /// <summary>
        /// Takes the heartbeat's session in place of the old one, keeping the old notify mask and
        /// traffic totals. A session that comes online is stored and logged.
        /// </summary>
        public void UpdateSessionByHB(string uid, ClientSession session)
        {
            ClientSession old;
            lock (sessions)
            {
                sessions.TryGetValue(uid, out old);
                if (old != null)
                {
                    session.SetMark(old.GetMark());
                    session.totalSendSize = old.totalSendSize;
                    session.totalRecvSize = old.totalRecvSize;
                    if (string.IsNullOrEmpty(session.wid))
                    {
                        session.wid = old.wid;
                    }
                }
                session.totalSendSize += session.sendSize;
                session.totalRecvSize += session.recvSize;
                sessions[uid] = session;
            }
            if (old == null || old.activeStatus == 0)
            {
                SessionDao.UpdateSession(session);
                SessionDao.UpdateOnlineLog(new List<ClientSession> { session });
            }
        }

        public void RemoveSession(string uid)
        {
            lock (sessions)
            {
                sessions.Remove(uid);
            }
        }

        /// <summary>
        /// The agent has done what bit position bit of its notify mask asked: clear it.
        /// </summary>
        public void ACKNotifyMask(string uid, int bit)
        {
            ClientSession session = GetSession(uid);
            if (session != null && session.ResetMark(bit))
            {
                SessionDao.UpdateSession(session);
            }
        }

        /// <summary>
        /// Sessions silent for OFFLINE_TIMEOUT go offline; returns them.
        /// </summary>
        public List<ClientSession> MarkOffline(DateTime now)
        {
            List<ClientSession> offline;
            lock (sessions)
            {
                offline = sessions.Values.Where(s => s.activeStatus == 1 && now - s.updateTime > OFFLINE_TIMEOUT).ToList();
                foreach (ClientSession s in offline)
                {
                    s.activeStatus = 0;
                    s.sendSize = 0;
                    s.recvSize = 0;
                }
            }
            if (offline.Count > 0)
            {
                SessionDao.UpdateSession(offline);
                SessionDao.UpdateOnlineLog(offline);
            }
            return offline;
        }

        private void CheckOffline()
        {
            while (true)
            {
                Thread.Sleep(10 * 1000);
                try
                {
                    MarkOffline(DateTime.Now);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "ClientSessionPool!CheckOffline");
                }
            }
        }
    }
}
