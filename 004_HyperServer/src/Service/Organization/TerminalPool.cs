using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HyperServer.Dao;
using HyperServer.PO;
using HyperServer.Service.Operations;
using HyperServer.Service.Others;
using NSEC.Util;

namespace HyperServer.Service.Organization
{
    /// <summary>
    /// The terminals in memory: loaded from tbl_computer (Refresh) and kept up to date by the
    /// heartbeats and handlers.
    /// </summary>
    public class TerminalPool
    {
        private static TerminalPool instance;
        private static readonly object locker = new object();

        private readonly Dictionary<string, Terminal> terminals = new Dictionary<string, Terminal>();

        public static TerminalPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new TerminalPool();
                }
            }
            return instance;
        }

        public void Refresh()
        {
            List<Terminal> list = TerminalDao.GetTerminals();
            lock (terminals)
            {
                terminals.Clear();
                foreach (Terminal t in list)
                {
                    terminals[t.uid] = t;
                }
            }
        }

        public Terminal GetComputer(string uid)
        {
            if (uid == null)
            {
                return null;
            }
            lock (terminals)
            {
                Terminal t;
                return terminals.TryGetValue(uid, out t) ? t : null;
            }
        }

        public void UpdateComputer(string uid, Terminal t)
        {
            lock (terminals)
            {
                terminals[uid] = t;
            }
        }

        public List<Terminal> GetTerminals()
        {
            lock (terminals)
            {
                return terminals.Values.ToList();
            }
        }

        public void Remove(string uid)
        {
            lock (terminals)
            {
                terminals.Remove(uid);
            }
        }
    }

    /// <summary>
    /// Takes terminals that are being deleted (DeleteTerminal_New marks them while they are online)
    /// out of the pools once they are offline.
    /// </summary>
    public class TerminalCleaner
    {
        private static TerminalCleaner instance;
        private static readonly object locker = new object();
        private const int INTERVAL = 30 * 1000;

        public static TerminalCleaner GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new TerminalCleaner();
                }
            }
            return instance;
        }

        private TerminalCleaner()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            while (true)
            {
                Thread.Sleep(INTERVAL);
                try
                {
                    Clean();
                }
                catch (System.Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "TerminalCleaner!Clean");
                }
            }
        }

        public void Clean()
        {
            foreach (Terminal t in TerminalPool.GetInstance().GetTerminals())
            {
                if (!t.IsDeleting())
                {
                    continue;
                }
                ClientSession session = ClientSessionPool.GetInstance().GetSession(t.uid);
                if (session == null || session.activeStatus == 0)
                {
                    TerminalPool.GetInstance().Remove(t.uid);
                    ClientSessionPool.GetInstance().RemoveSession(t.uid);
                    IMTaskService.GetInstance().DeletePC(t.uid);
                }
            }
        }
    }
}
