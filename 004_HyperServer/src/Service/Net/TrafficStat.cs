using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HyperServer.TCPServer.RequestHandler.Reportform;
using NSEC.Util;

namespace HyperServer.Service.Net
{
    /// <summary>
    /// Traffic of each terminal summed over its heartbeats (up = sent, down = received). Once a
    /// minute the sums go into the terminals' rows of the day in tbl_stat_traffic and start again
    /// from zero; sums the database did not take are kept for the next time.
    /// </summary>
    class TrafficStat
    {
        private static TrafficStat instance;
        private static readonly object locker = new object();

        private readonly Dictionary<string, TrafficData> traffic = new Dictionary<string, TrafficData>();

        public static TrafficStat GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new TrafficStat();
                }
            }
            return instance;
        }

        private TrafficStat()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void RecordTraffic(string uid, decimal up, decimal down)
        {
            lock (traffic)
            {
                TrafficData data;
                if (!traffic.TryGetValue(uid, out data))
                {
                    data = new TrafficData(uid, 0, 0);
                    traffic[uid] = data;
                }
                data.up += up;
                data.down += down;
            }
        }

        public void Flush()
        {
            List<TrafficData> sums;
            lock (traffic)
            {
                sums = traffic.Values.ToList();
                traffic.Clear();
            }
            if (sums.Count == 0)
            {
                return;
            }
            ReportformDao.UpdateTraffic(DateTime.Today.ToString("yyyy-MM-dd"), sums);
            foreach (TrafficData data in sums.Where(d => !d.success))
            {
                RecordTraffic(data.uid, data.up, data.down);
            }
        }

        private void Run()
        {
            while (true)
            {
                Thread.Sleep(60 * 1000);
                try
                {
                    Flush();
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "TrafficStat!Flush");
                }
            }
        }
    }
}
