using System;

namespace Common.BLL
{
    /// <summary>Leak count of one uid, channel/file-type key and hour, by severity level 1..5.</summary>
    public class LeakEventModel
    {
        public string uid;
        public string key;
        public DateTime date;
        public int level1;
        public int level2;
        public int level3;
        public int level4;
        public int level5;
    }
}
