/*
 * Leak-tracking counters for one date and key: five counts named by level 1 to 5, plus separate
 * sensitive and non-sensitive counts.
 */
namespace HyperWebServer.Model.Global.stat
{
    class EventLeaktrackModel
    {
        public string Date { get; set; }
        public string Key { get; set; }
        public int LevelCount1 { get; set; }
        public int LevelCount2 { get; set; }
        public int LevelCount3 { get; set; }
        public int LevelCount4 { get; set; }
        public int LevelCount5 { get; set; }
        public int SensitiveCount { get; set; }
        public int NonsensitiveCount { get; set; }
    }
}
