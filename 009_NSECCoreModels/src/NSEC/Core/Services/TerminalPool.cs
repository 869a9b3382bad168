using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Common;
using NSEC.Core.PO;
using NSEC.Util;

namespace NSEC.Core.Services
{
    /// <summary>
    /// A department as the server lists it (OrganizationInfo/Organizations/item).
    /// </summary>
    public class OrgInfo : ICloneable
    {
        public string ID = "";
        public string Parent = "";
        public string Name = "";
        public string Additional = "";
        public int Image;
        public int Type;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// The console's cache of departments and terminals, loaded from the server with command 59
    /// (CMD_TS_M_OGRANDTERMINALS). The _A lists keep only the terminals the logged-in
    /// administrator may manage.
    /// </summary>
    public class TerminalPool
    {
        private static readonly TerminalPool instance = new TerminalPool();
        private readonly object locker = new object();
        private Dictionary<string, Terminal> terminals = new Dictionary<string, Terminal>();
        private List<OrgInfo> depts = new List<OrgInfo>();
        private bool asked;

        /// <summary>
        /// The last reply of the server, as UserTreelist reads it.
        /// </summary>
        public XmlDocument AllComputerInfo { get; private set; }

        /// <summary>
        /// The first call asks the server for the list; later ones reload only through Refresh.
        /// </summary>
        public static TerminalPool GetInstance()
        {
            lock (instance.locker)
            {
                if (instance.asked)
                {
                    return instance;
                }
                instance.asked = true;
            }
            instance.Refresh(false);
            return instance;
        }

        private TerminalPool()
        {
        }

        public void Refresh(bool background)
        {
            if (background)
            {
                new Thread(() => Load()) { IsBackground = true }.Start();
            }
            else
            {
                Load();
            }
        }

        private void Load()
        {
            try
            {
                NSTPRequest req = new NSTPRequest();
                req.cmd = Command.CMD_TS_M_OGRANDTERMINALS;
                NSTPResponse resp = NSTP.TSSendRequest(req);
                if (resp.error != NSTPError.TS_ERROR_SUCCESS || resp.buffer == null)
                {
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Encoding.UTF8.GetString(resp.buffer));
                Load(doc);
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "TerminalPool", e.Message);
            }
        }

        /// <summary>
        /// Replaces the cache with the content of an OrganizationInfo document.
        /// </summary>
        public void Load(XmlDocument doc)
        {
            List<OrgInfo> orgs = new List<OrgInfo>();
            foreach (XmlElement e in doc.SelectNodes("OrganizationInfo/Organizations/item"))
            {
                orgs.Add(new OrgInfo { ID = e.GetAttribute("ID"), Parent = e.GetAttribute("Parent"), Name = e.GetAttribute("Name"), Additional = e.GetAttribute("Additional"), Image = 1, Type = 2 });
            }
            Dictionary<string, Terminal> pcs = new Dictionary<string, Terminal>();
            foreach (XmlElement e in doc.SelectNodes("OrganizationInfo/Terminals/item"))
            {
                Terminal t = Terminal.FromXml(e);
                OrgInfo org = orgs.FirstOrDefault(o => o.ID == t.deptID);
                t.deptName = org == null ? "" : org.Name;
                pcs[t.uid] = t;
            }
            lock (locker)
            {
                depts = orgs;
                terminals = pcs;
                AllComputerInfo = doc;
            }
        }

        private List<Terminal> Select(Func<Terminal, bool> filter)
        {
            lock (locker)
            {
                return terminals.Values.Where(filter).ToList();
            }
        }

        /// <summary>
        /// Whether the logged-in administrator manages this terminal: super admins and admins
        /// without an org list manage all.
        /// </summary>
        private static bool IsAuthorized(Terminal t)
        {
            var token = AppProfile.Token;
            return token.SuperAdmin || token.Orgs == null || token.Orgs.Count == 0 || token.Orgs.Contains(t.deptID);
        }

        public Terminal GetComputer(string uid)
        {
            Terminal t = null;
            if (uid != null)
            {
                lock (locker)
                {
                    terminals.TryGetValue(uid, out t);
                }
            }
            return t;
        }

        /// <summary>
        /// The terminal, or null when it is unknown or outside the administrator's orgs.
        /// </summary>
        public Terminal GetUserbyAuth(string uid)
        {
            Terminal t = GetComputer(uid);
            return t != null && IsAuthorized(t) ? t : null;
        }

        public List<Terminal> GetAllComputers() { return Select(t => true); }
        public List<Terminal> GetNormalComputers() { return Select(t => !t.IsUnAvilable()); }
        public List<Terminal> GetNormalComputers_A() { return Select(t => !t.IsUnAvilable() && IsAuthorized(t)); }
        public List<Terminal> GetNisComputers() { return Select(t => !t.IsUnAvilable() && t.IsNISAuth()); }
        public List<Terminal> GetNisComputers_A() { return Select(t => !t.IsUnAvilable() && t.IsNISAuth() && IsAuthorized(t)); }
        public List<Terminal> GetDesComputers() { return Select(t => !t.IsUnAvilable() && t.IsDESAuth()); }
        public List<Terminal> GetDesComputers_A() { return Select(t => !t.IsUnAvilable() && t.IsDESAuth() && IsAuthorized(t)); }

        public IEnumerable<OrgInfo> GetDepts()
        {
            lock (locker)
            {
                return depts.ToList();
            }
        }

        /// <summary>
        /// The department with this id (callers walk up by passing its Parent), or null.
        /// </summary>
        public OrgInfo GetParentDept(string deptId)
        {
            lock (locker)
            {
                return depts.FirstOrDefault(o => o.ID == deptId);
            }
        }
    }
}
