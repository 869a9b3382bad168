using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace HyperServer.TCPServer
{
    /// <summary>
    /// The administrators' logon sessions: a logon (cmd 1) hands the console a token, sent back as
    /// the request's session; a token unused for SESSION_TIMEOUT expires (the cleaner drops it).
    /// </summary>
    public class SessionManager
    {
        private static SessionManager instance;
        private static readonly object locker = new object();

        public static TimeSpan SESSION_TIMEOUT = TimeSpan.FromHours(12);

        private readonly Dictionary<string, DateTime> sessions = new Dictionary<string, DateTime>();
        private readonly Dictionary<string, string> admins = new Dictionary<string, string>();
        private Thread cleaner;

        public static SessionManager GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new SessionManager();
                }
            }
            return instance;
        }

        /// <summary>
        /// A new token for an admin who has logged on.
        /// </summary>
        public string CreateSession(string adminID)
        {
            string token = Guid.NewGuid().ToString().ToUpper();
            lock (sessions)
            {
                sessions[token] = DateTime.Now;
                admins[token] = adminID;
            }
            return token;
        }

        /// <summary>
        /// The admin a live token belongs to, or null.
        /// </summary>
        public string GetAdminID(string token)
        {
            string id;
            lock (sessions)
            {
                return VerifySession(token) && admins.TryGetValue(token, out id) ? id : null;
            }
        }

        /// <summary>
        /// True for a live token; using it keeps it alive.
        /// </summary>
        public bool VerifySession(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return false;
            }
            lock (sessions)
            {
                DateTime last;
                if (!sessions.TryGetValue(token, out last) || DateTime.Now - last > SESSION_TIMEOUT)
                {
                    return false;
                }
                sessions[token] = DateTime.Now;
                return true;
            }
        }

        public void StartSessionCleaner()
        {
            if (cleaner != null)
            {
                return;
            }
            cleaner = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(60 * 1000);
                    lock (sessions)
                    {
                        foreach (string token in sessions.Where(s => DateTime.Now - s.Value > SESSION_TIMEOUT).Select(s => s.Key).ToList())
                        {
                            sessions.Remove(token);
                            admins.Remove(token);
                        }
                    }
                }
            }) { IsBackground = true };
            cleaner.Start();
        }
    }
}
