using System.Collections.Generic;

namespace HyperServer.Service.Net
{
    /// <summary>
    /// Traffic of each terminal summed over its heartbeats (up = sent, down = received).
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
    }
}
