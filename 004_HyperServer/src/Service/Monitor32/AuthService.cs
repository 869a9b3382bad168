using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Common.Service;
using HyperServer.Dao;
using HyperServer.PO;
using HyperServer.Service.Organization;
using NSEC.Util;

namespace HyperServer.Service.Monitor32
{
    /// <summary>
    /// Runs the licence check (the licence file TSData\static\config\NSec.nKey, else the licence
    /// kept in config global-backup_db_path) and holds the terminals to what it grants: a terminal
    /// is NIS- or DES-authorised by mark bit 7 or 8, and no more terminals than the licence's seats
    /// keep a bit.
    /// </summary>
    public class AuthService
    {
        public const int BIT_NISAUTH = 7;
        public const int BIT_DESAUTH = 8;

        private static AuthService instance;
        private static readonly object locker = new object();

        private int nisSeats;
        private int desSeats;

        public static AuthService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new AuthService();
                }
            }
            return instance;
        }

        internal void SetSeats(int nis, int des)
        {
            nisSeats = nis;
            desSeats = des;
        }

        public bool AuthCheckNow()
        {
            string lic = string.Empty;
            try
            {
                string file = string.Format("{0}\\static\\config\\NSec.nKey", ServerProfile.TSData);
                if (System.IO.File.Exists(file))
                {
                    lic = System.IO.File.ReadAllText(file).Trim();
                }
                else
                {
                    Config.GetInstance().GetConfigData("global-backup_db_path", ref lic);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "AuthService!AuthCheckNow");
            }
            bool ok = Monitor2.GetInstance().ProbeMonitor2(lic);
            Logger.Log(LOG_LEVEL.INFO, "AuthService!Licence check: " + (ok ? "licensed" : "unlicensed"));
            EnforceSeats();
            return ok;
        }

        /// <summary>
        /// Terminals authorised beyond the seats lose their authorisation, the later ones first.
        /// </summary>
        private void EnforceSeats()
        {
            List<Terminal> terminals = TerminalDao.GetTerminals();
            List<string> nis = terminals.Where(t => ((t.mark >> BIT_NISAUTH) & 1) == 1).Select(t => t.uid).Skip(nisSeats).ToList();
            List<string> des = terminals.Where(t => ((t.mark >> BIT_DESAUTH) & 1) == 1).Select(t => t.uid).Skip(desSeats).ToList();
            Withdraw(nis, des);
        }

        /// <summary>
        /// Withdraws NIS authorisation from the terminals in nis and DES authorisation from those in
        /// des, then holds all terminals to the seats. Terminals being deleted (bDelete) are only let
        /// go of: their rows keep the mark their deletion set.
        /// </summary>
        public void UnAuthPCs(List<string> nis, List<string> des, bool bDelete)
        {
            if (bDelete)
            {
                return;
            }
            Withdraw(nis, des);
            EnforceSeats();
        }

        private void Withdraw(List<string> nis, List<string> des)
        {
            foreach (string uid in nis.Union(des))
            {
                Terminal t = TerminalPool.GetInstance().GetComputer(uid) ?? TerminalDao.GetTerminal(uid);
                if (t == null)
                {
                    continue;
                }
                if (nis.Contains(uid))
                {
                    t.ResetMark(BIT_NISAUTH);
                }
                if (des.Contains(uid))
                {
                    t.ResetMark(BIT_DESAUTH);
                }
                TerminalDao.UpdateMark(uid, t.mark);
            }
        }
    }
}
