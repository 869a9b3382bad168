/*
 * Holds four integer counters, each starting at zero, without behavior.
 */
namespace HyperServer.Service.Others
{
    class ActivityStat
    { 
        public int webTotalCount = 0;
        public int leakCount = 0;
        public int mailCount = 0;
        public int webRiskCount = 0;
    }
}
