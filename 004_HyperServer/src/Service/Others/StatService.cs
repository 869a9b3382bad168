using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;
using HyperServer.TCPServer.RequestHandler.Reportform;
using NSEC.Util;

namespace HyperServer.Service.Others
{
    /// <summary>
    /// Daily work statistics of each terminal. The times a terminal reports (heartbeat Stat, cmd 75)
    /// are its totals of the day so far; they go into the OS element of
    /// TSData\static\data\workstat\&lt;uid&gt;\&lt;yyyy-MM-dd&gt;.xml, which the server's reports read
    /// (ReportformModels), and into the terminal's row of the day in tbl_stat_basic, which the
    /// console's reports read. Activity counters (ActivityStat) are kept in memory.
    /// </summary>
    internal class StatService
    {
        private static StatService instance;
        private static readonly object locker = new object();

        private readonly Dictionary<string, ActivityStat> activities = new Dictionary<string, ActivityStat>();
        private readonly object fileLock = new object();

        public static StatService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new StatService();
                }
            }
            return instance;
        }

        public static string GetWorkStatFile(string uid, string date)
        {
            return string.Format("{0}\\static\\data\\workstat\\{1}\\{2}.xml", ServerProfile.TSData, uid, date);
        }

        public void UpdateStatInfo(string uid, BasicStat stat)
        {
            if (string.IsNullOrEmpty(uid) || uid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || uid.Contains(".."))
            {
                return;
            }
            string date = string.IsNullOrEmpty(stat.date) ? DateTime.Today.ToString("yyyy-MM-dd") : stat.date;
            string file = GetWorkStatFile(uid, date);
            lock (fileLock)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    if (System.IO.File.Exists(file))
                    {
                        doc.Load(file);
                    }
                    XmlElement root = doc.SelectSingleNode("WorkStat") as XmlElement;
                    if (root == null)
                    {
                        root = doc.CreateElement("WorkStat");
                        doc.AppendChild(root);
                    }
                    XmlElement os = root.SelectSingleNode("OS") as XmlElement;
                    if (os == null)
                    {
                        os = doc.CreateElement("OS");
                        root.AppendChild(os);
                    }
                    SetAtLeast(os, "Run", stat.running);
                    SetAtLeast(os, "Idle", stat.activeSessionIdle);
                    SetAtLeast(os, "IM", stat.im);
                    SetAtLeast(os, "Web", stat.web);
                    Directory.CreateDirectory(Path.GetDirectoryName(file.Replace('\\', Path.DirectorySeparatorChar)));
                    doc.Save(file);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "StatService!UpdateStatInfo " + file);
                }
            }
            ReportformDao.UpdateBasicStat(uid, date, stat);
        }

        /// <summary>
        /// A day's times only grow: a late or repeated report lowers none (as in tbl_stat_basic).
        /// </summary>
        private static void SetAtLeast(XmlElement os, string name, int time)
        {
            os.SetAttribute(name, Math.Max(time, StringHelper.StringToInt(os.GetAttribute(name), 0)).ToString());
        }

        public ActivityStat Get(string uid)
        {
            lock (activities)
            {
                ActivityStat stat;
                return activities.TryGetValue(uid, out stat) ? stat : new ActivityStat();
            }
        }

        public void Set(string uid, ActivityStat stat)
        {
            lock (activities)
            {
                activities[uid] = stat;
            }
        }
    }
}
